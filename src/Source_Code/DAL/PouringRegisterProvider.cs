/*
 * Serves the pouring register by forwarding each PouringRegisterRequestContext to a repository
 * stored at construction. Reads return DataTables, while the existence, stock and delete checks
 * return ints, all exactly as the repository yields them. No state is held between calls, and
 * whether a check must precede a delete is left to the caller.
 */
using DAL.Models.Request;
using Dapper;
using Dapper.Contrib.Extensions;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Sealed, so its forwarding behaviour cannot be overridden by a subclass.
    /// </summary>
    public sealed class PouringRegisterProvider : BaseDataProvider
    {
        private PouringRegisterRepository PouringRegisterRepository;
        /// <summary>
        /// Internal constructor; the repository is stored without a null check and used by every
        /// method.
        /// </summary>
        internal PouringRegisterProvider(PouringRegisterRepository pouringRegisterRepository)
        {
            PouringRegisterRepository = pouringRegisterRepository;
        }

        public async Task<DataTable> FetchProductionDetailsSandAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.FetchProductionDetailsSandAsync(obj);
        }

        public async Task<int> FetchTotalProductionRecordsSandAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.FetchTotalProductionRecordsSandAsync(obj);
        }

        /// <summary>
        /// Returns the repository's int unchanged, so how zero or positive values are read is up to
        /// the caller.
        /// </summary>
        public async Task<int> CheckMoldingHeatCodeExistsAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.CheckMoldingHeatCodeExistsAsync(obj);
        }

        public async Task<int> CheckStockAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.CheckStockAsync(obj);
        }

        public async Task<int> CheckOnFloorStockDeleteAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.CheckOnFloorStockDeleteAsync(obj);
        }

        /// <summary>
        /// Nothing here calls CheckOnFloorStockDeleteAsync or CheckStockAsync first; any required
        /// ordering must be handled by the caller.
        /// </summary>
        public async Task<int> DeleteProductionSandAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.DeleteProductionSandAsync(obj);
        }

        public async Task<DataTable> FetchEditLogPouringEntryAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.FetchEditLogPouringEntryAsync(obj);
        }

        public async Task<DataTable> FetchProductionCastingDetailsSandAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.FetchProductionCastingDetailsSandAsync(obj);
        }

        /// <summary>
        /// Returns a DataTable rather than an int, passing back whatever the repository yields from
        /// this call.
        /// </summary>
        public async Task<DataTable> UpdateCustomerCodeAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.UpdateCustomerCodeAsync(obj);
        }

        public async Task<DataTable> FetchHelperListAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.FetchHelperListAsync(obj);
        }

        public async Task<DataTable> GetHeatCodePouringRegister(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.GetHeatCodePouringRegister(obj);
        }

        /// <summary>
        /// A separate repository method from GetHeatCodePouringRegister despite the similar name;
        /// each is forwarded on its own.
        /// </summary>
        public async Task<DataTable> GetHeatCode_PouringRegisterAsync(PouringRegisterRequestContext obj)
        {
            return await PouringRegisterRepository.GetHeatCode_PouringRegisterAsync(obj);
        }
    }

}
