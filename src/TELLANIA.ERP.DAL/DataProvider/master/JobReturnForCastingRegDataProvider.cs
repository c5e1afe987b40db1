/*
 * Holds a JobReturnForCastingRegRepository and exposes one async method. That method forwards the
 * request context, returns the edit-log DataTable the repository yields, and resumes on the
 * captured context.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class JobReturnForCastingRegDataProvider : BaseDataProvider
    {
        private JobReturnForCastingRegRepository _jobReturnForCastingRegRepository;

        internal JobReturnForCastingRegDataProvider(JobReturnForCastingRegRepository jobReturnForCastingRegRepository)
        {
            _jobReturnForCastingRegRepository = jobReturnForCastingRegRepository;
        }

        public async Task<DataTable> GeteditlogJobReturn(JobReturnForCastingRRequestContext obj)
        {
            return await _jobReturnForCastingRegRepository.GeteditlogJobReturn(obj);
        }
    }
}
