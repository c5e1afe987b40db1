/*
 * Serves casting purchase inward data by running stored procedures through the dbContext inherited
 * from BaseRepository; each call builds a new parameter list from a
 * CastingPurchaseInwadRequestContext. Register queries go to Casting_Purchase_Inward_Register in
 * three forms that share one filter set (a paged search, a total count and a download), plus a
 * heat-detail lookup. Series lookups and two integer checks go to Material_Inward, an invoice
 * check goes to PurchaseInvoiceMaster, and dropdown data comes from
 * Casting_Purchase_Inward_ComboFill. Integer results come from a procedure return value, and
 * everything else arrives as a DataTable.
 */
using CommonUtilities;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Internal repository with no fields of its own and no exception handling, so any exception
    /// thrown from dbContext propagates straight to the caller.
    /// </summary>
    class CastingPurchaseInwadRepository : BaseRepository
    {
        public CastingPurchaseInwadRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public async Task<DataTable> GetSeries(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetSeries));
            parameters.Add(new Models.Parameter("@SeriesType", obj.SeriesType));
            parameters.Add(new Models.Parameter("@POPlantId", obj.PlantId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Inward", parameters);
        }

        /// <summary>
        /// Returns one page of register rows. Paging, InitialLoad, series, entity, plant string,
        /// dates, reference number and page type are always sent; the remaining filters are
        /// optional.
        /// </summary>
        public async Task<DataTable> SearchingAllDataforCastingPurchase(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.SearchAll));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Models.Parameter("@SeriesId", obj.SeriesId));
            // A Guid.Empty or zero id means the filter is unset, and the parameter is omitted. For
            // example, a BatchId of 0 sends no @BatchId, while a BatchId of 12 sends 12.
            if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            if (obj.SupplierId != Guid.Empty) parameters.Add(new Models.Parameter("@SupplierId", obj.SupplierId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            // PlantIdString is sent as it is here, with no -1 substitution for an empty string as
            // some other repositories make.
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Models.Parameter("@RefDocNo", obj.RefDocNo));
            parameters.Add(new Models.Parameter("@PageType", obj.PageType));
            if (obj.BatchId != 0) parameters.Add(new Models.Parameter("@BatchId", obj.BatchId));
            // HeatCode is skipped only when it is exactly empty. A null HeatCode is not equal to
            // string.Empty and is therefore added with a null value.
            if (obj.HeatCode != string.Empty) parameters.Add(new Models.Parameter("@HeatCode", obj.HeatCode));
            if (obj.InwardId != Guid.Empty) parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Models.Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.MetalId != 0) parameters.Add(new Models.Parameter("@MetalId", obj.MetalId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Purchase_Inward_Register", parameters);
        }

        /// <summary>
        /// Repeats SearchingAllDataforCastingPurchase's parameter list entry for entry, apart from
        /// the GetTotalCount selector and the trailing return parameter. A filter changed in one
        /// list therefore needs the same change in the other to keep them aligned.
        /// </summary>
        public async Task<Int32> GetTotalRecordsforCastingPurchase(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetTotalCount));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Models.Parameter("@SeriesId", obj.SeriesId));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            if (obj.SupplierId != Guid.Empty) parameters.Add(new Models.Parameter("@SupplierId", obj.SupplierId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Models.Parameter("@RefDocNo", obj.RefDocNo));
            parameters.Add(new Models.Parameter("@PageType", obj.PageType));
            if (obj.BatchId != 0) parameters.Add(new Models.Parameter("@BatchId", obj.BatchId));
            if (obj.HeatCode != string.Empty) parameters.Add(new Models.Parameter("@HeatCode", obj.HeatCode));
            if (obj.InwardId != Guid.Empty) parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Models.Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.MetalId != 0) parameters.Add(new Models.Parameter("@MetalId", obj.MetalId));
            // The count is the procedure's integer return value, captured by a parameter with
            // Direction ReturnValue. Here it is named @ReturnValue, whereas the Material_Inward
            // checks below use @RETURN_VALUE.
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Casting_Purchase_Inward_Register", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> DownloadCastingPurchaseInward(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.DownloadCastingPurchaseInward));
            parameters.Add(new Models.Parameter("@SeriesId", obj.SeriesId));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            if (obj.SupplierId != Guid.Empty) parameters.Add(new Models.Parameter("@SupplierId", obj.SupplierId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Models.Parameter("@PageType", obj.PageType));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Models.Parameter("@RefDocNo", obj.RefDocNo));
            if (obj.BatchId != 0) parameters.Add(new Models.Parameter("@BatchId", obj.BatchId));
            if (obj.HeatCode != string.Empty) parameters.Add(new Models.Parameter("@HeatCode", obj.HeatCode));
            if (obj.InwardId != Guid.Empty) parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Models.Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.MetalId != 0) parameters.Add(new Models.Parameter("@MetalId", obj.MetalId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Purchase_Inward_Register", parameters);
        }


        /// <summary>
        /// Runs Material_Inward with the CheckReturnSaleMatAgainstSeries selector for one SeriesId.
        /// Only the series id is sent, and the integer result is the procedure's return value.
        /// </summary>
        public async Task<Int32> CheckForSeriesSalesReturorNot(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.CheckReturnSaleMatAgainstSeries));
            parameters.Add(new Models.Parameter("@SeriesId", obj.SeriesId));
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Material_Inward", parameters, System.Data.CommandType.StoredProcedure);
        }

        public async Task<Int32> CheckForChallanNoDoneReturnToCustomer(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.CheckChallanNoDoneReturnToCustomer));
            parameters.Add(new Models.Parameter("@InwardID", obj.InwardId));
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Material_Inward", parameters, System.Data.CommandType.StoredProcedure);
        }

        /// <summary>
        /// Queries PurchaseInvoiceMaster with the CheckForPurchaseInvoiceForInward selector for one
        /// InwardId and PageType, and returns the rows as a DataTable for the caller to inspect.
        /// </summary>
        public async Task<DataTable> CheckPurchaseInvoiceForInward(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.CheckForPurchaseInvoiceForInward));
            parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            parameters.Add(new Models.Parameter("@PageType", obj.PageType));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", parameters);
        }

        public async Task<DataTable> FillCombo(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", obj.Parameter));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Purchase_Inward_ComboFill", parameters);
        }

        /// <summary>
        /// Unlike the search methods, this sends PlantId, EntityId, InwardId and CastingId
        /// unconditionally, so Guid.Empty or zero values reach the procedure as they are rather
        /// than being dropped.
        /// </summary>
        public async Task<DataTable> GetCastingInwardHeatDetails(CastingPurchaseInwadRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetCastingInwardHeatDetails));
            parameters.Add(new Models.Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Purchase_Inward_Register", parameters);
        }


    }
}
