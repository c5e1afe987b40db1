/*
 * Gives callers one entry point for metal master data by passing each call to the
 * MetalMasterRepository supplied at construction. Each public method awaits the repository method
 * of the same name with ConfigureAwait(false) and hands back its DataTable, int or bool result
 * unchanged. The class adds no validation, caching or mapping of its own. The methods share only
 * the repository field and none depends on another having run first, so any ordering is left to
 * callers, such as calling FetchMetalnameDuplicateCheckAsync before InsertMetalMasterAsync.
 */
using System;
using System.Data;
using DAL.Models.Request;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Sealed, so no subclass can change how these calls are forwarded.
    /// </summary>
    public sealed class MetalMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned only in the constructor. There is no null check, so a null repository shows up
        /// as a NullReferenceException on the first method call rather than at construction.
        /// </summary>
        private MetalMasterRepository metalMasterRepository;

        /// <summary>
        /// Internal, so only code in the same assembly can create this provider; other assemblies
        /// must obtain an instance from there.
        /// </summary>
        internal MetalMasterDataProvider(MetalMasterRepository _metalMasterRepository)
        {
            metalMasterRepository = _metalMasterRepository;
        }

        /// <summary>
        /// ConfigureAwait(false) lets the continuation run on any thread instead of returning to
        /// the caller's synchronization context. Nothing after the await needs that context, and a
        /// caller that blocks on the task cannot deadlock against this continuation.
        /// </summary>
        public async Task<DataTable> FetchMetalnameDuplicateCheckAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchMetalnameDuplicateCheckAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Takes no request context, so the repository call receives no filter from this layer.
        /// </summary>
        public async Task<DataTable> FetchDetailsAsync()
        {
            return await metalMasterRepository.FetchDetailsAsync().ConfigureAwait(false);
        }
        public async Task<DataTable> SelectDistinctMetalInvoiceGroupAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.SelectDistinctMetalInvoiceGroupAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchMicrostrucutreGradePropertyAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchMicrostrucutreGradePropertyAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// The int comes straight from the repository; this layer gives it no meaning, so callers
        /// must read it as the repository defines it.
        /// </summary>
        public async Task<int> InsertMetalMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.InsertMetalMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetGradePropertyAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.GetGradePropertyAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> GetMechGradePropertyAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.GetMechGradePropertyAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchMetalMaterialMappingAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchMetalMaterialMappingAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Without a try/catch here, any exception from the repository reaches the caller through
        /// the awaited task.
        /// </summary>
        public async Task<int> DeleteFromMetalMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.DeleteFromMetalMasterAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Like the delete above, this passes the same request context through untouched; which
        /// record is affected depends entirely on its contents.
        /// </summary>
        public async Task<int> UnBlockFromMetalMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.UnBlockFromMetalMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchMetalMasterLastDensityAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchMetalMasterLastDensityAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchProductionGradeAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchProductionGradeAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchHTCycleDetailAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchHTCycleDetailAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Parameterless, like FetchDetailsAsync and FetchMicroStructureElementDetailsAsync.
        /// </summary>
        public async Task<DataTable> FetchMechElementDetailsAsync()
        {
            return await metalMasterRepository.FetchMechElementDetailsAsync().ConfigureAwait(false);
        }
        public async Task<DataTable> FetchEquivalentEquationAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.FetchEquivalentEquationAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteEquationAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.DeleteEquationAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertEquationAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.InsertEquationAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateEquivalentAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.UpdateEquivalentAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertMechElemetMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.InsertMechElemetMasterAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns an int rather than a bool, so callers must decide for themselves which values
        /// count as "in use".
        /// </summary>
        public async Task<int> CheckElementInUseAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.CheckElementInUseAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteElemetMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.DeleteElemetMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateMechElementSeqAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.UpdateMechElementSeqAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertElemetMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.InsertElemetMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateChemicalElementSeqAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.UpdateChemicalElementSeqAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateMicrostructureElemetMasterAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.UpdateMicrostructureElemetMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchMicroStructureElementDetailsAsync()
        {
            return await metalMasterRepository.FetchMicroStructureElementDetailsAsync().ConfigureAwait(false);
        }
        public async Task<DataTable> CheckNameAlreadyExistsAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.CheckNameAlreadyExistsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> SaveDetailsAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.SaveDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateDetailsAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.UpdateDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> CheckHTIsMappedWtMetalAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.CheckHTIsMappedWtMetalAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Unlike the other delete methods here, which return int, this one returns the
        /// repository's bool unchanged.
        /// </summary>
        public async Task<bool> DeleteDetailAsync(MetalMasterRequestContext obj)
        {
            return await metalMasterRepository.DeleteDetailAsync(obj).ConfigureAwait(false);
        }
    }
}
