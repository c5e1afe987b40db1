/*
 * Wraps the ManageSMLedger stored procedure for TDS nature-of-payment records, in the same way the
 * ledger group repository wraps its procedure. Each method sends an @Parameter selector (1 save, 2
 * delete, 3 fetch by id, 4 paged fetch by name, 5 count, 6 name list) plus its inputs. Writes and
 * the count return the int from dbContext.Insert, with a @RETURN_VALUE slot attached. Reads return
 * a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using DAL.Entities;
using DAL.Models;

namespace DAL
{
    class TDSNatureOfPaymentsRepository : BaseRepository
    {
        public TDSNatureOfPaymentsRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// The four rates and the exemption limit are float values passed without range checks, so
        /// zero or negative values reach the procedure unchanged. SMLedgerId, entityId and UserID
        /// are sent with them.
        /// </summary>
        public int SaveSMLedger(int SMLedgerId, string SMLedgerName, string TDSsection, float TDSRateOfTax, float TDSRateOfTaxOther, float TDSRateOfTaxNoPAN, float TDSRateOfTaxOtherNoPAN, float ExcemptionLimit, int entityId, int UserID)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 1));
            para.Add(new Parameter("@SMledgerId", SMLedgerId));
            para.Add(new Parameter("@SMLedgerName", SMLedgerName));
            para.Add(new Parameter("@TDSsection", TDSsection));
            para.Add(new Parameter("@TDSRateOfTax", TDSRateOfTax));
            para.Add(new Parameter("@TDSRateOfTaxOther", TDSRateOfTaxOther));
            para.Add(new Parameter("@TDSRateOfTaxNoPAN", TDSRateOfTaxNoPAN));
            para.Add(new Parameter("@TDSRateOfTaxOtherNoPAN", TDSRateOfTaxOtherNoPAN));
            para.Add(new Parameter("@ExcemptionLimit", ExcemptionLimit));
            para.Add(new Parameter("@entityId", entityId));
            para.Add(new Parameter("@UserID", UserID));
            Parameter op2 = new Parameter();
            op2.ParameterName = "@RETURN_VALUE";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("ManageSMLedger", para);
        }

        /// <summary>
        /// The name filter is sent as given, including null or an empty string, along with the page
        /// size and page number.
        /// </summary>
        public DataTable FetchSMLedger(int PageSize, int PageNumber, string LedgerName)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 4));
            para.Add(new Parameter("@PageSize", PageSize));
            para.Add(new Parameter("@PageNumber", PageNumber));
            para.Add(new Parameter("@SMLedgerName", LedgerName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageSMLedger", para);
        }

        public DataTable FetchSMLedgerByID(int SMLedgerId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@SMledgerId", SMLedgerId));
            para.Add(new Parameter("@Parameter", 3));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageSMLedger", para);
        }

        /// <summary>
        /// Sends only the id and the user; the result is whatever dbContext.Insert returns for
        /// selector 2.
        /// </summary>
        public int DeleteSMLedger(int SMledgerId, int UserID)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@SMledgerId", SMledgerId));
            para.Add(new Parameter("@Parameter", 2));
            para.Add(new Parameter("@UserID", UserID));
            Parameter op2 = new Parameter();
            op2.ParameterName = "@RETURN_VALUE";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("ManageSMLedger", para);
        }

        /// <summary>
        /// Takes no name filter, so the count is requested with selector 5 alone, whatever name
        /// filter was passed to FetchSMLedger.
        /// </summary>
        public int GetTotalCount()
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 5));
            Parameter op2 = new Parameter();
            op2.ParameterName = "@RETURN_VALUE";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("ManageSMLedger", para);
        }

        /// <summary>
        /// Selector 6 is the only input; the result is whatever table the procedure returns for it.
        /// </summary>
        public DataTable GetLedgerName()
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 6));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageSMLedger", para);
        }
    }
}
