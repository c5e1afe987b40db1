/*
 * Builds SQL parameter lists from a PurchaseIndentRegisterRequestContext and runs stored
 * procedures through the inherited dbContext, returning either a DataTable or an integer count.
 * Most calls go to Purchase_Indent_Register, where the @Parameter value picks the operation: 1 for
 * a page of rows, 2 for the total count, 3 for the unpaged download set and 4 for one indent.
 * SP_Indent is called with 7 and 8 for an indent by id, and IndentRegister_ComboFill serves the
 * filter lists. GetIndentData, GetTotalRecords and GetIndentDataForDownload send overlapping but
 * not identical filters to the same procedure, so a change to one filter usually needs matching
 * edits in all three. No method keeps state between calls.
 */
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using CommonUtilities;

namespace DAL
{
    /// <summary>
    /// Has no fields of its own; every method builds a fresh parameter list and uses the dbContext
    /// passed through the constructor to BaseRepository.
    /// </summary>
    internal class PurchaseIndentRegisterRepository : BaseRepository
    {
        public PurchaseIndentRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public async Task<DataTable> IndentRegisterComboFill(
            PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Each Guid filter is sent only when it holds a real value: a null or Guid.Empty
                // id leaves the parameter out entirely, so the procedure sees it as not supplied
                // rather than receiving an empty id.
                if (obj.PurchaseItemTypeId != null && obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));

                if (obj.PurchaseItemGroupId != null && obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));

                if (obj.PurchaseItemCategoryId != null && obj.PurchaseItemCategoryId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));

                // The name here is @PurchaseItem_Id, with an underscore, unlike the
                // @PurchaseItemId sent to Purchase_Indent_Register; it has to match this
                // procedure's parameter name exactly as written.
                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItem_Id", obj.PurchaseItemId));

                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                // An empty plant list is replaced by the number -1, so "" is sent as -1; any other
                // value, including null, which is not equal to string.Empty, is passed as is.
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                // Unlike the Guid filters, these two values are sent on every call, whatever they
                // hold, so EmployeeId goes out even at zero.
                parameters.Add(new Parameter("@OnlyPurchaseItem", obj.OnlyPurchaseItem));                
                parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));

                if (obj.DepartmentID != null && obj.DepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@DepartmentID", obj.DepartmentID));

                parameters.Add(new Parameter("@Type", obj.Type));

                // Returns the procedure's result set as a DataTable; the catch block rethrows with
                // throw;, which keeps the original stack trace, so any database error reaches the
                // caller unchanged.
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "IndentRegister_ComboFill", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetIndentData
       (PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));

                // IndentCode is skipped when IsNullOrEmpty reports it null or empty, whereas
                // GetTotalRecords and GetIndentDataForDownload always send it, even when empty.
                if (!obj.IndentCode.IsNullOrEmpty())
                {
                    parameters.Add(new Parameter("@IndentCode", obj.IndentCode));
                }

                // EmployeeId counts as unset at zero or below: 0 or -1 leave @EmployeeId out, and
                // only a positive id such as 5 is sent.
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));

                if (obj.PurchaseItemGroupId != null && obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));

                if (obj.PurchaseItemSubGroupId != null && obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));

                if (obj.PurchaseItemTypeId != null && obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));

                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));


                // RequiredBy is compared with both null and string.Empty, so either one leaves
                // @RequiredBy out; unlike PlantIdString, no substitute value is sent.
                if (obj.RequiredBy != null && obj.RequiredBy != string.Empty)
                    parameters.Add(new Parameter("@RequiredBy", obj.RequiredBy));

                // The three status flags are always passed, even at their default values.
                parameters.Add(new Parameter("@IsShortClose", obj.IsShortClose));

                parameters.Add(new Parameter("@IsDelivered", obj.IsDelivered));

                parameters.Add(new Parameter("@IsALL", obj.IsALL));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Purchase_Indent_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<int> GetTotalRecords(PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 2));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));

                // Sent without a check, so a null or empty IndentCode still reaches the procedure.
                parameters.Add(new Parameter("@IndentCode", obj.IndentCode));

                if (obj.RequiredBy != null && obj.RequiredBy != string.Empty)
                    parameters.Add(new Parameter("@RequiredBy", obj.RequiredBy));

                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@IsShortClose", obj.IsShortClose));
                parameters.Add(new Parameter("@IsDelivered", obj.IsDelivered));
                parameters.Add(new Parameter("@IsALL", obj.IsALL));
                parameters.Add(new Parameter("@IsPendingRequired", obj.IsPendingRequired));


                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));

                if (obj.PurchaseItemGroupId != null && obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));

                if (obj.PurchaseItemSubGroupId != null && obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));

                if (obj.PurchaseItemTypeId != null && obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));

                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                //Set return value parameter
                Parameter returnParameter = new Parameter();
                // GetResultFromReturnParameterAsync reads the count from this ReturnValue
                // parameter, which the procedure's RETURN statement fills. An SQL Server return
                // value is always an int, which matches Task<int>.
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                //Get Totle Records
                return await dbContext.GetResultFromReturnParameterAsync(
                                      "Purchase_Indent_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetIndentDataForDownload
       (PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 3));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                parameters.Add(new Parameter("@IndentCode", obj.IndentCode));
                if (obj.RequiredBy != null && obj.RequiredBy != string.Empty)
                    parameters.Add(new Parameter("@RequiredBy", obj.RequiredBy));

                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));

                if (obj.PurchaseItemGroupId != null && obj.PurchaseItemGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));

                if (obj.PurchaseItemSubGroupId != null && obj.PurchaseItemSubGroupId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));

                if (obj.PurchaseItemTypeId != null && obj.PurchaseItemTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));

                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                parameters.Add(new Parameter("@IsShortClose", obj.IsShortClose));
                parameters.Add(new Parameter("@IsDelivered", obj.IsDelivered));
                parameters.Add(new Parameter("@IsALL", obj.IsALL));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Purchase_Indent_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetIndentByIndentId
       (PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@IndentID", obj.IndentId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,"SP_Indent", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetIndentTransByIndentId
       (PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                parameters.Add(new Parameter("@IndentID", obj.IndentId));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "SP_Indent", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }



        public async Task<DataTable> GetIndentDataById
       (PurchaseIndentRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@IndentID", obj.IndentId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                     "Purchase_Indent_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

}
