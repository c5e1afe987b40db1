/*
 * Runs stored procedures through the inherited database context to feed a material issue and
 * transfer register: lookup lists (series, item groups, categories, types, employees, departments,
 * issue numbers), a paged register with a separate total count, and several report tables. Each
 * method builds a fresh parameter list, usually starts it with a "@Parameter" selector that picks
 * one branch of a multi-purpose procedure, adds each optional filter only when it carries a value,
 * and awaits one call on dbContext. The class holds no state of its own, so the methods can be
 * called in any order. Every catch block rethrows with a bare throw, which keeps the original
 * stack trace for the caller.
 */
using System;
using DAL.Models;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. All database work goes through
    /// the dbContext member inherited from BaseRepository.
    /// </summary>
    class MaterialTransferIssueRegisterRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to the base class, which exposes it as the dbContext used by every
        /// method below.
        /// </summary>
        public MaterialTransferIssueRegisterRepository(DbContext dbContext) : base(dbContext) { }

        /// <summary>
        /// Calls the "Dispatch" procedure with selector 80 and returns its table unchanged. Most
        /// flags are always sent, but SRNDetail, IsInwardForPlant, IsReturnAgainstTransfer and
        /// IsPOImport are sent only when true, so a false value leaves them out of the call
        /// entirely.
        /// </summary>
        public async Task<DataTable> GetSeries(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "Dispatch";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 80));
                parameters.Add(new Parameter("@Dispatch_id", obj.Dispatch_id));
                parameters.Add(new Parameter("@SeriesType", obj.SeriesType));
                parameters.Add(new Parameter("@IsRejection", obj.IsRejection));
                parameters.Add(new Parameter("@IsExport", obj.IsExport));
                parameters.Add(new Parameter("@IsCasting", obj.IsCasting));
                // Comparing with "== true" means both false and, if the property is nullable, null
                // leave the parameter off the list.
                if (obj.SRNDetail == true)
                    parameters.Add(new Parameter("@SRNDetail", obj.SRNDetail));

                if (obj.IsInwardForPlant == true)
                    parameters.Add(new Parameter("@IsInwardForPlant", obj.IsInwardForPlant));

                if (obj.IsReturnAgainstTransfer == true)
                    parameters.Add(new Parameter("@IsReturnAgainstTransfer", obj.IsReturnAgainstTransfer));

                parameters.Add(new Parameter("@EntityId", obj.EntityId));

                // Only an exact empty string is replaced. For example, "" is sent as the integer
                // -1, while "3,5" is passed through as it stands. The same substitution recurs in
                // every method that takes a plant list.
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                // The single plant id is always sent alongside the plant list above, so the
                // procedure receives both forms.
                parameters.Add(new Parameter("@pi_PlantID", obj.pi_PlantID));

                if(obj.IsPOImport)
                    parameters.Add(new Parameter("@IsPOImport", obj.IsPOImport));
                // Unlike PlantIdString, the page name is tested for both null and empty, and in
                // either case it is left out rather than replaced with a fallback value.
                if (obj.ps_PageName != null && obj.ps_PageName != string.Empty)
                    parameters.Add(new Parameter("@ps_PageName", obj.ps_PageName));
                parameters.Add(new Parameter("@IsMatInwForJobWork", obj.IsMatInwForJobWork));
                parameters.Add(new Parameter("@IsSeriesActive", obj.IsSeriesActive));
                // The procedure name sits in tableName, and CommandType.StoredProcedure makes the
                // context execute it as a procedure rather than as text. The DataTable comes back
                // untouched.
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 6 on the shared "PurchaseItemTypeCategoryGroupDetails" procedure returns item
        /// groups. The next two methods use the same procedure with selectors 5 and 4, so the
        /// selector number alone decides which list comes back.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemGroupDetails(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "PurchaseItemTypeCategoryGroupDetails";
                var parameters = new List<Parameter>();
                // Changing this number switches the procedure to a different list, not just a
                // different filter.
                parameters.Add(new Parameter("@Parameter", 6));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 5 returns item categories. A caller can pass a group id taken from the group
        /// list to narrow the result. When PurchaseItemGroupId is Guid.Empty, the group parameter
        /// is omitted and only entity and IsPurchaseItem restrict the call.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemCategoryDetails(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "PurchaseItemTypeCategoryGroupDetails";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupID", obj.PurchaseItemGroupId));
                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 4 returns item types, filtered only by entity and IsPurchaseItem. No group or
        /// category id is sent.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemTypeDetails(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "PurchaseItemTypeCategoryGroupDetails";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 13 on "SP_EmployeeDetails", restricted by entity alone.
        /// </summary>
        public async Task<DataTable> GetEmployeeRecord(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "SP_EmployeeDetails";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 13));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Takes a different request type from the other methods. Each of the four Guid filters is
        /// sent only when it is not Guid.Empty, so a request with all four empty sends just the
        /// selector, entity, OnlyPurchaseItem and PageType.
        /// </summary>
        public async Task<DataTable> GetItemNameItemCodeDetails(Models.ItemRequestContext itemRequestContext)
        {
            try
            {
                const string tableName = "Purchase_Item_Master";
                var paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@parameter", 67));
                if (itemRequestContext.PurchaseItemId != Guid.Empty)
                    paremeters.Add(new Parameter("@PurchaseItem_Id", itemRequestContext.PurchaseItemId));
                if (itemRequestContext.ItemGroupId != Guid.Empty)
                    paremeters.Add(new Parameter("@PurchaseItemGroupId", itemRequestContext.ItemGroupId));
                // The request's sub-group id is sent under the category parameter name, so
                // sub-group here and category in the procedure refer to the same value.
                if (itemRequestContext.ItemSubGroupId != Guid.Empty)
                    paremeters.Add(new Parameter("@PurchaseItemCategoryId", itemRequestContext.ItemSubGroupId));
                if (itemRequestContext.ItemTypeId != Guid.Empty)
                    paremeters.Add(new Parameter("@PurchaseItemTypeId", itemRequestContext.ItemTypeId));
                paremeters.Add(new Parameter("@EntityId", itemRequestContext.EntityId));
                paremeters.Add(new Parameter("@OnlyPurchaseItem", itemRequestContext.OnlyPurchaseItem));
                paremeters.Add(new Parameter("@PageType", itemRequestContext.PageType));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, paremeters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Needs no input. Only selector 12 is sent to "SP_Indent", with no entity or plant filter.
        /// </summary>
        public async Task<DataTable> GetDepartment()
        {
            try
            {
                const string tableName = "SP_Indent";
                var paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@parameter", 12));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, paremeters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 18 on "Material_Issue", the same procedure GetMaterialIssueById reads with
        /// selector 15. It narrows the issue numbers by entity, plant list, page type and date
        /// range.
        /// </summary>
        public async Task<DataTable> GetMaterialIssueno(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "Material_Issue";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 18));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                // Both dates are always sent, whatever value the request holds.
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 1 on "Material_Issue_Register" returns one page of rows, sized by PageNumber
        /// and PageSize. GetTotalRecords sends the same filters with selector 2, so any filter
        /// added or changed here must be mirrored there, or the count will not match the pages.
        /// </summary>
        public async Task<DataTable> GetAllRecord(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "Material_Issue_Register";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                // Each Guid filter is sent only when it is not Guid.Empty. An empty Guid means "no
                // filter on this field."
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                // An employee id of 0 or below is treated as no filter. For example, 0 is omitted
                // and 7 is sent.
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                // Both null and "" count as no issue number.
                if (obj.IssueNo != null && obj.IssueNo != "")
                    parameters.Add(new Parameter("@IssueNo", obj.IssueNo));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.DepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@DepartmentID", obj.DepartmentID));
                parameters.Add(new Parameter("@IssueForOtherPurpose", obj.IssueForOtherPurpose));
                // A SeriesID of 0 means "all series," so the parameter is left out.
                if (obj.SeriesID != 0)
                    parameters.Add(new Parameter("@SeriesID", obj.SeriesID));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                // C# string equality is ordinal and case-sensitive, so only exactly "Transfer"
                // adds the two transfer flags. A value of "transfer" or "Issue" sends neither.
                if (obj.PageType == "Transfer")
                {
                    parameters.Add(new Parameter("@IsReceived", obj.IsReceived));
                    parameters.Add(new Parameter("@IsReturnAgainstTransfer", obj.IsReturnAgainstTransfer));
                }
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns a row count rather than a table. It reads the integer that the procedure returns
        /// through its RETURN statement, using the same filter rules as GetAllRecord.
        /// </summary>
        public async Task<int> GetTotalRecords(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "Material_Issue_Register";
                var parameters = new List<Parameter>();
                // Selector 2 makes the register procedure produce the count that matches the page
                // returned by selector 1.
                parameters.Add(new Parameter("@Parameter", 2));
                // The paging values are sent as well, which keeps this parameter list identical to
                // GetAllRecord apart from the selector and the return parameter.
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                if (obj.IssueNo != null && obj.IssueNo != "")
                    parameters.Add(new Parameter("@IssueNo", obj.IssueNo));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.DepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@DepartmentID", obj.DepartmentID));
                parameters.Add(new Parameter("@IssueForOtherPurpose", obj.IssueForOtherPurpose));
                if (obj.SeriesID != 0)
                    parameters.Add(new Parameter("@SeriesID", obj.SeriesID));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                if (obj.PageType == "Transfer")
                {
                    parameters.Add(new Parameter("@IsReceived", obj.IsReceived));
                    parameters.Add(new Parameter("@IsReturnAgainstTransfer", obj.IsReturnAgainstTransfer));
                }
                // A parameter with direction ReturnValue receives the procedure's integer RETURN
                // value once it has run. It is added after every input parameter.
                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                // This context method takes its arguments in a different order from
                // GetTabularResultAsync: the procedure name and the parameters come first, then
                // the command type.
                var result = await this.dbContext.GetResultFromReturnParameterAsync(tableName, parameters, CommandType.StoredProcedure);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<DataTable> MaterialIssueRegisterReport(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "Material_Issue_Register";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                // IssueTo is checked only for null, so an empty string is still sent, unlike
                // IssueNo on the next lines.
                if (obj.IssueTo != null)
                    parameters.Add(new Parameter("@IssueTo", obj.IssueTo));
                if (obj.IssueNo != null && obj.IssueNo != "")
                    parameters.Add(new Parameter("@IssueNo", obj.IssueNo));
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                if (obj.DepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@DepartmentID", obj.DepartmentID));
                parameters.Add(new Parameter("@IssueForOtherPurpose", obj.IssueForOtherPurpose));
                if (obj.SeriesID != 0)
                    parameters.Add(new Parameter("@SeriesID", obj.SeriesID));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@IsTransfer", obj.IsTransfer));
                parameters.Add(new Parameter("@IsReceived", obj.IsReceived));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                parameters.Add(new Parameter("@IsReturnAgainstTransfer", obj.IsReturnAgainstTransfer));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<DataTable> GetHeatWiseBatchWIseIssueConsumption(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "HeatWiseBatchwiseIssueConsumption";
                var parameters = new List<Parameter>();
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemID", obj.PurchaseItemId));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@ItemGroupID", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@itemSubGroupID", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@ItemTypeID", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // Only IsTransfer is sent here. This report takes neither a received flag nor a
                // return flag.
                parameters.Add(new Parameter("@IsTransfer", obj.IsTransfer));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calls "DepartmentWiseMaterialIssueReport" directly, with no selector parameter. It takes
        /// the same item, issue and department filters as MaterialIssueRegisterReport, adds
        /// IsInwardBatchWise, and leaves out the employee and series filters.
        /// </summary>
        public async Task<DataTable> DepartmentWiseMaterialIssueReport(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "DepartmentWiseMaterialIssueReport";
                var parameters = new List<Parameter>();
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                // As in the register report, only null suppresses IssueTo, so an empty string is
                // still sent.
                if (obj.IssueTo != null)
                    parameters.Add(new Parameter("@IssueTo", obj.IssueTo));
                if (obj.IssueNo != null && obj.IssueNo != "")
                    parameters.Add(new Parameter("@IssueNo", obj.IssueNo));
                if (obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                if (obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
                if (obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                if (obj.DepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@DepartmentID", obj.DepartmentID));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                // Always sent, even when false, so the procedure sees an explicit value on every
                // call.
                parameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@IsTransfer", obj.IsTransfer));
                parameters.Add(new Parameter("@IsReceived", obj.IsReceived));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                parameters.Add(new Parameter("@IsReturnAgainstTransfer", obj.IsReturnAgainstTransfer));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 15 on "Material_Issue" fetches one issue by IssueId alone. No entity or plant
        /// parameter is sent, so the id by itself decides which issue is returned.
        /// </summary>
        public async Task<DataTable> GetMaterialIssueById(Models.Request.MaterialTransferIssueRegisterRequestContext obj)
        {
            try
            {
                const string tableName = "Material_Issue";
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 15));
                parameters.Add(new Parameter("@IssueId", obj.IssueId));
                var dtData = await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, tableName, parameters);
                return dtData;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
