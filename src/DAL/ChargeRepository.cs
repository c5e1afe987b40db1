/*
 * Reads charge-entry data for a metal through one stored procedure, App_ManageCharge, and a
 * selector value sent as @P_Parameter picks the branch that runs. The plain lookup sends 1. The
 * plan-wise lookup and its async typed form send 2 and add plan, entity and batch filters. Each
 * method builds a fresh parameter list, hands it to the inherited dbContext and returns that
 * call's result, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;

namespace DAL
{

    internal class ChargeRepository: BaseRepository
    {
        #region Constructors
        public ChargeRepository(DbContext dbContext)
            : base(dbContext)
        {
        }
        #endregion
        /// <summary>
        /// The result is an untyped DataTable, so callers read columns by name from whatever
        /// App_ManageCharge returns for selector 1.
        /// </summary>
        public DataTable GetChargeEntryDetails(int initialLoad, long MetalId, string chargeName, int plantId, int cm)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));
            parameters.Add(new Parameter("@initialLoad", initialLoad));
            parameters.Add(new Parameter("@MetalID", MetalId));
            // @Type is fixed to "C" in every method here, so callers cannot choose another type
            // through this repository.
            parameters.Add(new Parameter("@Type", "C"));
            // A null chargeName leaves @chargename out of the list entirely, so the procedure gets
            // no such argument. An empty string is not null and is still sent.
            if (chargeName != null)
                parameters.Add(new Parameter("@chargename", chargeName));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@ConsumptionMethod", cm));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCharge", parameters);
        }

        public DataTable GetPlanWiseChargeEntryDetails(int initialLoad, long metalId, string chargeName, int planMasterId, int plantId, int cm)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 2));
            parameters.Add(new Parameter("@initialLoad", initialLoad));
            parameters.Add(new Parameter("@MetalID", metalId));
            parameters.Add(new Parameter("@Type", "C"));
            if (chargeName != null)
                parameters.Add(new Parameter("@chargename", chargeName));
            parameters.Add(new Parameter("@PlanMasterID", planMasterId));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@ConsumptionMethod", cm));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCharge", parameters);
        }

        public async Task<IEnumerable<T>> GetPlanWiseChargeEntryDetailsAsync<T>(int initialLoad, long metalId, string chargeName, int planMasterId, int plantId, int cm, int entityId, long BatchId) where T : class
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@P_Parameter", 2));
                parameters.Add(new Parameter("@initialLoad", initialLoad));
                parameters.Add(new Parameter("@MetalID", metalId));
                parameters.Add(new Parameter("@Type", "C"));
                if (chargeName != null)
                    parameters.Add(new Parameter("@chargename", chargeName));
                parameters.Add(new Parameter("@PlanMasterID", planMasterId));
                parameters.Add(new Parameter("@PlantId", plantId));
                parameters.Add(new Parameter("@ConsumptionMethod", cm));

                parameters.Add(new Parameter("@EntityId", entityId));
                parameters.Add(new Parameter("@BatchId", BatchId));
                // ConfigureAwait(false) lets the rest of the method resume without returning to
                // the caller's synchronization context.
                return await dbContext.GetAllAsync<T>("App_ManageCharge", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
