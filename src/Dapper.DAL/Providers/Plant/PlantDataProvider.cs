/*
 * Supplies plant access, planning and melt plan data by forwarding each call to a PlantRepository,
 * in both DataTable and generic async forms. Each method passes its arguments through unchanged
 * and returns the repository's result as is.
 */
using System;

using System.Threading.Tasks;
using CommonUtilities;
using System.Data;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// This class provides the functionalities related to data pertaining to plants
    /// </summary>
    public sealed class PlantDataProvider : BaseDataProvider
    {
        private PlantRepository plantRepository;
        internal PlantDataProvider(PlantRepository plantRepository)
        {
            this.plantRepository = plantRepository;
        }

        /// <summary>
        /// Maps to the repository's IsPlantWiseUser, and callers get its int unchanged.
        /// </summary>
        public int IsPlantwiseuser(string plantId, int entityId)
        {
            return plantRepository.IsPlantWiseUser(plantId, entityId);
        }

        public DataTable GetUserWisePlants(int userId, int entityId, string plantId)
        {
           return plantRepository.GetUserWisePlants(userId, entityId, plantId);
        }

        public DataTable GetPlanningDetail(string planMasterId)
        {
            return plantRepository.GetPlanningDetail(planMasterId);
        }

        /// <summary>
        /// Unlike GetMeltPlanNoAsync, this returns a single T rather than a sequence, and it awaits
        /// with ConfigureAwait(false).
        /// </summary>
        public async Task<T> GetPlanningDetailAsync<T>(string planMasterId) where T : class
        {
            return await plantRepository.GetPlanningDetailAsync<T>(planMasterId).ConfigureAwait(false);
        }

        /// <summary>
        /// planDate arrives as a string and reaches the repository unparsed.
        /// </summary>
        public DataTable GetMeltPlanNo(string planDate, string plantId)
        {
            return plantRepository.GetMeltPlanNo(planDate, plantId);
        }
        public async Task<IEnumerable<T>> GetMeltPlanNoAsync<T>(string planDate, string plantId) where T : class
        {
            return await plantRepository.GetMeltPlanNoAsync<T>(planDate, plantId).ConfigureAwait(false);
        }

        public DataTable GetAllPlantData(string plantId)
        {
            return plantRepository.GetAllPlantData(plantId);
        }
    }
}
