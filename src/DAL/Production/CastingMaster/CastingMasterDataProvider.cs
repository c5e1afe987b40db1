/*
 * Wraps each casting-master operation (metal and component lookups, casting-code checks, casting
 * and component insert, update and delete, and process, route-card and image queries) as an async
 * method that awaits the matching CastingMasterRepository call and returns its result. Every
 * method takes the same CastingMasterRequestContext, so which of its fields matter depends on the
 * repository method reached. ConfigureAwait(false) stops each method resuming on the caller's
 * synchronization context, but the caller's own await still decides where its code continues.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL

{
    public sealed class CastingMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned only in the internal constructor; nothing checks it for null, so a missing
        /// repository surfaces as a NullReferenceException carried by the returned task.
        /// </summary>
        CastingMasterRepository castingMasterRepository;
        internal CastingMasterDataProvider(CastingMasterRepository _CastingMasterRepository)
        {
            castingMasterRepository = _CastingMasterRepository;
        }

        public async Task<DataTable> FetchMetalNameFromMetalTypeAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.FetchMetalNameFromMetalTypeAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchComponentAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.FetchComponentAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// The check is a separate call returning bool; InsertCastingMasterAsync does not invoke
        /// it, so a caller that needs a unique code must await this first and act on false.
        /// </summary>
        public async Task<bool> IsValidCastingCodeAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.IsValidCastingCodeAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Update counterpart of the check above, and the only method here returning a Task whose
        /// name lacks the Async suffix apart from the two filter lookups at the end.
        /// </summary>
        public async Task<bool> IsValidCastingCodeForUpdate(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.IsValidCastingCodeForUpdate(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertCastingMasterAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.InsertCastingMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateCastingMasterAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.UpdateCastingMasterAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Kept apart from UpdateCastingMasterAsync, so a gross-weight change travels through its
        /// own call and int result.
        /// </summary>
        public async Task<int> UpdateGrossWeightAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.UpdateGrossWeightAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchComponentCodeAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.FetchComponentCodeAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.FetchComponentDetailsAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Component insert, update and delete each return the repository's int unchanged; no
        /// meaning is given to that value here.
        /// </summary>
        public async Task<int> InsertComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.InsertComponentDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.UpdateComponentDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.DeleteComponentDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetCastingDetailsAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetCastingDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetCastingMetalGradesAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetCastingMetalGradesAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetProcessAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetProcessAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetSpecificationAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetSpecificationAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetPartDetailAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetPartDetailAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetFetchImageFilesAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetFetchImageFilesAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so one call yields several tables whose order
        /// the repository fixes.
        /// </summary>
        public async Task<DataSet> GetProcessAndRouteCardAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetProcessAndRouteCardAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetDrawingNoAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetDrawingNoAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetCustomerPatternMappingAsync(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.GetCustomerPatternMappingAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// These two filter lookups use underscore names without the Async suffix but work like the
        /// rest: they await the repository and return its table.
        /// </summary>
        public async Task<DataTable> Fetch_Code_Name_With_Filters(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.Fetch_Code_Name_With_Filters(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_Customer_Name_With_Filters(CastingMasterRequestContext obj)
        {
            return await castingMasterRepository.Fetch_Customer_Name_With_Filters(obj).ConfigureAwait(false);
        }
    }
}
