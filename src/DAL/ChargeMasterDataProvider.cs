/*
 * Exposes charge-master reads and writes by forwarding each call to the one ChargeMasterRepository
 * supplied at construction, and returns that repository's DataTable or int result unchanged. Every
 * method except FetchGradeForFilterAsync passes on the caller's ChargeMasterRequestContext. No
 * method keeps state beyond that repository reference, checks its input or reshapes its output, so
 * the repository decides which request properties matter and what each result means. Each await
 * uses ConfigureAwait(false), so the final return does not need to resume on the caller's
 * synchronization context.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class ChargeMasterDataProvider: BaseDataProvider
    {
        /// <summary>
        /// This is set once by the constructor and read by every method. Nothing checks it for
        /// null, so a null repository shows up only as a faulted task when a method is first
        /// called.
        /// </summary>
        ChargeMasterRepository ChargeMasterRepository;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the provider and
        /// choose which repository backs it.
        /// </summary>
        internal ChargeMasterDataProvider(ChargeMasterRepository _ChargeMasterRepository)
        {
            ChargeMasterRepository = _ChargeMasterRepository;
        }
        public async Task<DataTable> FetchChargingMaterialAsync(ChargeMasterRequestContext obj)
        {
            // The call sits inside an async method, so an exception the repository throws, even
            // before it hands back a task, reaches the caller through the returned task rather
            // than at the call site.
            return await this.ChargeMasterRepository.FetchChargingMaterialAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchItemQualityPeraMappingAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchItemQualityPeraMappingAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertChargeingAsync(ChargeMasterRequestContext obj)
        {
            // The int is relayed as is, and this layer gives zero, negative or positive values no
            // meaning of its own. Callers must read the repository to interpret it; the same holds
            // for the other int-returning methods here.
            return await this.ChargeMasterRepository.InsertChargeingAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateChargeingAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.UpdateChargeingAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchIsDefaultAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchIsDefaultAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchAllDataAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchAllDataAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> CheckChargeNameAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.CheckChargeNameAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchRRTypeAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchRRTypeAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchDataForChargeEditAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchDataForChargeEditAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteChargeAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.DeleteChargeAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UnBlockChargeAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.UnBlockChargeAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// This method takes no request, so the caller cannot narrow the grade list here; any
        /// filtering is fixed inside the repository call.
        /// </summary>
        public async Task<DataTable> FetchGradeForFilterAsync()
        {
            return await this.ChargeMasterRepository.FetchGradeForFilterAsync().ConfigureAwait(false);
        }
        public async Task<DataTable> FetchAllItemByChargeNameAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchAllItemByChargeNameAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchAllRRItemByChargeNameAsync(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchAllRRItemByChargeNameAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// This method has no Async suffix but still returns a Task, as does FetchItemForFilter, so
        /// both must be awaited like the others.
        /// </summary>
        public async Task<DataTable> FetchChargeNameForFilter(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchChargeNameForFilter(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchItemForFilter(ChargeMasterRequestContext obj)
        {
            return await this.ChargeMasterRepository.FetchItemForFilter(obj).ConfigureAwait(false);
        }
    }
}
