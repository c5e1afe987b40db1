/*
 * Forwards job-return-for-other register lookups to JobReturnForOtherRegRepository, sending the
 * same request context type to each and awaiting on the captured context.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class JobReturnForOtherRegDataProvider : BaseDataProvider
    {
        private JobReturnForOtherRegRepository _JobReturnForOtherRegRepository;

        internal JobReturnForOtherRegDataProvider(JobReturnForOtherRegRepository jobReturnForOtherRegRepository)
        {
            _JobReturnForOtherRegRepository = jobReturnForOtherRegRepository;
        }

        /// <summary>
        /// Company detail comes back as a DataSet, while the GetCustomerFlag lookup returns a
        /// single DataTable. Neither result is inspected here.
        /// </summary>
        public async Task<DataSet> GetCompanyDetail(JobReturnForOtherRRequestContext obj)
        {
            return await _JobReturnForOtherRegRepository.GetCompanyDetail(obj);
        }

        public async Task<DataTable> GetCustomerFlag(JobReturnForOtherRRequestContext obj)
        {
            return await _JobReturnForOtherRegRepository.GetCustomerFlag(obj);
        }
    }
}
