/*
 * Builds stored-procedure calls for a material return register. Item lookups and issue-number
 * lookups go to StoreReturn, while a paged grid, its total count and a download go to
 * Material_Return_Register. The grid, count and download share one filter set: date range, entity,
 * series, optional issue, item name and purchase item, and a plant list. This lets the count and
 * the grid see the same filters. The count is read from the procedure's return value rather than a
 * result set, and every method rethrows any exception unchanged.
 */
using Dapper;
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class MaterialReturnRegisterRepository : BaseRepository
    {
        public MaterialReturnRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        #region MRR
        /// <summary>
        /// For Material Return Register Dropdown
        /// </summary>
        public async Task<DataTable> GetItemData(MaterialReturnRegisterRequestContext obj)
        {
            try
            {
                // Uses selector 2 on StoreReturn. IssueId, ItemName and PurchaseItemId narrow the
                // list only when set, so a request with all three empty sends just the selector
                // and the entity.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                if (obj.IssueId != Guid.Empty) parameters.Add(new Parameter("@IssueId", obj.IssueId));
                if (obj.ItemName != null && obj.ItemName != "") parameters.Add(new Parameter("@ItemName", obj.ItemName));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "StoreReturn", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// to get store return invoice no.
        /// </summary>
        public async Task<DataTable> StoreReturnGetIssueNo(MaterialReturnRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Uses selector 19 on StoreReturn. IsInspectionSelected and the date range are
                // always sent, and the purchase item filter only when it is not Guid.Empty.
                parameters.Add(new Parameter("@Parameter", 19));
                parameters.Add(new Parameter("@IsInspectionSelected", obj.IsInspectionSelected));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // An empty PlantIdString is sent as -1 instead; any other value is passed through
                // unchanged.
                if (obj.PlantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "StoreReturn", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// to get store return details
        /// </summary>
        public async Task<DataTable> GetStoreReturnDetails(MaterialReturnRegisterRequestContext obj)
        {
            try
            {
                // Paging values and InitialLoad go out with every grid request. SeriesId is always
                // sent, even when 0, unlike the Guid and text filters, which are dropped when
                // empty.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.GetAllRecord));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.IssueId != Guid.Empty) parameters.Add(new Parameter("@IssueId", obj.IssueId));
                if (obj.ItemName != null && obj.ItemName != "") parameters.Add(new Parameter("@ItemName", obj.ItemName));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                if (obj.PlantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Return_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends the same parameters as GetStoreReturnDetails, paging included, but with the
        /// GetTotalCount selector. Keeping both lists in step keeps the count consistent with the
        /// pages shown.
        /// </summary>
        public async Task<int> GetTotalRecords(MaterialReturnRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.GetTotalCount));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.IssueId != Guid.Empty) parameters.Add(new Parameter("@IssueId", obj.IssueId));
                if (obj.ItemName != null && obj.ItemName != "") parameters.Add(new Parameter("@ItemName", obj.ItemName));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                if (obj.PlantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
                //For @RETURN_VALUE
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Material_Return_Register", parameters, System.Data.CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// to download store return details
        /// </summary>
        public async Task<DataTable> GetStoreReturnDataForDownload(MaterialReturnRegisterRequestContext obj)
        {
            try
            {
                // Uses the DataDownload selector with the grid's filters but sends no PageNumber,
                // PageSize or InitialLoad values.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.DataDownload));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.IssueId != Guid.Empty) parameters.Add(new Parameter("@IssueId", obj.IssueId));
                if (obj.ItemName != null && obj.ItemName != "") parameters.Add(new Parameter("@ItemName", obj.ItemName));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                if (obj.PlantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Return_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
