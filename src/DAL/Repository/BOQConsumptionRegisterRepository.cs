/*
 * Builds parameter lists from a BOQConsumptionRegisterRequestContext and runs stored procedures
 * through the inherited dbContext to serve a BOQ consumption register. It offers one page of rows,
 * the total row count for the same filters, an unpaged download, and lookup tables for item names,
 * batch numbers and process names. The page, count and download calls all go to Boq_Consumption
 * and differ only in the @Parameter code (1, 2, 3) and in which inputs are sent. Passing the same
 * request object to BOQConsumptionData and GetTotalRecords keeps a page and its count built from
 * identical filters.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class BOQConsumptionRegisterRepository : BaseRepository
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Hands the DbContext to BaseRepository; every query below runs through the inherited
        /// dbContext.
        /// </summary>
        public BOQConsumptionRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion
        public async Task<DataTable> BOQConsumptionData(BOQConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            // ItemName is sent only when it is non-null and non-empty. For example, null or ""
            // leaves @ItemName out of the call entirely, while any other text is passed as given.
            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            // A Guid.Empty purchase item id counts as no filter and is not sent; ProcessID below
            // follows the same rule.
            if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.ProcessID != null && obj.ProcessID != Guid.Empty)
                parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
            // Both dates are added with no empty check, unlike the filters above.
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Boq_Consumption", parameters);
        }
        public async Task<int> GetTotalRecords(BOQConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.ProcessID != null && obj.ProcessID != Guid.Empty)
                parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            // This ReturnValue-direction parameter is appended after all inputs so the procedure's
            // RETURN value can be read back as the int total.
            Parameter returnParameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Boq_Consumption", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Lists items from Purchase_Item_Master under code 37. The list is narrowed by ItemName
        /// only when that value is non-empty, and all other request fields are ignored.
        /// </summary>
        public async Task<DataTable> GetItemNameItemCode(BOQConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 37));
            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
        }
        public async Task<DataTable> GetBatchNo()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 30));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);

        }
        public async Task<DataTable> GetProcessName()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ItemConsumeDetail", parameters);

        }
        public async Task<DataTable> BOQConsumptionDownload(BOQConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.ProcessID != null && obj.ProcessID != Guid.Empty)
                parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Boq_Consumption", parameters);
        }
    }
}
