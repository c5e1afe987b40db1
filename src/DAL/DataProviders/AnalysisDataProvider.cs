/*
 * Exposes the costing-report query by handing the request context straight to the analysis
 * repository and returning the DataSet it produces, with no processing in between.
 */
using DAL.Models;
using DAL.Models.Request;
using System.Data;
using DAL.Models.Response;
using DAL.Repositories;

namespace DAL
{
    public class AnalysisDataProvider : BaseDataProvider
    {
        private AnalysisRepository analysisRepository;

        internal AnalysisDataProvider(AnalysisRepository analysisRepository)
        {
            this.analysisRepository = analysisRepository;
        }
        public DataSet CostingReportOptimise(CostingReportOptimiseRequestContext obj)
        {
            return analysisRepository.CostingReportOptimise(obj);
        }

    }
}
