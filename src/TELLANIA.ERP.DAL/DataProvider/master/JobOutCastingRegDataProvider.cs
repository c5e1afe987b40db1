/*
 * Wraps JobOutCastingRegRepository with three async pass-throughs for configuration settings,
 * EwayData and the edit log, each taking the same request context type and returning the
 * repository's result unchanged.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class JobOutCastingRegDataProvider : BaseDataProvider
    {
        private JobOutCastingRegRepository _jobOutCastingRegRepository;

        internal JobOutCastingRegDataProvider(JobOutCastingRegRepository jobOutCastingRegRepository)
        {
            _jobOutCastingRegRepository = jobOutCastingRegRepository;
        }

        public async Task<DataTable> AllConfigarationSettings(JobOutCastingRRequestContext obj)
        {
            return await _jobOutCastingRegRepository.AllConfigarationSettings(obj);
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers pick the tables they need from it.
        /// Like its siblings here, it awaits without ConfigureAwait(false).
        /// </summary>
        public async Task<DataSet> EwayData(JobOutCastingRRequestContext obj)
        {
            return await _jobOutCastingRegRepository.EwayData(obj);
        }

        public async Task<DataTable> GetEditlogJobOut(JobOutCastingRRequestContext obj)
        {
            return await _jobOutCastingRegRepository.GetEditlogJobOut(obj);
        }
    }
}
