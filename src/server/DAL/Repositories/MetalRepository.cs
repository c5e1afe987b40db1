/*
 * Groups read-only lookups for metals, grades, elements and casting processes, each a single
 * stored procedure call through the inherited dbContext. Several procedures are shared:
 * Casting_Master, SP_ElementMaster and App_ManageCastingDetail each serve more than one method.
 * Those calls are told apart by the number sent as @Parameter or @P_Parameter, together with the
 * other named values. Every method but GetMetalWisePrevProcessAsync returns a DataTable from
 * GetTabularResult; that one returns IEnumerable<T> from GetAllAsync. Some methods leave optional
 * inputs out of the call when they hold an empty value, so the procedure receives fewer
 * parameters. Nothing is cached, so every call reaches the database.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    class MetalRepository : BaseRepository
    {
        public MetalRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetMetalName(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "FetchMetalName", parameters);
        }

        public DataTable GetMetalType(int entityId, int assemblyNotFetch)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 56));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@AssemblyNotFetch", assemblyNotFetch));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// All five values are always sent, including a Guid.Empty castingId, unlike the methods
        /// further down that drop empty ids.
        /// </summary>
        public DataTable GetMetalNameOfCasting(Guid castingId, int metalId, bool withoutProductionGrade, int block)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 33));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@WithoutProductionGrade", withoutProductionGrade));
            parameters.Add(new Parameter("@Block", block));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        public DataTable GetMetalNameFromCastingName(string castingName)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 65));
            parameters.Add(new Parameter("@CastingName", castingName));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// The three SP_ElementMaster lookups send nothing but the selector: 3 here, 4 for
        /// mechanical and 6 for micro-structure.
        /// </summary>
        public DataTable GetChemicalElementDetails()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "SP_ElementMaster", parameters);
        }

        public DataTable GetMechanicalElementDetails()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "SP_ElementMaster", parameters);
        }
        public DataTable GetTotalElementOfChemical()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 38));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "TestCertficate", parameters);
        }

        public DataTable GetMicroStructureElementDetails()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "SP_ElementMaster", parameters);
        }

        public DataTable GetMetalWiseCharge(long metalId, int entityId, int batchId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@batchid", batchId));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "Charge", parameters);
        }

        public DataTable GetMetalWisePrevProcess(Guid castingId, long metalId, long userId, long menuId,
          int pst, int qc, int isDisplayAllprocess, int lockRouteCardProcess, int owp, Guid processId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 3));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_UserID", userId));
            parameters.Add(new Parameter("@P_ProcessId", processId));
            parameters.Add(new Parameter("@PST", pst));
            parameters.Add(new Parameter("@QC", qc));
            parameters.Add(new Parameter("@IsDisplayAllprocess", isDisplayAllprocess));
            parameters.Add(new Parameter("@LockRouteCardProcess", lockRouteCardProcess));
            parameters.Add(new Parameter("@OWP", owp));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        public async System.Threading.Tasks.Task<IEnumerable<T>> GetMetalWisePrevProcessAsync<T>(Guid castingId, long metalId, long userId, long menuId,
          bool pst, bool qc, bool isDisplayAllprocess, bool lockRouteCardProcess, bool owp, Guid processId, int plantId, int entityId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 3));
            paremeters.Add(new Parameter("@P_CastingId", castingId));
            paremeters.Add(new Parameter("@P_MetalID", metalId));
            paremeters.Add(new Parameter("@P_UserID", userId));
            paremeters.Add(new Parameter("@P_ProcessId", processId));
            paremeters.Add(new Parameter("@PST", pst));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@IsDisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@LockRouteCardProcess", lockRouteCardProcess));
            paremeters.Add(new Parameter("@OWP", owp));
            paremeters.Add(new Parameter("@PlantId", plantId));
            paremeters.Add(new Parameter("@EntityID", entityId));

            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable GetMetalWiseWeight(Guid castingId, long menuId, long metalId, Guid processId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 5));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            // Each optional id is sent only when set: a menuId of 0 or a processId of Guid.Empty
            // leaves that parameter out. With menuId 0 and an empty process, the call carries only
            // three parameters.
            if (menuId != 0)
                parameters.Add(new Parameter("@P_MenuId", menuId));
            if (processId != Guid.Empty)
                parameters.Add(new Parameter("@P_ProcessID", processId));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        public DataTable GetMetalWisePrevProcessOnly(Guid castingId, long metalId, long menuId, Guid processId, int pst)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 17));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            // Convert.ToString of a long is never null or empty, so only menuId != 0 decides
            // whether @P_MenuId is sent.
            if (!String.IsNullOrEmpty(Convert.ToString(menuId)) && menuId != 0)
                parameters.Add(new Parameter("@P_MenuId", menuId));
            if (processId != Guid.Empty)
                parameters.Add(new Parameter("@P_ProcessID", processId));
            // @PST is always sent, after the optional ids.
            parameters.Add(new Parameter("@PST", pst));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        public DataTable FetchProdPrevMainProcess(Guid castingId, long metalId, long menuId, Guid processId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 18));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            if (!String.IsNullOrEmpty(Convert.ToString(menuId)) && menuId != 0)
                parameters.Add(new Parameter("@P_MenuId", menuId));
            if (processId != Guid.Empty)
                parameters.Add(new Parameter("@P_ProcessID", processId));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        public DataTable GetMetalGradeFromMetalId(long metalId, long entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 20));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        public DataTable FetchGradeDetails(Guid castingId, string castingName, long entityId, bool IsItemAnalysis)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 2));
            // castingId and castingName are each optional. An empty Guid drops @CastingId, and a
            // null or "" name drops @CastingName, so a call with both empty sends only @Parameter,
            // @EntityID and @IsItemAnalysis.
            if (castingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", castingId));
            }
            if (castingName != null && castingName != "")
                parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@IsItemAnalysis", IsItemAnalysis));
            return dbContext.GetTabularResult<DataTable>(
                CommandType.StoredProcedure, "CastingWise_GradeProprty", parameters);
        }

        public DataTable FetchMetalNameFromProduction(long entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(
                CommandType.StoredProcedure, "ProductionReport", parameters);
        }

        public DataTable FetchAllMetal(long entityId, int assemblyNotFetch, long plantId, string PlantIdString, string metalName, int viewBlock)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 18));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@AssemblyNotFetch", assemblyNotFetch));
            parameters.Add(new Parameter("@plantId", plantId));
            parameters.Add(new Parameter("@MetalName", metalName));
            parameters.Add(new Parameter("@ViewBlock", viewBlock));
            parameters.Add(new Parameter("@PlantIdString", PlantIdString));
            return dbContext.GetTabularResult<DataTable>(
                CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        public DataTable GetMetalIDReport(int batchID)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 68));
            parameters.Add(new Parameter("@batchid", batchID));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "Reports", parameters);
        }

        public DataTable GetDefaultMeltTemp(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@Parameter", 37));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "ConfigurationSetting", parameters);
        }
    }
}
