/*
 * Forwards material return register queries to one repository and returns each result unchanged:
 * item data, issue numbers, return details, a record count and download data. The details query
 * and the count share a request type, so one request object can be passed to both.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class MaterialReturnRegisterDataProvider : BaseDataProvider
    {
        private MaterialReturnRegisterRepository _materialReturnRegisterRepository;

        /// <summary>
        /// The repository is stored without a null check; a null argument only fails when a method
        /// first runs.
        /// </summary>
        internal MaterialReturnRegisterDataProvider(MaterialReturnRegisterRepository materialReturnRegisterRepository)
        {
            _materialReturnRegisterRepository = materialReturnRegisterRepository;
        }

        public async Task<DataTable> GetItemData(MaterialReturnRegisterRequestContext obj)
        {
            return await _materialReturnRegisterRepository.GetItemData(obj);
        }


        public async Task<DataTable> StoreReturnGetIssueNo(MaterialReturnRegisterRequestContext obj)
        {
            return await _materialReturnRegisterRepository.StoreReturnGetIssueNo(obj);
        }


        public async Task<DataTable> GetStoreReturnDetails(MaterialReturnRegisterRequestContext obj)
        {
            return await _materialReturnRegisterRepository.GetStoreReturnDetails(obj);

        }
        /// <summary>
        /// The count comes back as the repository's int, neither adjusted nor cached here. Each
        /// call invokes the repository method again.
        /// </summary>
        public async Task<int> GetTotalRecords(MaterialReturnRegisterRequestContext obj)
        {
            return await _materialReturnRegisterRepository.GetTotalRecords(obj);

        }

        public async Task<DataTable> GetStoreReturnDataForDownload(MaterialReturnRegisterRequestContext obj)
        {
            return await _materialReturnRegisterRepository.GetStoreReturnDataForDownload(obj);

        }
    }
}
