/*
 * Builds parameter lists from a MaterialRequisitionRegisterRequestContext and runs stored
 * procedures through the dbContext that the constructor hands to BaseRepository. GetIndentData,
 * GetTotalRecords and GetIndentDataForDownload all call "Material_Requisition_Register", choosing
 * its mode with @Parameter 1, 2 or 3 and sending nearly the same filters. GetIndentCode,
 * GetRequiredBy and ShortCloseIndent call "SP_Store_Indent" with modes 5, 11 and 6. Rows come back
 * as a DataTable, while counts and update outcomes are read from the procedure's @RETURN_VALUE.
 * The dbContext is the only state, so the calls are independent and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
namespace DAL
{
    /// <summary>
    /// Has no fields of its own, and every method builds a fresh parameter list per call, so one
    /// instance can serve concurrent requests as far as this class is concerned.
    /// </summary>
    internal class MaterialRequisitionRegisterRepository : BaseRepository
    {
        public MaterialRequisitionRegisterRepository(DbContext dbContext) : base(dbContext){}

        #region GetIndentData
        /// <summary>
        /// Returns one page of register rows. Its filters should match those in GetTotalRecords so
        /// that the page and the total describe the same set of rows.
        /// </summary>
        public async Task<DataTable> GetIndentData(MaterialRequisitionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Mode 1 of "Material_Requisition_Register" is the paged listing; modes 2 and 3 of
                // the same procedure are used by the count and download methods below.
                parameters.Add(new Parameter("@Parameter", 1));

                // Paging values are passed through unchecked, so a zero or negative page number or
                // size reaches the procedure as is.
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@IsMaterialIssuedFlag", obj.IsMaterialIssuedFlag));
                parameters.Add(new Parameter("@IsShortCloseFlag", obj.IsShortCloseFlag));
                parameters.Add(new Parameter("@IsAll", obj.IsAll));
                // An id filter is added only when the id differs from Guid.Empty, so an unset id
                // means the parameter is missing entirely, not sent with a value.
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                // Both null and "" skip the filter, but a string of spaces still passes and is
                // sent.
                if (obj.IndentCode != null && obj.IndentCode != string.Empty)
                    parameters.Add(new Parameter("@IndentCode", obj.IndentCode));
                if (obj.RequiredBy != null && obj.RequiredBy != string.Empty)
                    parameters.Add(new Parameter("@RequiredBy", obj.RequiredBy));
                // Only a positive EmployeeId is sent; 0 or a negative value leaves the filter out.
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                // The dates, entity and series are always sent, even when the caller left them at
                // their defaults.
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                // Unlike the other optional filters, plant is never omitted: a null or empty
                // string sends the integer -1 in its place, while a value such as "3,5" is passed
                // unchanged.
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Requisition_Register", parameters);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; nothing is logged or wrapped here, so
                // callers see the database exception itself.
                throw;
            }
        }
        #endregion

        #region GetTotalRecords 
        /// <summary>
        /// Counts the rows matching the same filters as GetIndentData by using mode 2 and reading
        /// the count from the return value, not from a result set.
        /// </summary>
        public async Task<int> GetTotalRecords(MaterialRequisitionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Mode 2 also receives the paging values, even though the result is a single
                // count.
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@IsMaterialIssuedFlag", obj.IsMaterialIssuedFlag));
                parameters.Add(new Parameter("@IsShortCloseFlag", obj.IsShortCloseFlag));
                parameters.Add(new Parameter("@IsAll", obj.IsAll));
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.IndentCode != null && obj.IndentCode != string.Empty)
                    parameters.Add(new Parameter("@IndentCode", obj.IndentCode));
                if (obj.RequiredBy != null && obj.RequiredBy != string.Empty)
                    parameters.Add(new Parameter("@RequiredBy", obj.RequiredBy));
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                // @IsPendingRequired is sent only by this method; the listing and download calls
                // never pass it, so that flag can make the total differ from the rows they return.
                parameters.Add(new Parameter("@IsPendingRequired", obj.IsPendingRequired));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                // A ReturnValue-direction parameter captures the integer from the procedure's
                // RETURN statement; GetResultFromReturnParameterAsync hands that integer back as
                // the method's result.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Material_Requisition_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetIndentDataForDownload
        /// <summary>
        /// Uses mode 3 for an unpaged export. PageNumber, PageSize and InitialLoad are not sent,
        /// but the filters are built the same way as in GetIndentData.
        /// </summary>
        public async Task<DataTable> GetIndentDataForDownload(MaterialRequisitionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@IsMaterialIssuedFlag", obj.IsMaterialIssuedFlag));
                parameters.Add(new Parameter("@IsShortCloseFlag", obj.IsShortCloseFlag));
                parameters.Add(new Parameter("@IsAll", obj.IsAll));
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.IndentCode != null && obj.IndentCode != string.Empty)
                    parameters.Add(new Parameter("@IndentCode", obj.IndentCode));
                if (obj.RequiredBy != null && obj.RequiredBy != string.Empty)
                    parameters.Add(new Parameter("@RequiredBy", obj.RequiredBy));
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                // The whole filtered result comes back in one DataTable, so its size grows with
                // the date range and filters given.
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Requisition_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetIndentCode
        /// <summary>
        /// Uses mode 5 of "SP_Store_Indent" and sends only EntityId; every other field of the
        /// request is ignored.
        /// </summary>
        public async Task<DataTable> GetIndentCode(MaterialRequisitionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));

                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Store_Indent", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetRequiredBy
        /// <summary>
        /// Uses mode 11 of the same procedure as GetIndentCode, again with EntityId as the only
        /// input.
        /// </summary>
        public async Task<DataTable> GetRequiredBy(MaterialRequisitionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 11));

                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Store_Indent", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region ShortCloseIndent
        /// <summary>
        /// Sends mode 6 with the transaction id, the flag and the reason, and returns the
        /// procedure's return value; what each number means is set by the procedure.
        /// </summary>
        public async Task<int> ShortCloseIndent(MaterialRequisitionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                parameters.Add(new Parameter("@StoreIndentTransID", obj.StoreIndentTransID));
                parameters.Add(new Parameter("@IsShortClose", obj.IsShortClose));
                // The reason is sent as given, with no null or empty check, unlike the optional
                // filters in the register queries.
                parameters.Add(new Parameter("@ShortCloseReason", obj.ShortCloseReason));

                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                // Uses the same return-value path as GetTotalRecords, but calls "SP_Store_Indent"
                // instead of the register procedure.
                return await dbContext.GetResultFromReturnParameterAsync("SP_Store_Indent", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
