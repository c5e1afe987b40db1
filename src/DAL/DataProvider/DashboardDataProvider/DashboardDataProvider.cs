/*
 * Forwards two dashboard queries, a plant-wise user check and a rejection-by-reason breakdown,
 * synchronously to one DashboardRepository and returns its DataTable.
 */
using System.Data;
using DAL.Repositories;

namespace DAL
{
    /// <summary>
    /// Dashboard data provider class
    /// </summary>
    public sealed class DashboardDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Written with the full DAL.Repositories name, which is the same type the constructor
        /// parameter names through the using directive.
        /// </summary>
        private DAL.Repositories.DashboardRepository dashboardRepository;
        internal DashboardDataProvider(DashboardRepository dashboardRepository)
        {
            this.dashboardRepository = dashboardRepository;
        }

        public DataTable IsPOPlantWiseUser(long entityID)
        {
            return dashboardRepository.IsPOPlantWiseUser(entityID);
        }

        /// <summary>
        /// All fifteen filters pass through in order. The int IsPOPlantWiseUser argument comes from
        /// the caller and is not computed here from the IsPOPlantWiseUser method.
        /// </summary>
        public DataTable GetRejectionByReason(System.Guid CastingID, System.Guid CustomerId, int MetalID, string CastingName, int OperatorID, string Furnace, string Shift, bool IsProductionDate, System.DateTime ProductionDateFrom, System.DateTime ProductionDateTo, string MetalType, System.Guid ComponentId, int EntityId, string PlantIdString, int IsPOPlantWiseUser)
        {
            return dashboardRepository.GetRejectionByReason(CastingID, CustomerId, MetalID, CastingName, OperatorID, Furnace, Shift, IsProductionDate, ProductionDateFrom, ProductionDateTo, MetalType, ComponentId, EntityId, PlantIdString, IsPOPlantWiseUser);
        }


    }
}
