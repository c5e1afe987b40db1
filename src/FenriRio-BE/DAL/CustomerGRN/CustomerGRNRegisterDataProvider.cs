/*
 * Forwards customer GRN register requests to one repository and returns each result unchanged,
 * with no filtering, caching or validation of its own. The row, download, item-detail and count
 * calls all take the same CustomerGRNRegister object, so one instance can be passed to each.
 */
using System.Data;
using DAL.Models.Request;
using System.Threading.Tasks;
namespace DAL
{
    public class CustomerGRNRegisterDataProvider : BaseDataProvider
    {
        private CustomerGRNRegisterRepository _CustomerGRNRegisterRepository;

        /// <summary>
        /// Internal, so only code in this assembly can build the provider; a null repository is
        /// stored without a check and fails with a NullReferenceException at the first method call.
        /// </summary>
        internal CustomerGRNRegisterDataProvider(CustomerGRNRegisterRepository customerGRNRegisterRepository)
        {
            _CustomerGRNRegisterRepository = customerGRNRegisterRepository;
        }


        public async Task<DataTable> GetAllRecordCustomerGRN(CustomerGRNRegister obj)
        {
            return await _CustomerGRNRegisterRepository.GetAllRecordCustomerGRN(obj);
        }
        public async Task<int> GetTotalRecords(CustomerGRNRegister obj)
        {
            return await _CustomerGRNRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> DownloadCustomerGRN(CustomerGRNRegister obj)
        {
            return await _CustomerGRNRegisterRepository.DownloadCustomerGRN(obj);
        }
        public async Task<DataTable> ItemDetailCustomerGRN(CustomerGRNRegister obj)
        {
            return await _CustomerGRNRegisterRepository.ItemDetailCustomerGRN(obj);
        }
    }
}
