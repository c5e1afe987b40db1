/*
 * Groups the ledger-related data calls. Predicate queries over LedgerGroup, LedgerMaster and
 * GSTNatureOfTransaction entities go to dbContext.GetAll, while saves, updates and lookups call
 * named stored procedures with parameter lists. Two bulk saves turn a DataTable into one XML
 * string and send it as a single parameter. UpdateLedger and DeleteLedger share the UpdateLedger
 * procedure and differ only in the @Parameter value (1 versus 2) and the fields they send. No
 * state beyond the inherited dbContext is held.
 */
using DAL.Entities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    class LedgerRepository : BaseRepository
    {
        public LedgerRepository(DbContext dbContext) : base(dbContext) { }

        /// <summary>
        /// The expression is handed to dbContext.GetAll unchanged, so filtering happens wherever
        /// that method applies it.
        /// </summary>
        public IEnumerable<LedgerGroup> GetLedgerGroup(System.Linq.Expressions.Expression<Func<LedgerGroup, bool>> predicate)
        {
            return dbContext.GetAll(predicate);
        }
        public IEnumerable<LedgerMaster> GetLedgerMaster(System.Linq.Expressions.Expression<Func<LedgerMaster, bool>> predicate)
        {
            return dbContext.GetAll(predicate);
        }

        /// <summary>
        /// taxPer is a string rather than a number and is passed to InsertLedger as text, together
        /// with the tax type and TDS rate name. No return-value parameter is added, so the int
        /// comes only from dbContext.Insert.
        /// </summary>
        public int SaveLedger(string ledgerName, int entityId, int userId, int underGroupId, string taxPer, string taxType, string tdsRateName)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 1));
            para.Add(new Parameter("@LedgerName", ledgerName));
            para.Add(new Parameter("@EntityId", entityId));
            para.Add(new Parameter("@UserId", userId));
            para.Add(new Parameter("@UnderGroupId", underGroupId));
            para.Add(new Parameter("@TaxPer", taxPer));
            para.Add(new Parameter("@TaxType", taxType));
            para.Add(new Parameter("@TdsRateName", tdsRateName));
            return dbContext.Insert("InsertLedger", para);
        }

        public int UpdateLedger(string ledgerName, int userId, int underGroupId, Guid ledgerId, string taxPer)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 1));
            para.Add(new Parameter("@LedgerName", ledgerName));
            para.Add(new Parameter("@UserId", userId));
            para.Add(new Parameter("@UnderGroupId", underGroupId));
            para.Add(new Parameter("@ledgerId", ledgerId));
            para.Add(new Parameter("@TaxPer", taxPer));
            return dbContext.Update("UpdateLedger", para);
        }

        public int DeleteLedger(Guid ledgerId, int userId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 2));
            para.Add(new Parameter("@ledgerId", ledgerId));
            para.Add(new Parameter("@UserId", userId));
            return dbContext.Update("UpdateLedger", para);
        }


        /// <summary>
        /// Reads ledgers from SelectLedger, filtered by group name, entity and the isPurchaseGroup
        /// flag, which is passed as an int rather than a bool.
        /// </summary>
        public DataTable GeLedgerDetail(string group, int entityId,int isPurchaseGroup)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@LedgerGroup", group));
            para.Add(new Parameter("@entityId", entityId));
            para.Add(new Parameter("@IsPurchaseGroup", isPurchaseGroup));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SelectLedger", para);
        }

        public int SaveStatutoryMasterTDS(DataTable dt, int entityId, int userId)
        {
            var para = new List<Parameter>();
            if (dt != null)
            {
                String XmlData = "";
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    // Setting TableName changes the caller's DataTable and also names the XML row
                    // elements, so each row is written as an SMLedgerTDS element. WriteXml with a
                    // writer only writes the data, without the schema.
                    dt.TableName = "SMLedgerTDS";
                    dt.WriteXml(writer);
                    XmlData = writer.ToString();
                }
                para.Add(new Parameter("@StatutoryLedgerTable", XmlData));
                para.Add(new Parameter("@EntityId", entityId));
                para.Add(new Parameter("@UserId", userId));
            }
            Parameter op2 = new Parameter();
            op2.ParameterName = "@ReturnValue";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("InsertStatutoryLedger", para);
        }

        public IEnumerable<SMLedger> GetSMLedger()
        {
            return dbContext.GetAll<SMLedger>();
        }

        /// <summary>
        /// Looks up one ledger's TDS details by its Guid through FetchTdsLedgerDetail.
        /// </summary>
        public DataTable GetTdsLedgerDetail(Guid ledgerId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@ledgerId", ledgerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchTdsLedgerDetail", para);
        }


        public IEnumerable<GSTNatureOfTransaction> GetNatureOfTransactions(System.Linq.Expressions.Expression<Func<GSTNatureOfTransaction, bool>> predicate)
        {
            return dbContext.GetAll(predicate);
        }


        public int SaveCostCenterFromTally(DataTable dt, int userId)
        {
            var para = new List<Parameter>();
            if (dt != null)
            {
                String XmlData = "";
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    dt.TableName = "CostCenter";
                    dt.WriteXml(writer);
                    XmlData = writer.ToString();
                }
                para.Add(new Parameter("@XmlData", XmlData));
                para.Add(new Parameter("@UserId", userId));
            }
            Parameter op2 = new Parameter();
            op2.ParameterName = "@ReturnValue";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("InsertCostCenterFromTally", para);
        }

    }
    
}
