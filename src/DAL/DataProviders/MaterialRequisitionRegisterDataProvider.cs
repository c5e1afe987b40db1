/*
 * Serves the material requisition register through a MaterialRequisitionRegisterRepository. It
 * covers indent rows with their count and download, indent code and required-by lookups, and
 * short-closing an indent. Every method is an async pass-through of one request context. The only
 * write, ShortCloseIndent, is a single repository call with no transaction at this layer.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MaterialRequisitionRegisterDataProvider : BaseDataProvider
    {
        private MaterialRequisitionRegisterRepository _materialRequisitionRegisterRepository;
        /// <summary>
        /// Internal constructor; the repository is stored without a null check.
        /// </summary>
        internal MaterialRequisitionRegisterDataProvider(MaterialRequisitionRegisterRepository materialRequisitionRegisterRepository)
        {
            _materialRequisitionRegisterRepository = materialRequisitionRegisterRepository;
        }

        /// <summary>
        /// Rows only; GetTotalRecords and GetIndentDataForDownload take the same context type for
        /// the count and the download.
        /// </summary>
        public async Task<DataTable> GetIndentData(MaterialRequisitionRegisterRequestContext obj)
        {
            return await _materialRequisitionRegisterRepository.GetIndentData(obj);
        }

        public async Task<int> GetTotalRecords(MaterialRequisitionRegisterRequestContext obj)
        {
            return await _materialRequisitionRegisterRepository.GetTotalRecords(obj);
        }
        public async Task<DataTable> GetIndentDataForDownload(MaterialRequisitionRegisterRequestContext obj)
        {
            return await _materialRequisitionRegisterRepository.GetIndentDataForDownload(obj);
        }
        public async Task<DataTable> GetIndentCode(MaterialRequisitionRegisterRequestContext obj)
        {
            return await _materialRequisitionRegisterRepository.GetIndentCode(obj);
        }
        public async Task<DataTable> GetRequiredBy(MaterialRequisitionRegisterRequestContext obj)
        {
            return await _materialRequisitionRegisterRepository.GetRequiredBy(obj);
        }
        /// <summary>
        /// Returns the repository's int as is; this layer does not interpret it.
        /// </summary>
        public async Task<int> ShortCloseIndent(MaterialRequisitionRegisterRequestContext obj)
        {
            return await _materialRequisitionRegisterRepository.ShortCloseIndent(obj);
        }
    }
}
