/*
 * Forwards purchase indent register calls to one repository: combo lists, the indent grid and its
 * count, download data, and three lookups by indent id. Each method awaits the repository method
 * with the same name and returns the result unchanged. Every method takes the same request type.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class PurchaseIndentRegisterDataProvider : BaseDataProvider
    {
        private PurchaseIndentRegisterRepository _PurchaseIndentRegisterRepository;

        /// <summary>
        /// The repository is stored without a null check, so a null argument only fails at the
        /// first method call.
        /// </summary>
        internal PurchaseIndentRegisterDataProvider(PurchaseIndentRegisterRepository purchaseIndentRegisterRepository)
        {
            _PurchaseIndentRegisterRepository = purchaseIndentRegisterRepository;
        }
        public async Task<DataTable> IndentRegisterComboFill(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.IndentRegisterComboFill(obj);
        }
        public async Task<DataTable> GetIndentData(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.GetIndentData(obj);
        }
        /// <summary>
        /// Returns the repository's int unchanged; each call runs the count again, with nothing
        /// cached.
        /// </summary>
        public async Task<int> GetTotalRecords(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.GetTotalRecords(obj);
        }
        public async Task<DataTable> GetIndentDataForDownload(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.GetIndentDataForDownload(obj);
        }
        
        /// <summary>
        /// The three by-id methods read no id themselves, so the id must already be set on the
        /// request. GetIndentByIndentId and GetIndentTransByIndentId are two independent repository
        /// calls, with nothing tying them together here.
        /// </summary>
        public async Task<DataTable> GetIndentByIndentId(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.GetIndentByIndentId(obj);
        }
        public async Task<DataTable> GetIndentTransByIndentId(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.GetIndentTransByIndentId(obj);
        }
        public async Task<DataTable> GetIndentDataById(PurchaseIndentRegisterRequestContext obj)
        {
            return await _PurchaseIndentRegisterRepository.GetIndentDataById(obj);
        }
    }
}
