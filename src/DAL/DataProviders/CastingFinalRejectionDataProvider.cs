/*
 * Passes casting final rejection queries, in-house rejection checks, inspection and customer
 * rejection reports, heat number lookups and plant and component lists straight to the
 * CastingFinalRejectionRepository given at construction. Every method is synchronous and returns
 * the repository's DataTable or int unchanged. The calling thread therefore waits for each query,
 * and any exception from the repository reaches the caller as thrown.
 */
using System.Data;
using DAL.Models;

namespace DAL
{
    public sealed class CastingFinalRejectionDataProvider : BaseDataProvider
    {
        private CastingFinalRejectionRepository castingFinalRejectionRepository;

        /// <summary>
        /// Internal, so only code inside this assembly can build the provider. The repository is
        /// stored without a null check, so a null one fails with a NullReferenceException at the
        /// first method call, not here.
        /// </summary>
        internal CastingFinalRejectionDataProvider(CastingFinalRejectionRepository castingFinalRejectionRepository)
        {
            this.castingFinalRejectionRepository = castingFinalRejectionRepository;
        }
        public DataTable GetCastingFinalRejectionData(CastingRequestContext castingRequestContext)
        {
            return castingFinalRejectionRepository.GetCastingFinalRejectionData(castingRequestContext);
        }

        /// <summary>
        /// The int is the repository's own value; this layer gives no meaning to zero or non-zero.
        /// </summary>
        public int CheckRejctionFromInhouse(int rejInwardId)
        {
            return castingFinalRejectionRepository.CheckRejctionFromInhouse(rejInwardId);
        }

        public int CheckOnHoldRejctionFromInhouse(int rejectionID)
        {
            return castingFinalRejectionRepository.CheckOnHoldRejctionFromInhouse(rejectionID);
        }
       
        public DataTable GetInspectionWithRejectionReport(CastingRequestContext castingRequestContext)
        {
            return castingFinalRejectionRepository.GetInspectionWithRejectionReport(castingRequestContext);
        }

        /// <summary>
        /// entityId and plantId reach the repository in the same order, with no validation here.
        /// </summary>
        public DataTable GetProductionHeatNo(int entityId, string plantId)
        {
            return castingFinalRejectionRepository.GetProductionHeatNo(entityId, plantId);
        }

        public DataTable GetCustomerRejectionReport(CastingRequestContext castingRequestContext)
        {
            return castingFinalRejectionRepository.GetCustomerRejectionReport(castingRequestContext);
        }

        public DataTable FetchComponent()
        {
            return castingFinalRejectionRepository.FetchComponent();
        }
        public DataTable FetchPlantData(int UserId, int EntityID, string PlantId)
        {
            return castingFinalRejectionRepository.FetchPlantData(UserId, EntityID, PlantId);
        }
    }
}
