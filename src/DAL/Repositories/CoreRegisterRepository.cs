/*
 * Runs the core register stored procedures and returns their results as DataTables or an integer
 * count. Each method copies fields from a CoreRegisterRequestContext into a fresh parameter list,
 * sets @Parameter to an operation code (1, 2, 3, 4 or 5 on Core_Register, 8 on CoreMaster), and
 * hands the list to the inherited dbContext. Optional filters are sent only when they differ from
 * their default value. The page and count methods send the same filters, so a count matches the
 * rows that paging walks through. No state is held between calls beyond the dbContext passed to
 * the constructor.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL
{
    internal class CoreRegisterRepository : BaseRepository
    {
        public CoreRegisterRepository(DbContext dbContext) : base(dbContext) { }
        /// <summary>
        /// Fetches one page of register rows using the page number, page size and initial-load flag
        /// along with any filters that are set.
        /// </summary>
        public DataTable GetCoreDetails(CoreRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", (object)obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", (object)obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", (object)obj.InitialLoad));
            // DateTime.MinValue is the default for an unset DateTime, so it means "no date filter"
            // and the parameter is left out entirely.
            if (obj.FromDate != DateTime.MinValue) parameters.Add(new Parameter("@FromDate", obj.FromDate));
            if (obj.ToDate != DateTime.MinValue) parameters.Add(new Parameter("@ToDate", obj.ToDate));
            // Both null and an empty string count as "no filter"; only a non-empty name is sent.
            if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Parameter("@CastingName", obj.CastingName));
            // Guid.Empty is the unset marker for each id filter below, so an id that was never
            // assigned is not sent.
            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.DieId != Guid.Empty) parameters.Add(new Parameter("@DieId", obj.DieId));
            if (obj.DieName != null && obj.DieName != "") parameters.Add(new Parameter("@DieName", obj.DieName));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.MachineId != Guid.Empty) parameters.Add(new Parameter("@MachineId", obj.MachineId));
            if (obj.CustomerNameId != Guid.Empty) parameters.Add(new Parameter("@CustomerNameId", obj.CustomerNameId));
            if (obj.CoreBoxID != Guid.Empty) parameters.Add(new Parameter("@CoreBoxID", obj.CoreBoxID));
            if (obj.CoreMasterID != Guid.Empty) parameters.Add(new Parameter("@CoreMasterID", obj.CoreMasterID));
            // Entity, plant and production flag are always sent, even when they hold default
            // values. For example, a request with only FromDate set produces eight parameters: the
            // code, three paging values, @FromDate and these three.
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@UsedForProduction", obj.UsedForProduction));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Core_Register", parameters);
        }
        /// <summary>
        /// Gets the total row count for the same filters as GetCoreDetails, so it can be paired
        /// with a page to work out how many pages exist.
        /// </summary>
        public async Task<int> GetTotalCoreDetails(CoreRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", (object)obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", (object)obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", (object)obj.InitialLoad));
            if (obj.FromDate != DateTime.MinValue) parameters.Add(new Parameter("@FromDate", obj.FromDate));
            if (obj.ToDate != DateTime.MinValue) parameters.Add(new Parameter("@ToDate", obj.ToDate));
            if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.DieId != Guid.Empty) parameters.Add(new Parameter("@DieId", obj.DieId));
            if (obj.DieName != null && obj.DieName != "") parameters.Add(new Parameter("@DieName", obj.DieName));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.MachineId != Guid.Empty) parameters.Add(new Parameter("@MachineId", obj.MachineId));
            if (obj.CustomerNameId != Guid.Empty) parameters.Add(new Parameter("@CustomerNameId", obj.CustomerNameId));
            if (obj.CoreBoxID != Guid.Empty) parameters.Add(new Parameter("@CoreBoxID", obj.CoreBoxID));
            if (obj.CoreMasterID != Guid.Empty) parameters.Add(new Parameter("@CoreMasterID", obj.CoreMasterID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@UsedForProduction", obj.UsedForProduction));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));           
            // A ReturnValue-direction parameter captures the procedure's RETURN result, which
            // GetResultFromReturnParameter reads as the count instead of reading a result set.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Core_Register", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetCoreDetailForDownload(CoreRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.CastingName != null && obj.CastingName != "") parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.DieId != Guid.Empty) parameters.Add(new Parameter("@DieId", obj.DieId));
            if (obj.DieName != null && obj.DieName != "") parameters.Add(new Parameter("@DieName", obj.DieName));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.MachineId != Guid.Empty) parameters.Add(new Parameter("@MachineId", obj.MachineId));
            if (obj.CustomerNameId != Guid.Empty) parameters.Add(new Parameter("@CustomerNameId", obj.CustomerNameId));
            if (obj.FromDate != DateTime.MinValue) parameters.Add(new Parameter("@FromDate", obj.FromDate));
            if (obj.ToDate != DateTime.MinValue) parameters.Add(new Parameter("@ToDate", obj.ToDate));
            if (obj.CoreBoxID != Guid.Empty) parameters.Add(new Parameter("@CoreBoxID", obj.CoreBoxID));
            if (obj.CoreMasterID != Guid.Empty) parameters.Add(new Parameter("@CoreMasterID", obj.CoreMasterID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@UsedForProduction", obj.UsedForProduction));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Core_Register", parameters);
        }

        public DataTable GetImage(CoreRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@CoreMasterID", (object)obj.CoreMasterID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CoreMaster", parameters);
        }
        /// <summary>
        /// Returns core box names for code 4, limited only by production flag, entity and plant;
        /// none of the request's other filters are used.
        /// </summary>
        public async Task<DataTable> GetCoreBoxName(CoreRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@UsedForProduction", (object)obj.UsedForProduction));
            parameters.Add(new Parameter("@EntityId", (object)obj.EntityId));
            // Only an exact empty string is replaced by -1; a null PlantIdString is not equal to
            // string.Empty and is passed through unchanged.
            if (obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Register", parameters);
        }
        /// <summary>
        /// Same as GetCoreBoxName but with code 5, which returns core names instead of core box
        /// names.
        /// </summary>
        public async Task<DataTable> GetCoreName(CoreRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@UsedForProduction", (object)obj.UsedForProduction));
            parameters.Add(new Parameter("@EntityId", (object)obj.EntityId));
            // The plant fallback follows the same rule as in GetCoreBoxName: an empty string
            // becomes -1, and any other value, null included, is sent as it is.
            if (obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Register", parameters);
        }
    }
}
