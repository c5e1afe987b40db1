/*
 * Forwards casting schedule configuration saves and route-card fetches to the scheduling
 * repository, awaiting with ConfigureAwait(false) so continuations do not resume on a captured
 * context.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class SchedulePlanningDataProvider : BaseDataProvider
    {
        private SchedulePlanningRepository _schedulePlanningRepository;

        internal SchedulePlanningDataProvider(SchedulePlanningRepository schedulePlanningRepository)
        {
            _schedulePlanningRepository = schedulePlanningRepository;
        }
        /// <summary>
        /// The schedule arrives as an XML string, CastingSchedulingXml, and is passed on unparsed
        /// together with the ids and the IsFromMonthPlanView flag.
        /// </summary>
        public async Task<int> InsertCastingSchedulingConfig(Guid CastingId, long MetalId, long BatchQty, long EntityId, long LoggedInUserId , string CastingSchedulingXml, long CastingSchedulingMstId, bool IsFromMonthPlanView, Guid MoldLineId, Guid PatternId) 
        {
            return await _schedulePlanningRepository.InsertCastingSchedulingConfig(CastingId, MetalId, BatchQty, EntityId, LoggedInUserId, CastingSchedulingXml, CastingSchedulingMstId, IsFromMonthPlanView, MoldLineId, PatternId).ConfigureAwait(false);
        }

        /// <summary>
        /// The row type T is chosen by the caller and only has to be a reference type; the
        /// repository produces the sequence.
        /// </summary>
        public async Task<IEnumerable<T>> FetchCastingRouteCardDetailsAsync<T>(Guid CastingId, long MetalId) where T : class 
        {
            return await _schedulePlanningRepository.FetchCastingRouteCardDetailsAsync<T>(CastingId, MetalId).ConfigureAwait(false);
        }
    }
}
