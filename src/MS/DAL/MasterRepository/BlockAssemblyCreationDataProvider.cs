/*
 * Async public facade over the internal BlockAssemblyCreationRepository. Each method takes a
 * BlockAssemblyCreationContext, awaits the repository method of the same name, and returns its
 * DataTable, DataSet or int unchanged. The constructor is internal, so only code in the DAL
 * assembly creates an instance. The single repository it receives serves every call for the
 * provider's lifetime. No checks or conversions happen here, so a null context reaches the
 * repository as is, and any repository exception is rethrown at the await.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class BlockAssemblyCreationDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the constructor. It must be non-null, since every method calls through it.
        /// </summary>
        private BlockAssemblyCreationRepository blockAssemblyCreationRepository;

        internal BlockAssemblyCreationDataProvider(BlockAssemblyCreationRepository blockAssemblyCreationRepository)
        {
            this.blockAssemblyCreationRepository = blockAssemblyCreationRepository;
        }

        /// <summary>
        /// Every read takes the same context type. Which of its values count for a call is decided
        /// in the repository.
        /// </summary>
        public async Task<DataTable> GetBlockassemblyMasterDataAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.GetBlockassemblyMasterDataAsync(context);
        }

        /// <summary>
        /// This is the only call that returns a DataSet rather than a DataTable, so callers read it
        /// through its Tables collection.
        /// </summary>
        public async Task<DataSet> GetblockassemblychildDataAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.GetblockassemblychildDataAsync(context);
        }

        public async Task<DataTable> GetFilterDataAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.GetFilterDataAsync(context);
        }

        public async Task<DataTable> FetchMoldBoxDetailsListAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.FetchMoldBoxDetailsListAsync(context);
        }

        public async Task<DataTable> FetchParameterAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.FetchParameterAsync(context);
        }

        public async Task<DataTable> FetchBlockAssemblyProcessingDetailsAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.FetchBlockAssemblyProcessingDetailsAsync(context);
        }

        public async Task<DataTable> FetchPouringDetailsAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.FetchPouringDetailsAsync(context);
        }

        /// <summary>
        /// Insert, update and delete return the repository's int untouched. This provider does not
        /// interpret it as success or failure.
        /// </summary>
        public async Task<int> InsertBlockassemblycreationAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.InsertBlockassemblycreationAsync(context);
        }

        public async Task<int> UpdateBlockassemblycreationAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.UpdateBlockassemblycreationAsync(context);
        }

        public async Task<int> DeleteBlockassemblycreationAsync(BlockAssemblyCreationContext context)
        {
            return await blockAssemblyCreationRepository.DeleteBlockassemblycreationAsync(context);
        }
    }
}
