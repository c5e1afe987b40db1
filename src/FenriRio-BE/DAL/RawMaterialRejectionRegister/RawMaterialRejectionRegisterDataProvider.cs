/*
 * Forwards raw material rejection register calls to one repository: rejection code and item name
 * lookups, the record grid and its count, report rows and coat details. Each call is awaited and
 * its result returned unchanged. All six methods take the same request type.
 */
using System.Data;
using DAL.Models.Request;
using System.Threading.Tasks;

namespace DAL
{
    public class RawMaterialRejectionRegisterDataProvider : BaseDataProvider
    {
        private RawMaterialRejectionRegisterRepository _rawMaterialRejectionRegisterRepository;

        /// <summary>
        /// Internal, so only this assembly can create it; the repository is stored without a null
        /// check and a null argument fails at the first call.
        /// </summary>
        internal RawMaterialRejectionRegisterDataProvider(RawMaterialRejectionRegisterRepository rawMaterialRejectionRegisterRepository)
        {
            _rawMaterialRejectionRegisterRepository = rawMaterialRejectionRegisterRepository;
        }


        public async Task<DataTable> GetAllRejectionCode(RawMaterialRejectionRequestContext obj)
        {
            return await _rawMaterialRejectionRegisterRepository.GetAllRejectionCode(obj);
        }

        public async Task<DataTable> GetItemName(RawMaterialRejectionRequestContext obj)
        {
            return await _rawMaterialRejectionRegisterRepository.GetItemName(obj);
        }

        public async Task<DataTable> GetAllRecord(RawMaterialRejectionRequestContext obj)
        {
            return await _rawMaterialRejectionRegisterRepository.GetAllRecord(obj);
        }
        /// <summary>
        /// The count is a separate repository call from GetAllRecord; nothing here keeps the two in
        /// step.
        /// </summary>
        public async Task<int> GetTotalRecords(RawMaterialRejectionRequestContext obj)
        {
            return await _rawMaterialRejectionRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetAllReportRecord(RawMaterialRejectionRequestContext obj)
        {
            return await _rawMaterialRejectionRegisterRepository.GetAllReportRecord(obj);
        }

        /// <summary>
        /// Like the others, it forwards the whole request; this wrapper reads no field from it.
        /// </summary>
        public async Task<DataTable> GetCoatDetail(RawMaterialRejectionRequestContext obj)
        {
            return await _rawMaterialRejectionRegisterRepository.GetCoatDetail(obj);
        }


    }
}
