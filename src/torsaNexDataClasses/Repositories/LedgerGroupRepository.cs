/*
 * Wraps the ManageLedgerGroup stored procedure for ledger groups. Each public method builds a
 * fresh list of named parameters and passes it to the shared dbContext. The @Parameter value
 * differs per method: 1 save, 2 delete, 3 single fetch, 4 paged fetch, 5 count, 6 list. Writes and
 * the count go through dbContext.Insert and return its int result, while reads come back as a
 * DataTable from GetTabularResult. No state is kept between calls, so the methods can be called in
 * any order.
 */
using System.Collections.Generic;
using System.Data;
using DAL.Entities;
using DAL.Models;

namespace DAL
{
    class LedgerGroupRepository : BaseRepository
    {
        public LedgerGroupRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// LedgerGroupId is sent next to the name, unique code, parent id, user id and prime flag,
        /// all passed unchanged. How a given id value is treated is left to the procedure.
        /// </summary>
        public int SaveLedgerGroup(int LedgerGroupId, string ledgerGroupName, string ledgerUniqueCode, int underOfLedgerId,int userId,int prime)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@LedgerGroupId", LedgerGroupId));
            para.Add(new Parameter("@Parameter", 1));
            para.Add(new Parameter("@LedgerGroupName", ledgerGroupName));
            para.Add(new Parameter("@LedgerUniqueCode", ledgerUniqueCode));
            para.Add(new Parameter("@UnderOfLedgerID", underOfLedgerId));
            para.Add(new Parameter("@UserID", userId));
            para.Add(new Parameter("@Prime", prime));
            // The ReturnValue-direction parameter gives the procedure's RETURN code a slot to come
            // back through. It is added last and carries no input value.
            Parameter op2 = new Parameter();
            op2.ParameterName = "@RETURN_VALUE";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("ManageLedgerGroup", para);
        }

        /// <summary>
        /// PageSize, PageNumber and LedgerGroupId are forwarded as given with no range check, so
        /// zero or negative values reach the procedure.
        /// </summary>
        public DataTable FetchLedgerGroup(int PageSize, int PageNumber, int LedgerGroupId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 4));
            para.Add(new Parameter("@PageSize", PageSize));
            para.Add(new Parameter("@PageNumber", PageNumber));
            para.Add(new Parameter("@LedgerGroupId", LedgerGroupId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageLedgerGroup",para);
        }

        public DataTable FetchLedgerGroupByID(int ledgerGroupId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@LedgerGroupId", ledgerGroupId));
            para.Add(new Parameter("@Parameter", 3));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageLedgerGroup", para);
        }

        public int DeleteLedgerGroup(int LedgerGroupId, int userId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@LedgerGroupId", LedgerGroupId));
            para.Add(new Parameter("@Parameter", 2));
            para.Add(new Parameter("@UserID", userId));
            Parameter op2 = new Parameter();
            op2.ParameterName = "@RETURN_VALUE";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            // Deletion goes through dbContext.Insert with selector 2, and the int it returns is
            // handed straight to the caller.
            return dbContext.Insert("ManageLedgerGroup", para);
        }

        public int GetTotalCount(int LedgerGroupId)
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 5));
            para.Add(new Parameter("@LedgerGroupId", LedgerGroupId));
            Parameter op2 = new Parameter();
            op2.ParameterName = "@RETURN_VALUE";
            op2.Direction = ParameterDirection.ReturnValue;
            para.Add(op2);
            return dbContext.Insert("ManageLedgerGroup", para);
        }

        /// <summary>
        /// Only selector 6 is sent, so the result does not depend on any caller input.
        /// </summary>
        public DataTable BindLedgerGroup()
        {
            var para = new List<Parameter>();
            para.Add(new Parameter("@Parameter", 6));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageLedgerGroup", para);
        }

        
    }
}
