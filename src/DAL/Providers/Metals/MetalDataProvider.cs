/*
 * Serves metal, grade, chemical and mechanical element data and process-route lookups by
 * delegating to a MetalRepository held from construction. Each method forwards its parameters,
 * including any defaults it fills in, to the repository member of the same name in the same order.
 * It returns the DataTable or task result without change. The class keeps no state apart from that
 * repository, so calls are independent of each other and need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MetalDataProvider : BaseDataProvider
    {
        private MetalRepository metalRepository;
        internal MetalDataProvider(MetalRepository metalRepository)
        {
            this.metalRepository = metalRepository;
        }

        public DataTable GetMetalName(int entityId)
        {
            return metalRepository.GetMetalName(entityId);
        }
        /// <summary>
        /// When assemblyNotFetch is omitted, the repository receives 0.
        /// </summary>
        public DataTable GetMetalType(int entityId,int assemblyNotFetch = 0)
        {
            return metalRepository.GetMetalType(entityId, assemblyNotFetch);
        }

        /// <summary>
        /// block defaults to 0 and is forwarded unchanged alongside the other three arguments.
        /// </summary>
        public DataTable GetMetalNameOfCasting(Guid castingId, int metalId, bool withoutProductionGrade, int block = 0)
        {
            return metalRepository.GetMetalNameOfCasting(castingId, metalId, withoutProductionGrade, block);
        }

        public DataTable GetMetalNameFromCastingName(string castingName)
        {
            return metalRepository.GetMetalNameFromCastingName(castingName);
        }

        public DataTable GetChemicalElementDetails()
        {
            return metalRepository.GetChemicalElementDetails();
        }
        public DataTable GetMechanicalElementDetails()
        {
            return metalRepository.GetMechanicalElementDetails();
        }
        public DataTable GetTotalElementOfChemical()
        {
            return metalRepository.GetTotalElementOfChemical();
        }

        public DataTable GetMicroStructureElementDetails()
        {
            return metalRepository.GetMicroStructureElementDetails();
        }

        /// <summary>
        /// Omitting batchId sends 0 to the repository.
        /// </summary>
        public DataTable GetMetalWiseCharge(long metalId, int entityId, int batchId = 0)
        {
            return metalRepository.GetMetalWiseCharge(metalId, entityId, batchId);
        }

        /// <summary>
        /// The five trailing switches (pst, qc, isDisplayAllprocess, lockRouteCardProcess, owp) are
        /// ints here. The async variant below takes them as bools and also needs plantId and
        /// entityId, so the two cannot be swapped call for call.
        /// </summary>
        public DataTable GetMetalWisePrevProcess(Guid castingId, long metalId,
         long userId, long menuId, int pst, int qc, 
         int isDisplayAllprocess, int lockRouteCardProcess, int owp, Guid processId)
        {
            return metalRepository.GetMetalWisePrevProcess(castingId, metalId, userId, menuId, pst, qc, isDisplayAllprocess, lockRouteCardProcess, owp, processId);
        }

        /// <summary>
        /// ConfigureAwait(false) lets the continuation run without returning to the caller's
        /// synchronization context. Rows come back mapped to the class type T chosen by the caller.
        /// </summary>
        public async Task<IEnumerable<T>> GetMetalWisePrevProcessAsync<T>(Guid castingId, long metalId, long userId, long menuId, bool pst, bool qc, bool isDisplayAllprocess, bool lockRouteCardProcess, bool owp, Guid processId, int plantId, int entityId) where T : class
        {
            return await metalRepository.GetMetalWisePrevProcessAsync<T>(castingId, metalId, userId, menuId, pst, qc, isDisplayAllprocess, lockRouteCardProcess, owp, processId, plantId, entityId).ConfigureAwait(false);
        }

        public DataTable GetMetalWiseWeight(Guid castingId, long menuId, long metalId, Guid processId)
        {
            return metalRepository.GetMetalWiseWeight(castingId, menuId, metalId, processId);
        }
        public DataTable GetMetalWisePrevProcessOnly(Guid castingId, long metalId, long menuId, Guid processId, int pst)
        {
            return metalRepository.GetMetalWisePrevProcessOnly(castingId, metalId, menuId, processId, pst);
        }

        public DataTable FetchProdPrevMainProcess(Guid castingId, long metalId, long menuId, Guid processId)
        {
            return metalRepository.FetchProdPrevMainProcess(castingId, metalId, menuId, processId);

        }

        public DataTable GetMetalGradeFromMetalId(long metalId, long entityId)
        {
            return metalRepository.GetMetalGradeFromMetalId(metalId, entityId);
        }

        /// <summary>
        /// IsItemAnalysis defaults to false when not given.
        /// </summary>
        public DataTable FetchGradeDetails(Guid castingId, string castingName, long entityId, bool IsItemAnalysis = false)
        {
            return metalRepository.FetchGradeDetails(castingId, castingName, entityId, IsItemAnalysis);
        }

        public DataTable FetchMetalNameFromProduction(long entityId)
        {
            return metalRepository.FetchMetalNameFromProduction(entityId);
        }

        /// <summary>
        /// Only entityId and assemblyNotFetch are required. The defaults plantId 0, PlantIdString
        /// null, metalName null and viewBlock 0 are forwarded as they stand, so the repository
        /// decides what those defaults mean.
        /// </summary>
        public DataTable FetchAllMetal(long entityId, int assemblyNotFetch, long plantId = 0, string PlantIdString = null, string metalName = null,int viewBlock = 0)
        {
            return metalRepository.FetchAllMetal(entityId, assemblyNotFetch, plantId, PlantIdString, metalName, viewBlock);
        }
        public DataTable GetMetalIDReport(int batchID)
        {
            return metalRepository.GetMetalIDReport(batchID);
        }
        public DataTable GetDefaultMeltTemp(int entityId)
        {
            return metalRepository.GetDefaultMeltTemp(entityId);
        }
    }
}
