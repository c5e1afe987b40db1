/*
 * Exposes a single async lookup that hands the request context to JobLossCastingRegRepository and
 * returns its DataTable. The await has no ConfigureAwait(false), so the continuation resumes on
 * any captured context.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class JobLossCastingRegDataProvider : BaseDataProvider
    {
        private JobLossCastingRegRepository _JobLossCastingRegRepository;

        internal JobLossCastingRegDataProvider(JobLossCastingRegRepository jobLossCastingRegRepository)
        {
            _JobLossCastingRegRepository = jobLossCastingRegRepository;
        }

        public async Task<DataTable> GetJobWorkLossData(JobLossCastingRRequestContext obj)
        {
            return await _JobLossCastingRegRepository.GetJobWorkLossData(obj);
        }
    }
}
