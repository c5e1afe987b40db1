/*
 * Forwards de-assembly reads and writes to a DeAssembleRepository. Reads cover rejection and item
 * data, item rates and stock, numbers, register rows with their count and download, item info,
 * edit data and the edit log. Writes are insert, update and delete. Every method awaits one
 * repository call with the given request context and returns its result unchanged. Nothing here
 * opens a transaction, retries or combines calls. A multi-step change, such as reading data for
 * edit and then updating, is sequenced by the caller. The repository field is assigned once by the
 * internal constructor and read by all methods.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class DeAssembleDataProvider : BaseDataProvider
    {
        private DeAssembleRepository _deAssembleRepository;
        /// <summary>
        /// No null check, so a null repository fails at the first method call, not at construction.
        /// </summary>
        internal DeAssembleDataProvider(DeAssembleRepository deAssembleRepository)
        {
            _deAssembleRepository = deAssembleRepository;
        }

        public async Task<DataTable> GetRejectionDataForDeAssemble(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetRejectionDataForDeAssemble(obj);
        }

        public async Task<DataTable> GetItemDataForDeAssemble(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetItemDataForDeAssemble(obj);
        }

        /// <summary>
        /// A single repository call; the returned int is passed on without interpretation, and a
        /// failure surfaces as the awaited exception.
        /// </summary>
        public async Task<int> InsertDeAssemble(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.InsertDeAssemble(obj);
        }

        public async Task<DataTable> GetItemRate(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetItemRate(obj);
        }

        public async Task<DataTable> GetDeAssembleNo(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetDeAssembleNo(obj);
        }

        /// <summary>
        /// Returns a page of register rows; GetDeAssembleRegisterTotalRecords and
        /// GetDeAssembleDownload take the same context type for the count and the download.
        /// </summary>
        public async Task<DataTable> GetDeAssembleRegisterData(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetDeAssembleRegisterData(obj);
        }

        public async Task<int> GetDeAssembleRegisterTotalRecords(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetDeAssembleRegisterTotalRecords(obj);
        }

        public async Task<DataTable> GetDeAssembleDownload(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetDeAssembleDownload(obj);
        }

        public async Task<DataTable> GetDeAssembleItemInfo(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetDeAssembleItemInfo(obj);
        }

        public async Task<DataTable> GetDeAssembleDataForEdit(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetDeAssembleDataForEdit(obj);
        }

        /// <summary>
        /// Same shape as InsertDeAssemble: one call, int returned as is, no transaction at this
        /// layer.
        /// </summary>
        public async Task<int> UpdateDeAssemble(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.UpdateDeAssemble(obj);
        }
        /// <summary>
        /// Also a single call; the int is the repository's value, not checked here.
        /// </summary>
        public async Task<int> DeleteDeAssemble(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.DeleteDeAssemble(obj);
        }

        public async Task<DataTable> EditLogDeAssemble(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.EditLogDeAssemble(obj);
        }

        public async Task<DataTable> GetItemStockForBatchwiseOff(DeAssembleRequestContext obj)
        {
            return await _deAssembleRepository.GetItemStockForBatchwiseOff(obj);
        }
    }
}
