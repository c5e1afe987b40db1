/*
 * Serves melting dashboard data by passing a MeltingDashboardRequestContext to one
 * MeltingDashboardRepository and returning its result. The KPI call returns a DataSet and each
 * other call returns a DataTable. The methods share only the repository reference set in the
 * constructor and need no call order.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Represents the melting dashboard data provider class.
    /// </summary>
    public sealed class MeltingDashboardDataProvider : BaseDataProvider
    {
        private MeltingDashboardRepository MeltingDashboardRepository;
        /// <summary>
        /// Internal, so instances are created from within the assembly.
        /// </summary>
        internal MeltingDashboardDataProvider(MeltingDashboardRepository _MeltingDashboardRepository)
        {
            this.MeltingDashboardRepository = _MeltingDashboardRepository;
        }

        /// <summary>
        /// These awaits omit ConfigureAwait(false), so after the repository task completes, each
        /// method resumes on the caller's captured synchronization context, if there is one.
        /// </summary>
        public async Task<DataSet> GetKPIData(MeltingDashboardRequestContext obj)
        {
            // Returns a DataSet rather than a DataTable, so one request can carry several result
            // tables back.
            var result = await MeltingDashboardRepository.GetKPIData(obj);
            return result;
        }

        /// <summary>
        /// Exceptions from the repository task reach the caller unchanged through the await;
        /// nothing here catches or retries them.
        /// </summary>
        public async Task<DataTable> FirstTimeRightChemistry(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.FirstTimeRightChemistry(obj);
            return result;
        }

        public async Task<DataTable> FirstTimeRightHeatDetails(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.FirstTimeRightHeatDetails(obj);
            return result;
        }

        public async Task<DataTable> FirstTimeRightOKHeat(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.FirstTimeRightOKHeat(obj);
            return result;
        }

        public async Task<DataTable> FurnaceData(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.FurnaceData(obj);
            return result;
        }

        public async Task<DataTable> DayWiseMeltingSummary(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.DayWiseMeltingSummary(obj);
            return result;
        }

        public async Task<DataTable> HeatWiseDetails(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.HeatWiseDetails(obj);
            return result;
        }

        public async Task<DataTable> GetDayWisePowerConsuption(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.GetDayWisePowerConsuption(obj);
            return result;
        }

        public async Task<DataTable> BurnLossDetails(MeltingDashboardRequestContext obj)
        {
            var result = await MeltingDashboardRepository.BurnLossDetails(obj);
            return result;
        }
    }
}
