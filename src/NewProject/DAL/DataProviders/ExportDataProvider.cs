using DAL.Repositories;
using System;
using System.Data;

namespace DAL
{
    /// <summary>
    /// Forwards to ExportRepository unchanged; any date or plant validation happens there.
    /// </summary>
    public class ExportDataProvider : BaseDataProvider
    {
        private ExportRepository exportRepository;

        internal ExportDataProvider(ExportRepository exportRepository) : base()
        {
            this.exportRepository = exportRepository;
        }

        /// <summary>
        /// To get Export Summary Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetExportSummary(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return exportRepository.GetExportSummary(startDate, endDate, entityId,plantId);
        }

        /// <summary>
        /// To get Export Configuration for generating excel report
        /// </summary>
        /// <returns></returns>
        public DataTable FetchExportConfigSetting()
        {
            // Takes no entity or plant argument, so nothing at this call scopes the returned
            // settings by either.
            return exportRepository.FetchExportConfigSetting();
        }
    }
}
