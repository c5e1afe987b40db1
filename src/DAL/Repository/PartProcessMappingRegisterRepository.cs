/*
 * Builds parameter lists for casting-to-process mapping queries and runs them as stored procedures
 * through the DbContext inherited from BaseRepository, returning raw DataTables or an integer
 * count. Three methods call Part_Process_Mapping_Register with @Parameter values 1, 2 and 3 to get
 * a page of rows, a total and an unpaged download set. All three share the CastingId, EntityId and
 * PlantIdString filters, so a caller can pair a page with its total. The other methods call
 * FetchCastingProcessMappingDetail, Casting_Master and Order_Master. No state is kept beyond the
 * context.
 */
namespace DAL
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;
    using DAL.Models;
    using DAL.Models.Request;
    #endregion

    /// <summary>
    ///  Class for Part process mapping register Repository
    /// </summary>
    internal class PartProcessMappingRegisterRepository : BaseRepository
    {
        public PartProcessMappingRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable GetCastingProcessMasterDetail(PartProcessMappingRegisterRequestContext obj)
        {
            List<Parameter> parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 1));
            parameter.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameter.Add(new Parameter("@PageSize", obj.PageSize));
            parameter.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.CastingId != Guid.Empty) parameter.Add(new Parameter("@CastingId", obj.CastingId));
            parameter.Add(new Parameter("@EntityId", obj.EntityId));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            DataTable dataTable = dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Part_Process_Mapping_Register", parameter);
            return dataTable;
        }

        /// <summary>
        /// Nothing is awaited, so the whole call runs synchronously and the Task is already
        /// complete when it is returned. Only the filters are sent here, without paging values.
        /// </summary>
        public async Task<int> GetTotalCastingProcessMappingRecords(PartProcessMappingRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            if (obj.CastingId != Guid.Empty) paremeters.Add(new Parameter("@CastingId", obj.CastingId));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            // The ReturnValue direction lets the procedure's RETURN integer be read back, and
            // GetResultFromReturnParameter returns that integer as the count.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Part_Process_Mapping_Register", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Calls a different procedure from the register methods. ProcessId is always sent, even
        /// when it is Guid.Empty, while CastingId is dropped when empty.
        /// </summary>
        public DataTable GetCastingProcessTransactionDetail(PartProcessMappingRegisterRequestContext obj)
        {
            List<Parameter> parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 2));
            if (obj.CastingId != Guid.Empty) parameter.Add(new Parameter("@CastingId", obj.CastingId));
            parameter.Add(new Parameter("@ProcessId", obj.ProcessId));
            return dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "FetchCastingProcessMappingDetail", parameter);

        }

        /// <summary>
        /// Sends the same filters as the paged query but no PageNumber, PageSize or InitialLoad, so
        /// this call does not pass any page bounds.
        /// </summary>
        public DataTable GetCastingProcessDetailForDownload(PartProcessMappingRegisterRequestContext obj)
        {
            List<Parameter> parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 3));
            if (obj.CastingId != Guid.Empty) parameter.Add(new Parameter("@CastingId", obj.CastingId));
            parameter.Add(new Parameter("@EntityId", obj.EntityId));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Part_Process_Mapping_Register", parameter);
        }

        public DataTable GetCastingNameAllDetailsByCode(PartProcessMappingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 82));
            // CastingName is added only when it is neither null nor the empty string.
            if (obj.CastingName != null && obj.CastingName != string.Empty) parameters.Add(new Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);

        }

        public DataTable GetCastingFromCastingMaster(PartProcessMappingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            // Unlike the other methods, CastingId and CastingName are always sent here, including
            // Guid.Empty. The entity goes as @EntityID.
            parameters.Add(new Parameter("@CastingId", obj.CastingId));
            parameters.Add(new Parameter("@CastingName", obj.CastingName));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);

        }
    }
}
