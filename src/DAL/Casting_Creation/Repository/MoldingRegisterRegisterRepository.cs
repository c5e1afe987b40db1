/*
 * Builds stored-procedure parameter lists for the molding rejection register and the cavity close
 * register, running each through the shared dbContext. Lookup methods call MoldingRejection with
 * fixed @Parameter codes. GetMoldingRejectionDetails pairs with GetTotalRecords on
 * Molding_Rejection_Register, and GetCavityDetails pairs with GetTotalCavityDetails on
 * CavityClose_Register; each count returns through a ReturnValue parameter. Assembly methods read
 * Fetch_MethodDetail, and cavity close records are inserted and deleted through their own
 * procedures. Optional Guid and numeric filters are left out when they are null, Guid.Empty or 0,
 * rather than sent as empty values.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// This is Interaction logic for the MoldingRegisterRegisterRepository class.
    /// </summary>
    internal class MoldingRegisterRegisterRepository : BaseRepository
    {
        /// <summary>
        /// Has no fields of its own; every call uses the dbContext passed up to the base class.
        /// </summary>
        public MoldingRegisterRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }


        /// <summary>
        /// Casting-name lookup, code 2 on MoldingRejection. PlantIdString is sent as given here,
        /// with no -1 substitute for an empty string as GetCastingCode uses.
        /// </summary>
        public async Task<DataTable> GetCastingName(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));

            // CastingId is optional; a null or Guid.Empty value sends no @CastingId.
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@ViewPartNo", obj.ViewPartNo));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingRejection", parameters);
        }

        /// <summary>
        /// Code 3 lookup on the same procedure with the same inputs as GetCastingName, except that
        /// an empty PlantIdString is sent as -1.
        /// </summary>
        public async Task<DataTable> GetCastingCode(MoldingRegisterRegisterRequestContext obj)
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));

            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            parameters.Add(new Parameter("@ViewPartNo", obj.ViewPartNo));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));


            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingRejection", parameters);
        }

        /// <summary>
        /// Pattern codes via code 6, narrowed by casting when one is set and always by entity; no
        /// plant values are sent.
        /// </summary>
        public async Task<DataTable> GetPatternCode(MoldingRegisterRegisterRequestContext obj)
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));

            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));


            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingRejection", parameters);
        }

        /// <summary>
        /// Takes no input: code 7 is the only parameter sent.
        /// </summary>
        public async Task<DataTable> GetSandType()
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingRejection", parameters);
        }

        public async Task<DataTable> GetMoldingRejectionDetails(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", obj.parameter));
            if (obj.PatternId != null && obj.PatternId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            }
            // A SandTypeId of 0 means no sand type filter, just as Guid.Empty does for PatternId
            // above.
            if (obj.SandTypeId != 0)
            {
                parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
            }
            if (obj.parameter == 1)
            {
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            }
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // An empty PlantIdString is replaced with -1; any other value, null included, passes
            // unchanged.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", obj.ProcessEntryStartFromMolding));
            // The date range goes to this procedure under the names @dtpFrom and @dtpTo, not
            // @DateFrom and @DateTo.
            parameters.Add(new Parameter("@dtpFrom", obj.DateFrom));
            parameters.Add(new Parameter("@dtpTo", obj.DateTo));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Molding_Rejection_Register", parameters);

        }

        /// <summary>
        /// Count for the molding register. It always sends code 2, the same filters as
        /// GetMoldingRejectionDetails, and the paging values every time. A caller that passes
        /// parameter 1 to GetMoldingRejectionDetails and then calls this gets a page and its total
        /// from one filter set.
        /// </summary>
        public async Task<int> GetTotalRecords(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.PatternId != null && obj.PatternId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            }
            if (obj.SandTypeId != 0)
            {
                parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
            }
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", obj.ProcessEntryStartFromMolding));
            parameters.Add(new Parameter("@dtpFrom", obj.DateFrom));
            parameters.Add(new Parameter("@dtpTo", obj.DateTo));

            // The total is read from the procedure's return value through this
            // ReturnValue-direction parameter.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await this.dbContext.GetResultFromReturnParameterAsync("Molding_Rejection_Register", parameters, CommandType.StoredProcedure);


        }

        /// <summary>
        /// Code 11 on MoldingRejection: MoldingRejectionId is sent only when it is set, and
        /// PrintOrderNo is always sent.
        /// </summary>
        public async Task<DataTable> GetHeatCodeRejectionDetails(MoldingRegisterRegisterRequestContext obj)
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            if (obj.MoldingRejectionId != null && obj.MoldingRejectionId != Guid.Empty)
            {
                parameters.Add(new Parameter("@MoldingRejectionId", obj.MoldingRejectionId));
            }

            parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));


            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingRejection", parameters);
        }

        public async Task<DataTable> GetAssemblyDetail(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (obj.MethodId != null && obj.MethodId != Guid.Empty)
                parameters.Add(new Parameter("@Id", obj.MethodId));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_MethodDetail", parameters);
        }

        public async Task<DataTable> GetAssemblyDetailforPopup(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.MoldTypeID != null && obj.MoldTypeID != Guid.Empty)
                parameters.Add(new Parameter("@Id", obj.MoldTypeID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_MethodDetail", parameters);
        }

        public async Task<int> InsertAssemblyDetail(MoldingRegisterRegisterRequestContext obj)
        {

            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@FromMoldTypeId", obj.FromMoldTypeId));
            paremeters.Add(new Parameter("@ToMoldTypeId", obj.ToMoldTypeId));
            paremeters.Add(new Parameter("@MethodId", obj.MethodId));
            paremeters.Add(new Parameter("@MoldQty", obj.MoldQty));
            paremeters.Add(new Parameter("@CavityXML", obj.CavityXML));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            paremeters.Add(new Parameter("@CreatedOn", obj.CreatedOn));
            paremeters.Add(new Parameter("@CreatedBy", obj.CreatedBy));
            paremeters.Add(new Parameter("@Type_Id", obj.Type_Id));
            paremeters.Add(new Parameter("@OrderTranseId", obj.OrderTranseId));

            // The procedure's return value becomes the int result.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return this.dbContext.GetResultFromReturnParameter("CavityClose_Insert", paremeters, CommandType.StoredProcedure);

        }


        /// <summary>
        /// One page of cavity close rows via CavityClose_Register code 1. MethodId, CastingId and
        /// CastingName are independent filters, and each non-empty one is added, so all three can
        /// be sent together.
        /// </summary>
        public async Task<DataTable> GetCavityDetails(MoldingRegisterRegisterRequestContext obj)
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (obj.MethodId != null && obj.MethodId != Guid.Empty)
            {
                parameters.Add(new Parameter("@MethodId", obj.MethodId));
            }
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            }
            if (obj.CastingName != null && obj.CastingName != String.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            // PrintOrderNo goes only to this list query; GetTotalCavityDetails leaves it out.
            parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CavityClose_Register", parameters);

        }


        /// <summary>
        /// Code 2 count on CavityClose_Register with the list's filters and paging values but no
        /// PrintOrderNo, returned through the ReturnValue parameter.
        /// </summary>
        public async Task<int> GetTotalCavityDetails(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.MethodId != null && obj.MethodId != Guid.Empty)
            {
                parameters.Add(new Parameter("@MethodId", obj.MethodId));
            }
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            }
            if (obj.CastingName != null && obj.CastingName != String.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await this.dbContext.GetResultFromReturnParameterAsync("CavityClose_Register", parameters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// Deletes by CavityCloseId through CavityClose_Delete, sending who made the deletion and
        /// when; the procedure's return value is the result.
        /// </summary>
        public async Task<int> DeleteCavityDetails(MoldingRegisterRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@DeletedBy", obj.DeletedBy));
            parameters.Add(new Parameter("@DeletedOn", obj.DeletedOn));
            parameters.Add(new Parameter("@CavityCloseId", obj.CavityCloseId));

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await this.dbContext.GetResultFromReturnParameterAsync("CavityClose_Delete", parameters, CommandType.StoredProcedure);


        }


        /// <summary>
        /// Code 3 on CavityClose_Register with the list's method, casting, entity and plant
        /// filters, but no paging values or PrintOrderNo.
        /// </summary>
        public async Task<DataTable> GetCavityDetailsDownLoad(MoldingRegisterRegisterRequestContext obj)
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.MethodId != null && obj.MethodId != Guid.Empty)
            {
                parameters.Add(new Parameter("@MethodId", obj.MethodId));
            }
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            }
            if (obj.CastingName != null && obj.CastingName != String.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CavityClose_Register", parameters);

        }

    }

}
