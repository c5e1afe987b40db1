/*
 * Wraps one repository for the material transfer issue register: lookup lists, the register grid
 * and its count, three reports and a single-issue fetch. Each method awaits the repository method
 * of the same name and returns its result untouched, so this layer adds no filtering or shaping of
 * its own. Most methods share one request type, item lookup takes its own item request type, and
 * the department list takes none.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    public class MaterialTransferIssueRegisterDataProvider : BaseDataProvider
    {
        private MaterialTransferIssueRegisterRepository _materialTransferIssueRegisterRepository;

        /// <summary>
        /// Internal constructor: only code in this assembly can create the provider. The repository
        /// is stored without a null check, so a null argument fails on the first method call.
        /// </summary>
        internal MaterialTransferIssueRegisterDataProvider(MaterialTransferIssueRegisterRepository materialTransferIssueRegisterRepository)
        {
            _materialTransferIssueRegisterRepository = materialTransferIssueRegisterRepository;

        }

        /// <summary>
        /// A repository exception is delivered through the returned Task rather than thrown from
        /// this call, because the call is awaited inside an async method. This holds even for an
        /// exception thrown synchronously.
        /// </summary>
        public async Task<DataTable> GetSeries(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetSeries(obj);
        }

        public async Task<DataTable> GetPurchaseItemGroupDetails(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetPurchaseItemGroupDetails(obj);
        }

        public async Task<DataTable> GetPurchaseItemCategoryDetails(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetPurchaseItemCategoryDetails(obj);
        }

        public async Task<DataTable> GetPurchaseItemTypeDetails(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetPurchaseItemTypeDetails(obj);
        }

        public async Task<DataTable> GetEmployeeRecord(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetEmployeeRecord(obj);
        }

        /// <summary>
        /// Takes ItemRequestContext rather than the register request used elsewhere, so callers
        /// must build a separate request object for item lookups.
        /// </summary>
        public async Task<DataTable> GetItemNameItemCodeDetails(ItemRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetItemNameItemCodeDetails(obj);
        }

        /// <summary>
        /// With no parameter, nothing from the caller can narrow this list; every call makes the
        /// same repository request.
        /// </summary>
        public async Task<DataTable> GetDepartment()
        {
            return await _materialTransferIssueRegisterRepository.GetDepartment();
        }

        public async Task<DataTable> GetMaterialIssueno(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetMaterialIssueno(obj);
        }

        public async Task<DataTable> GetAllRecord(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetAllRecord(obj);
        }

        /// <summary>
        /// Separate from GetAllRecord: nothing here ties the two calls together. A caller that
        /// wants rows and a total must make both calls, passing the same request to each.
        /// </summary>
        public async Task<int> GetTotalRecords(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetTotalRecords(obj);
        }

        /// <summary>
        /// This report and the two below each forward the whole request to their own repository
        /// method; they differ only in which repository call runs.
        /// </summary>
        public async Task<DataTable> MaterialIssueRegisterReport(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.MaterialIssueRegisterReport(obj);
        }

        public async Task<DataTable> GetHeatWiseBatchWIseIssueConsumption(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetHeatWiseBatchWIseIssueConsumption(obj);
        }

        public async Task<DataTable> DepartmentWiseMaterialIssueReport(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.DepartmentWiseMaterialIssueReport(obj);
        }

        /// <summary>
        /// This wrapper reads no id itself, so whatever identifies the issue must already be set on
        /// the request object before the call.
        /// </summary>
        public async Task<DataTable> GetMaterialIssueById(MaterialTransferIssueRegisterRequestContext obj)
        {
            return await _materialTransferIssueRegisterRepository.GetMaterialIssueById(obj);
        }
    }
}
