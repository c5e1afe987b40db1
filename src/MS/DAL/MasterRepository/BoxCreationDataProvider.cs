/*
 * Async public facade over the internal BoxCreationRepository. Each method takes a
 * BoxCreationContext, awaits the repository method of the same name, and returns its DataTable or
 * int without change. The constructor is internal, so instances are created only inside the DAL
 * assembly. The one repository it receives is shared by all calls for the provider's lifetime. The
 * provider adds no validation, caching or mapping, so every rule about which context values a call
 * uses lives in the repository, and a repository exception is rethrown to the caller at the await.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Sealed, so this set of forwarding methods cannot be extended by subclassing.
    /// </summary>
    public sealed class BoxCreationDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned once in the constructor. A null here would fail on the first call rather than
        /// at construction.
        /// </summary>
        private BoxCreationRepository boxCreationRepository;

        internal BoxCreationDataProvider(BoxCreationRepository boxCreationRepository)
        {
            this.boxCreationRepository = boxCreationRepository;
        }

        /// <summary>
        /// All reads share one context type, so a caller fills only the values that the chosen
        /// repository method reads.
        /// </summary>
        public async Task<DataTable> GetBoxcreationAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxcreationAsync(context);
        }

        public async Task<DataTable> GetBoxcreationDetailsAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxcreationDetailsAsync(context);
        }

        public async Task<DataTable> GetCastingNameAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetCastingNameAsync(context);
        }

        /// <summary>
        /// This and the next three lookups differ only in the repository method they reach. Pick
        /// the method that matches the filter set in the context.
        /// </summary>
        public async Task<DataTable> GetBoxcreationDetailsByPatternIDAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxcreationDetailsByPatternIDAsync(context);
        }

        public async Task<DataTable> GetBoxcreationDetailsByMatchPlateCodeAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxcreationDetailsByMatchPlateCodeAsync(context);
        }

        public async Task<DataTable> GetBoxcreationDetailsByFromDateAndToDateAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxcreationDetailsByFromDateAndToDateAsync(context);
        }

        public async Task<DataTable> GetBoxcreationDetailsByCastingNameAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxcreationDetailsByCastingNameAsync(context);
        }

        /// <summary>
        /// Returns whatever table the repository builds for material issues, with no reshaping
        /// here.
        /// </summary>
        public async Task<DataTable> GetMaterialIssueDetailsAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetMaterialIssueDetailsAsync(context);
        }

        public async Task<DataTable> GetGRRDetailsAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetGRRDetailsAsync(context);
        }

        /// <summary>
        /// Forwarded as is. Whether the stock lookup is optional is handled inside the repository,
        /// not here.
        /// </summary>
        public async Task<DataTable> GetStoresStockDetailsOptionalAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetStoresStockDetailsOptionalAsync(context);
        }

        /// <summary>
        /// GetAvailableStockAsync and GetAvailableStockOneAsync reach two separate repository
        /// methods, so changing one does not affect the other.
        /// </summary>
        public async Task<DataTable> GetAvailableStockAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetAvailableStockAsync(context);
        }

        public async Task<DataTable> GetAvailableStockOneAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetAvailableStockOneAsync(context);
        }

        /// <summary>
        /// This and the heat-code and casting-name variants below each forward to their own
        /// repository method.
        /// </summary>
        public async Task<DataTable> GetBoxCreationByAllAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxCreationByAllAsync(context);
        }

        public async Task<DataTable> GetBoxCreationByHeatcodeDateAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxCreationByHeatcodeDateAsync(context);
        }

        /// <summary>
        /// Pattern-id variant of the call above. Both take the same context type.
        /// </summary>
        public async Task<DataTable> GetBoxCreationByHeatcodeDateWithPatternIDAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxCreationByHeatcodeDateWithPatternIDAsync(context);
        }

        public async Task<DataTable> GetBoxCreationByCastingNameAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxCreationByCastingNameAsync(context);
        }

        /// <summary>
        /// Pattern-id variant of GetBoxCreationByCastingNameAsync, forwarded the same way.
        /// </summary>
        public async Task<DataTable> GetBoxCreationByCastingNameWithPatternIDAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetBoxCreationByCastingNameWithPatternIDAsync(context);
        }

        public async Task<DataTable> FetchBarcodePrefixSuffixMasterAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.FetchBarcodePrefixSuffixMasterAsync(context);
        }

        /// <summary>
        /// A separate repository method from FetchBarcodePrefixSuffixMasterAsync, though the
        /// context type is the same.
        /// </summary>
        public async Task<DataTable> FetchBarcodePrefixSuffixMasterForSSOTAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.FetchBarcodePrefixSuffixMasterForSSOTAsync(context);
        }

        /// <summary>
        /// Returns the repository's int unchanged. The provider does not read it as a row count or
        /// a status.
        /// </summary>
        public async Task<int> InsertBoxCreationAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.InsertBoxCreationAsync(context);
        }

        /// <summary>
        /// Read path forwarded like the others, returning a DataTable.
        /// </summary>
        public async Task<DataTable> GetLastBoxGenerateItemWiseAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.GetLastBoxGenerateItemWiseAsync(context);
        }

        /// <summary>
        /// Insert-or-update is decided in the repository. This method only forwards the context and
        /// returns the int it gets back.
        /// </summary>
        public async Task<int> InsertOrUpdateBarcodeGenerationAsync(BoxCreationContext context)
        {
            return await boxCreationRepository.InsertOrUpdateBarcodeGenerationAsync(context);
        }
    }
}
