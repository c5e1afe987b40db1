/*
 * Builds parameter lists from a CustomerReturnRegisterRequestContext and runs stored procedures
 * through the inherited dbContext. Results come back as a DataTable, a string, or an int read from
 * the procedure's return value. The lookup methods call ManageRejection, CustomerReturn or
 * ConfigurationSetting with a fixed @Parameter code plus one or two keys. SearchingAllRecords,
 * GetTotalRecords and DownloadAllRecords call Customer_Return_Register with the same optional
 * customer, casting, return and heat filters, so the page, the paging total and the export stay
 * consistent only if those filters are changed in all three together.
 */
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;

namespace DAL
{
    /// <summary>
    /// Internal, so only code in this assembly can create it. Each method builds a new parameter
    /// list per call, so calls share no parameter state; the only shared state is the context
    /// handed to the base constructor.
    /// </summary>
    internal class CustomerReturnRegisterRepository : BaseRepository
    {
        public CustomerReturnRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        public async Task<DataTable> GetCastingCode_Cusreturn(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
        }

        public async Task<DataTable> GetCastingName_Cusreturn(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
        }

        public async Task<DataTable> GetCusreturnno(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomerReturn", parameters);
        }
        /// <summary>
        /// Fetches one page of the register. PageNumber and PageSize are passed through untouched,
        /// and no rows are trimmed or sorted in this method.
        /// </summary>
        public async Task<DataTable> SearchingAllRecords(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@CreatedBy", obj.CreatedBy));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@Active", obj.Active));
            // A customer or casting id equal to Guid.Empty counts as unset, and the parameter is
            // left out of the call entirely instead of being sent.
            if (obj.CustomerID != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            if (obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));
            // Null, an empty string and the literal "--SELECT--" placeholder all count as no
            // casting name. Any other text, including whitespace such as " ", is sent as a filter.
            if (obj.CastingName != null && obj.CastingName != "" && obj.CastingName != "--SELECT--")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            // A ReturnID of 0 is treated as unset and not sent. The same rule applies to heatid
            // below.
            if (obj.ReturnID != 0)
                parameters.Add(new Parameter("@ReturnID", obj.ReturnID));
            // The dates and IsPending are sent on every call, whatever the caller set.
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@IsPending", obj.IsPending));
            if (obj.heatid != 0)
                parameters.Add(new Parameter("@heatid", obj.heatid));
            // HeatCode is sent only when it is neither null nor empty; unlike CastingName, it has
            // no placeholder check.
            if (obj.HeatCode != null && obj.HeatCode != "")
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Customer_Return_Register", parameters);
        }
        /// <summary>
        /// Counts the matching rows for paging. It applies the same optional filters as
        /// SearchingAllRecords but sends no page, CreatedBy or InitialLoad values, and it takes the
        /// count from the procedure's return value rather than from a result set.
        /// </summary>
        public async Task<int> GetTotalRecords(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.CustomerID != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            if (obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));
            if (obj.CastingName != null && obj.CastingName != "" && obj.CastingName != "--SELECT--")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.ReturnID != 0)
                parameters.Add(new Parameter("@ReturnID", obj.ReturnID));
            parameters.Add(new Parameter("@IsPending", obj.IsPending));
            parameters.Add(new Parameter("@Active", obj.Active));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            if (obj.heatid != 0)
                parameters.Add(new Parameter("@heatid", obj.heatid));
            if (obj.HeatCode != null && obj.HeatCode != "")
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            // Appended last with ReturnValue direction to receive the procedure's integer return
            // value. The int this method returns comes from GetResultFromReturnParameterAsync
            // reading that value.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Customer_Return_Register", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends only code 11 and ReturnID, with no entity or plant scope, and returns whatever
        /// rows CustomerReturn yields for that return.
        /// </summary>
        public async Task<DataTable> CheckInwardtakenForcusreturn(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@ReturnID", obj.ReturnID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomerReturn", parameters);
        }

        public async Task<int> CheckForMakeInvoice(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 30));
            parameters.Add(new Parameter("@ReturnID", obj.ReturnID));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("CustomerReturn", parameters, CommandType.StoredProcedure);
        }
         
        /// <summary>
        /// Loads the rows for one return by ReturnID, using code 21.
        /// </summary>
        public async Task<DataTable> GetingCustomerReturnEntry(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 21));
            parameters.Add(new Parameter("@ReturnID", obj.ReturnID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomerReturn", parameters);
        }

        public async Task<string> GetDynamicRdlcName(CustomerReturnRegisterRequestContext obj)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("@parameter", 20);
            parameters.Add("@Code", obj.PageCode);
            parameters.Add("@EntityId", obj.EntityId);
            return await dbContext.ExecuteQueryAsync("ConfigurationSetting", CommandType.StoredProcedure, parameters);
        }
        public async Task<DataTable> DownloadAllRecords(CustomerReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@CreatedBy", obj.CreatedBy));
            parameters.Add(new Parameter("@Active", obj.Active));
            if (obj.CustomerID != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            if (obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));
            if (obj.CastingName != null && obj.CastingName != "" && obj.CastingName != "--SELECT--")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.ReturnID != 0)
                parameters.Add(new Parameter("@ReturnID", obj.ReturnID));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@IsPending", obj.IsPending));
            if (obj.heatid != 0)
                parameters.Add(new Parameter("@heatid", obj.heatid));
            if (obj.HeatCode != null && obj.HeatCode != "")
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Customer_Return_Register", parameters);
        }
    }
}
