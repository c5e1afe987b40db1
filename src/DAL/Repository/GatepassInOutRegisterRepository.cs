/*
 * Serves the gate-pass inward register and the outward challan with lookup lists and report rows.
 * Each method sends a fixed @Parameter code, plus the entity and usually the plant selection, to
 * Inward, Gatepass_In_Register or SP_Outward, and returns either a DataTable or the whole DataSet.
 * GetInwardDetails, GetTotalRecords and GetInwardDetailsReport share one filter set on
 * Gatepass_In_Register and differ in @Parameter (1, 2 and 3), in paging and in return type. Unlike
 * the other register repositories in this namespace, PlantIdString is sent exactly as given, with
 * no -1 fallback when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;

namespace DAL
{
    class GatepassInOutRegisterRepository : BaseRepository
    {
        public GatepassInOutRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        /// <summary>
        /// Returns the supplier list from Inward. OutwardId narrows the list only when it is not
        /// Guid.Empty.
        /// </summary>
        public async Task<DataTable> GetSupplierName(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 2));
            if (obj.OutwardId != Guid.Empty)
                parameters.Add(new Models.Parameter("@OutwardId", obj.OutwardId));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Inward", parameters);
        }
        /// <summary>
        /// Returns return numbers for the selected entity and plants, with no further filter.
        /// </summary>
        public async Task<DataTable> GetReturnNo(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 7));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Inward", parameters);
        }
        /// <summary>
        /// Returns paged rows. The customer and return-number filters are omitted when unset, and a
        /// ReturnNo that is null or "" counts as unset.
        /// </summary>
        public async Task<DataTable> GetInwardDetails(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 1));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Models.Parameter("@CustomerID", obj.CustomerId));
            if (obj.ReturnNo != null && obj.ReturnNo != "")
                parameters.Add(new Models.Parameter("@ReturnNo", obj.ReturnNo));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Gatepass_In_Register", parameters);
        }
        public async Task<int> GetTotalRecords(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 2));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Models.Parameter("@CustomerID", obj.CustomerId));
            if (obj.ReturnNo != null && obj.ReturnNo != "")
                parameters.Add(new Models.Parameter("@ReturnNo", obj.ReturnNo));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Gatepass_In_Register", parameters, CommandType.StoredProcedure);
        }
        public async Task<DataTable> GetInwardDetailsReport(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 3));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Models.Parameter("@CustomerID", obj.CustomerId));
            if (obj.ReturnNo != null && obj.ReturnNo != "")
                parameters.Add(new Models.Parameter("@ReturnNo", obj.ReturnNo));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Gatepass_In_Register", parameters);
        }
        /// <summary>
        /// Returns the party list from SP_Outward, filtered by entity only; no plant selection is
        /// sent.
        /// </summary>
        public async Task<DataTable> GetPartyName(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 6));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Outward", parameters);
        }
        /// <summary>
        /// Returns the whole DataSet for one outward challan. OutwardId is sent without any check,
        /// so even Guid.Empty goes through.
        /// </summary>
        public async Task<DataSet> GetOutwardDetailsForChallan(Models.Request.GetpassRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 22));
            parameters.Add(new Models.Parameter("@OutwardId", obj.OutwardId));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SP_Outward", parameters);
        }
    }
}
