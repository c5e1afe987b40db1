/*
 * Serves the melting entry register by forwarding each MeltingRegisterRequestContext to a
 * repository held in a field. Reads return DataTables and the check and delete calls return ints,
 * all passed back exactly as the repository produces them. The provider keeps no state of its own
 * and enforces no order between checks and deletes.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Sealed, so no subclass can override or extend how these calls are forwarded.
    /// </summary>
    public sealed class MeltingEntryRegisterProvider : BaseDataProvider
    {
        private MeltingEntryRegisterRepository MeltingEntryRegisterRepository;
        /// <summary>
        /// Internal, so only this assembly can create the provider; the repository argument is
        /// stored without a null check.
        /// </summary>
        internal MeltingEntryRegisterProvider(MeltingEntryRegisterRepository meltingEntryRegisterRepository)
        {
            MeltingEntryRegisterRepository = meltingEntryRegisterRepository;
        }

        public async Task<DataTable> GetDataForRegisterMelting(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.GetDataForRegisterMelting(obj);
        }

        public async Task<int> GetTotalRecords(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetImageByIntId(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.GetImageByIntId(obj);
        }

        public async Task<DataTable> GetProductionDetailsSandExcelAsync(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.GetProductionDetailsSandExcelAsync(obj);
        }

        public async Task<DataTable> Fetch_edit_log_MeltingEntry(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.Fetch_edit_log_MeltingEntry(obj);
        }

        /// <summary>
        /// Like the other Check methods, this returns the repository's int as is; the provider
        /// applies no threshold, so callers decide what the number means.
        /// </summary>
        public async Task<int> CheckPhysicalStockUpdateAsync(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.CheckPhysicalStockUpdateAsync(obj);
        }

        /// <summary>
        /// Forwarded with no check first. If a caller needs CheckStockAsync or
        /// CheckPhysicalStockUpdateAsync to run before deleting, it must call them itself, because
        /// nothing here enforces that order.
        /// </summary>
        public async Task<int> DeleteProductionSandAsync(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.DeleteProductionSandAsync(obj);
        }

        public async Task<int> CheckStockAsync(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.CheckStockAsync(obj);
        }
        public async Task<int> CheckMakePouringForMeltingAsync(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.CheckMakePouringForMeltingAsync(obj);
        }

        /// <summary>
        /// Takes the same context as the other methods and returns whatever table the repository
        /// builds.
        /// </summary>
        public async Task<DataTable> FetchConsumptionDataProductionMeltingForPouring(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.FetchConsumptionDataProductionMeltingForPouring(obj);
        }

        public async Task<DataTable> FetchPatternCodeAsync(MeltingRegisterRequestContext obj)
        {
            return await MeltingEntryRegisterRepository.FetchPatternCodeAsync(obj);
        }
    }

}
