/*
 * Forwards production register operations to ProductionRegisterRepository: die and casting
 * lookups, batch numbers, production, casting and cavity details, a record count, an Excel export,
 * the edit log and a delete. Each method awaits the call and returns its DataTable or int
 * unchanged, and every one takes the same ProductionRegisterRequestContext. Public names mostly
 * use a Get prefix while the repository methods they call use Fetch, so the two layers do not
 * always share a method name.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Sealed, so no subclass can override or extend these wrappers.
    /// </summary>
    public sealed class ProductionRegisterDataProvider : BaseDataProvider
    {
        private ProductionRegisterRepository _productionRegisterRepository;
        private ProductionRepository _productionRepository;

        /// <summary>
        /// Both repositories are stored as given, with no null check; a null register repository
        /// only shows up as a NullReferenceException when a method runs.
        /// </summary>
        internal ProductionRegisterDataProvider(ProductionRegisterRepository ProductionRegisterRepository, ProductionRepository productionRepository)
        {
            _productionRegisterRepository = ProductionRegisterRepository;
            _productionRepository = productionRepository;
        }

        /// <summary>
        /// An example of the renaming: GetDieCodeProductionAsync calls FetchDieCodeProductionAsync,
        /// so searching for the public name alone will not reach the repository code.
        /// </summary>
        public async Task<DataTable> GetDieCodeProductionAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchDieCodeProductionAsync(request);
        }

        public async Task<DataTable> GetDieNameProductionAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchDieNameProductionAsync(request);
        }

        public async Task<DataTable> GetCastingCodeAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.GetCastingCodeAsync(request);
        }

        public async Task<DataTable> GetBatchNoDataAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchBatchNoDataAsync(request);
        }

        public async Task<DataTable> GetProductionCastingDetailsAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchProductionCastingDetailsAsync(request);
        }

        public async Task<DataTable> GetProductionDetailsAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchProductionDetailsAsync(request);
        }

        /// <summary>
        /// Returns the repository's count as an int, unchanged. It is a separate call from
        /// GetProductionDetailsAsync, and nothing here links the two.
        /// </summary>
        public async Task<int> GetTotalProductionRecordsAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchTotalProductionRecordsAsync(request);
        }

        public async Task<DataTable> GetProductionDetailsDieExcelAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchProductionDetailsDieExcelAsync(request);
        }
        /// <summary>
        /// Passes the delete straight through, with no confirmation or precondition check at this
        /// layer. Whatever int the repository returns reaches the caller as is, and any exception
        /// surfaces through the returned Task.
        /// </summary>
        public async Task<int> DeleteProductionAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.DeleteProductionAsync(request);
        }

        public async Task<DataTable> GetEditLogProductionEntryAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchEditLogProductionEntryAsync(request);
        }

        public async Task<DataTable> GetProductionCavityDetailsAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchProductionCavityDetailsAsync(request);
        }

        /// <summary>
        /// This method and the next keep the repository's Fetch names, unlike the rest of the
        /// class, so callers see both prefixes on the same provider.
        /// </summary>
        public async Task<DataTable> FetchDieCodeFromMetalAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchDieCodeFromMetalAsync(request);
        }

        public async Task<DataTable> FetchDieNameFromMetalAsync(ProductionRegisterRequestContext request)
        {
            return await _productionRegisterRepository.FetchDieNameFromMetalAsync(request);
        }
    }



}
