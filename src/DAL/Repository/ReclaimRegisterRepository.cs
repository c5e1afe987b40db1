/*
 * Serves a reclaim register. GetReclaimData and GetTotalRecords send the same filters from a
 * BOQConsumptionRegisterRequestContext to Reclaim_Register, using @Parameter 1 for a page of rows
 * and 2 for the matching count. The count is read through a return-value parameter. Two
 * parameterless lookups fetch an item table from Purchase_Item_Master and batch numbers from
 * Charge.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;
using DAL.Models;

namespace DAL
{
    class ReclaimRegisterRepository : BaseRepository
    {
        #region CONSTRUCTOR
        public ReclaimRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion
        public async Task<DataTable> GetItemNameItemCode()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 21));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
        }
        public async Task<DataTable> GetBatchNo()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);

        }
        /// <summary>
        /// Page query. Paging values, InitialLoad and the date range are always sent, and the
        /// purchase item and batch filters are conditional. ItemName and ProcessID on the request
        /// are not used here.
        /// </summary>
        public async Task<DataTable> GetReclaimData(BOQConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            // Guid.Empty means no purchase item filter.
            if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            // A BatchId of 0 means no batch filter; any other value, for example 7, is sent as
            // @batchid.
            if (obj.BatchId != 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Reclaim_Register", parameters);
        }
        /// <summary>
        /// Uses the same input list as GetReclaimData but with code 2, plus a return-value
        /// parameter whose int becomes the row count.
        /// </summary>
        public async Task<int> GetTotalRecords(BOQConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.BatchId != 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            // Appended last, after every input, so the procedure's RETURN value can be read back
            // as the total.
            Parameter returnParameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Reclaim_Register", parameters, CommandType.StoredProcedure);
        }
    }
}
