/*
 * Reads core rejection register data through one stored procedure, Core_Rejection_Regeister, with
 * the parameter list built from a CoreProductionRegisterRequestContext. The three methods send
 * different @Parameter selector values (1, 2 and 3) to that same procedure. They share the same
 * filter rules: Guid filters and the casting name are sent only when set, and an empty plant id
 * string is replaced by -1. Paged rows and the integer return value come from separate calls with
 * matching filters, while the download call sends no paging values.
 */
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Holds no fields of its own; the constructor only passes the DbContext to BaseRepository, and
    /// every query goes through that context.
    /// </summary>
    internal class CoreRejectionRegisterRepository : BaseRepository
    {
        public CoreRejectionRegisterRepository(DbContext dbContext) : base(dbContext) { }

        /// <summary>
        /// Selector 1 returns rows as a DataTable. PageNumber, PageSize, InitialLoad and EntityId
        /// are always sent, while CoreId, PatternID and CastingId are left out when they equal
        /// Guid.Empty, and CastingName is left out when null or empty.
        /// </summary>
        public async Task<DataTable> GetCoreRejectionDetails(CoreProductionRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 1));
            if (obj.CoreId != Guid.Empty) parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
            if (obj.PatternID != Guid.Empty) parameters.Add(new Models.Parameter("@PatternId", obj.PatternID));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            // Only an exactly empty PlantIdString is swapped for the integer -1; any other value
            // is passed as given, so the procedure receives this parameter on every call.
            if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else parameters.Add(new Models.Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Rejection_Regeister", parameters);
        }

        /// <summary>
        /// Sends selector 2 with the same filter and paging parameters as GetCoreRejectionDetails,
        /// but returns the procedure's integer return value instead of rows.
        /// </summary>
        public async Task<int> GetTotalRecords(CoreProductionRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 2));
            if (obj.PatternID != Guid.Empty) parameters.Add(new Models.Parameter("@PatternID", obj.PatternID));
            if (obj.CoreId != Guid.Empty) parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else parameters.Add(new Models.Parameter("@PlantIdString", -1));
            // This entry has only a name and the ReturnValue direction, with no input value, and
            // it is added last after all inputs.
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Core_Rejection_Regeister", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Selector 3 keeps the same optional filters but sends no PageNumber, PageSize or
        /// InitialLoad, so this code does not limit the call to one page.
        /// </summary>
        public async Task<DataTable> GetCoreRejectionDetailsDownload(CoreProductionRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 3));
            if (obj.CoreId != Guid.Empty) parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
            if (obj.PatternID != Guid.Empty) parameters.Add(new Models.Parameter("@PatternId", obj.PatternID));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else parameters.Add(new Models.Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Rejection_Regeister", parameters);
        }
    }
}
