/*
 * Builds parameter lists from an InterplantCoreInwardRegisterRequestContext and runs stored
 * procedures through the dbContext inherited from BaseRepository, returning each result as a
 * DataTable. Each call fills a new List of Models.Parameter whose first entry is always
 * @Parameter, set from an SPParameters member, followed by the request's filters.
 * GetCoreTransferGrid and GetCoreTransferReport call the same Core_Transfer_Register procedure but
 * differ in that selector, in paging, and in the names given to the date and transfer-id filters.
 * No state is kept between calls.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
namespace DAL
{
    /// <summary>
    /// Internal repository, since it has no access modifier. Each method builds one parameter list
    /// per call and passes it, with a procedure name, to dbContext; the class holds no fields of
    /// its own.
    /// </summary>
    class InterplantCoreITransferRegisterRepository : BaseRepository
    {
        public InterplantCoreITransferRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Fetches challan numbers from Material_Inward for one entity, optionally narrowed by the
        /// request's plant string.
        /// </summary>
        public async Task<DataTable> GetCoreTransferChallanNo(InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetCoreTransferChallanNo));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                // Only an exactly empty PlantIdString is replaced by the integer -1. A null string
                // is not equal to string.Empty, so it is passed on as null, and any other text is
                // sent unchanged.
                if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Models.Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Inward", parameters);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Pages through Core_Transfer_Register; PageNumber, PageSize, the date range, EntityId and
        /// IsReceived are always sent, whatever their values.
        /// </summary>
        public async Task<DataTable> GetCoreTransferGrid(InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", SPParameters.SearchAll));
                parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
                // Guid.Empty, a CoreTransferId of zero or less, and a null or empty CastingName
                // each mean "no filter", so the parameter is left out rather than sent with that
                // value.
                if (obj.CoreId != Guid.Empty) parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                if (obj.CoreTransferId > 0) parameters.Add(new Models.Parameter("@CoreTransfer_Id", obj.CoreTransferId));
                parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Models.Parameter("@IsReceived", obj.IsReceived));
                if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Models.Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Transfer_Register", parameters);
            }
            catch (Exception)
            {

                // A bare throw rethrows the caught exception with its stack trace intact, so this
                // try/catch behaves as if it were absent; the same holds in every method of this
                // class.
                throw;
            }

        }

        /// <summary>
        /// Reads one transfer slip from CORE_PRODUCTION, keyed only by CoreTransferId, which is
        /// sent even when it is zero.
        /// </summary>
        public async Task<DataTable> GetCoreTransferSlip(InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetCoretransfersliprpt));
                parameters.Add(new Models.Parameter("@CoreTransfer_Id", obj.CoreTransferId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
            }
            catch (Exception)
            {

                throw;
            }

        }

        public async Task<DataTable> GetCoreTransferReport(InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", SPParameters.GetTotalCount));

                if (obj.CoreId != Guid.Empty) parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                if (obj.CoreTransferId > 0) parameters.Add(new Models.Parameter("@MoldTransfer_Id", obj.CoreTransferId));
                // The request's DateFrom and DateTo are sent here as @StartDate and @EndDate, not
                // under the @DateFrom and @DateTo names that the grid uses.
                parameters.Add(new Models.Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Models.Parameter("@EndDate", obj.DateTo));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Models.Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Transfer_Register", parameters);
            }
            catch (Exception)
            {

                throw;
            }

        }

    }
}
