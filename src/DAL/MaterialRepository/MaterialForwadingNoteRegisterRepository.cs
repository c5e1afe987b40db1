/*
 * Queries material forwarding note data through stored procedures, using the dbContext inherited
 * from BaseRepository: an item lookup, a page of register rows, and the integer total for that
 * page. Every method builds a new parameter list from a
 * MaterialForwadingNoteRegisterRequestContext and leads with an SPParameters selector as
 * @Parameter. All three apply the same user rule: any UserType other than admin adds @UserId, so
 * only non-admin calls carry a user id.
 */
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class MaterialForwadingNoteRegisterRepository : BaseRepository
    {
        public MaterialForwadingNoteRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Looks up item details in MaterialSampleInspection, optionally for a single
        /// PurchaseItemId; Guid.Empty leaves that filter out.
        /// </summary>
        public async Task<DataTable> GetItemCodeItemNameMaterialIssue(MaterialForwadingNoteRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetItemDet));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Models.Parameter("@PurchaseItemId", obj.PurchaseItemId));
                // UserType must not be null, because ToLower is called on it. The comparison
                // ignores case, so "Admin" and "ADMIN" both skip @UserId.
                if (obj.UserType.ToLower() != "admin") parameters.Add(new Models.Parameter("@UserId", obj.UserId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MaterialSampleInspection", parameters);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns one page of register rows from Material_Forwarding_Note_Register; paging,
        /// InitialLoad and the date range are always sent.
        /// </summary>
        public async Task<DataTable> GetAllDataMaterialIssue(MaterialForwadingNoteRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", SPParameters.SearchAll));
                parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Models.Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.UserType.ToLower() != "admin") parameters.Add(new Models.Parameter("@UserId", obj.UserId));
                parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Forwarding_Note_Register", parameters);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public async Task<Int32> GetTotalRecords(MaterialForwadingNoteRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetTotalCount));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Models.Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.UserType.ToLower() != "admin") parameters.Add(new Models.Parameter("@UserId", obj.UserId));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Material_Forwarding_Note_Register", parameters, CommandType.StoredProcedure);
        }
    }
}
