/*
 * Forwards charge-entry queries to ChargeRepository, two synchronously as DataTables and one
 * asynchronously as a typed sequence.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class ChargeDataProvider : BaseDataProvider
    {
        ChargeRepository chargeRepository;
        internal ChargeDataProvider(ChargeRepository chargeRepository)
        {
            this.chargeRepository = chargeRepository;
        }
        public DataTable GetChargeEntryDetails(int initialLoad, long metalId, string chargeName, int plantId,int cm)
        {
            return chargeRepository.GetChargeEntryDetails(initialLoad, metalId, chargeName, plantId,cm);
        }
        /// <summary>
        /// Same as the call above, plus planMasterId placed between chargeName and plantId.
        /// </summary>
        public DataTable GetPlanWiseChargeEntryDetails(int initialLoad, long metalId, string chargeName,int planMasterId, int plantId, int cm)
        {
            return chargeRepository.GetPlanWiseChargeEntryDetails(initialLoad, metalId, chargeName, planMasterId, plantId, cm);
        }
        /// <summary>
        /// Generic over any reference type T chosen by the caller and passed on to the repository;
        /// only this variant takes entityId, and BatchId defaults to 0 when omitted.
        /// </summary>
        public async Task<IEnumerable<T>> GetPlanWiseChargeEntryDetailsAsync<T>(int initialLoad, long metalId, string chargeName, int planMasterId, int plantId, int cm,int entityId,long BatchId=0) where T : class
        {
            return await chargeRepository.GetPlanWiseChargeEntryDetailsAsync<T>(initialLoad, metalId, chargeName, planMasterId, plantId, cm, entityId,BatchId).ConfigureAwait(false);
        }
    }
}
