/*
 * Builds stored-procedure parameter lists from request objects and runs them through the inherited
 * dbContext to read gate-pass register data. Three methods call Gatepass_Out_Register with the
 * same optional filters and differ only in the @Parameter value and in whether paging values are
 * sent. One returns a page of rows, one returns the total count through a return value, and one
 * returns rows for download. Two more call SP_Outward for lists, and one calls
 * Fetchcustomernamecode with a page name. Each call builds a fresh parameter list, so calls share
 * no state and can run in any order.
 */
using Dapper;
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Repository for the gate-pass register screens; every query goes through the dbContext
    /// supplied to BaseRepository.
    /// </summary>
    internal class GetpassRegisterRepository : BaseRepository
    {

        public GetpassRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Returns one page of register rows; the filters here must match GetTotalReturnDetails so
        /// that the count and the pages describe the same set.
        /// </summary>
        public DataTable GetReturnDetails(GetpassRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            // The @Parameter value is what separates this call from the count and download calls
            // to the same procedure.
            parameters.Add(new Parameter("@Parameter", 1));
            // Id filters equal to Guid.Empty are left out of the call entirely, so an unset id is
            // never sent as a filter value.
            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.OutwardId != Guid.Empty) parameters.Add(new Parameter("@OutwardId", obj.OutwardId));
            // Paging values are sent as given, with no check here for zero or negative sizes.
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            // SeriesId works like the Guid filters: zero means not set, so no @SeriesId parameter
            // is sent.
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Gatepass_Out_Register", parameters);
        }

        /// <summary>
        /// Counts the rows that match the same filters as GetReturnDetails; it leaves out
        /// PageNumber, PageSize and InitialLoad, so the total covers all pages.
        /// </summary>
        public async Task<int> GetTotalReturnDetails(GetpassRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            // The @Parameter value of 2 separates this call from the listing call, which uses 1.
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.OutwardId != Guid.Empty) parameters.Add(new Parameter("@OutwardId", obj.OutwardId));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            // The total is read from the procedure's return value rather than from a result set,
            // so this ReturnValue parameter must be in the list.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            // GetResultFromReturnParameter reads the @ReturnValue parameter added above and
            // returns it as the int result.
            return dbContext.GetResultFromReturnParameter("Gatepass_Out_Register", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Lists gate passes from SP_Outward, filtered only by entity, plant string and, when set,
        /// customer.
        /// </summary>
        public DataTable GetAllGatePass(GetpassRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Outward", parameters);
        }
        public DataTable GetGatePassDetailsForDownload(GetpassRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.OutwardId != Guid.Empty) parameters.Add(new Parameter("@OutwardId", obj.OutwardId));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Gatepass_Out_Register", parameters);
        }
        public DataTable GetSupplierName(CustomerRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
           
            // Both values are passed as given, with no empty or null check.
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            parameters.Add(new Parameter("@PageName", obj.PageName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetchcustomernamecode", parameters);
        }
        public DataTable GetItemNameItemCode(GetpassRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Outward", parameters);
        }
    }
}
