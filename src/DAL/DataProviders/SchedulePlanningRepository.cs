/*
 * Wraps the stored procedure ManageSchedulingPlanning for two async jobs: saving a casting's
 * scheduling configuration and reading route-card rows. Both build a Parameter list and hand it to
 * the inherited dbContext.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class SchedulePlanningRepository : BaseRepository
    {
        public SchedulePlanningRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// All ten inputs are sent unconditionally, so Guid.Empty and 0 reach the procedure as
        /// values. The scheduling detail travels as one XML string.
        /// </summary>
        public async Task<int> InsertCastingSchedulingConfig(Guid CastingId, long MetalId, long BatchQty, long EntityId, long LoggedInUserId, string CastingSchedulingXml, long CastingSchedulingMstId, bool IsFromMonthPlanView, Guid MoldLineId, Guid PatternId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CastingId", CastingId));
            parameters.Add(new Parameter("@MetalId", MetalId));
            parameters.Add(new Parameter("@BatchQty", BatchQty));
            parameters.Add(new Parameter("@EntityId", EntityId));
            parameters.Add(new Parameter("@LoggedInUserId", LoggedInUserId));
            parameters.Add(new Parameter("@CastingSchedulingXml", CastingSchedulingXml));
            parameters.Add(new Parameter("@CastingSchedulingMstId", CastingSchedulingMstId));
            parameters.Add(new Parameter("@IsFromMonthPlanView", IsFromMonthPlanView));
            parameters.Add(new Parameter("@MoldLineId", MoldLineId));
            parameters.Add(new Parameter("@PatternId", PatternId));
            // Carries the procedure's return code and has no input value. It must stay in the list
            // for the return-parameter call below.
            parameters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("ManageSchedulingPlanning", parameters, CommandType.StoredProcedure);
        }

        public async Task<IEnumerable<T>> FetchCastingRouteCardDetailsAsync<T>(Guid CastingId, long MetalId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CastingId", CastingId));
            parameters.Add(new Parameter("@MetalId", MetalId));
            return await dbContext.GetAllAsync<T>("ManageSchedulingPlanning", parameters, CommandType.StoredProcedure);
        }
    }
}
