/*
 * Forwards foundry-return work to a FoundryReturnMasterRepository: insert and update of returns,
 * and reads of purchase items and colour codes. Each method awaits the repository with
 * ConfigureAwait(false) and returns its result unchanged. Every method takes a
 * FoundryReturnRequestContext from the Masters request namespace.
 */
using DAL.Models;
using DAL.Models.Request.Masters;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class FoundryReturnMasterDataProvider : BaseDataProvider
    {
        private FoundryReturnMasterRepository foundryReturnMasterRepository;

        /// <summary>
        /// Internal constructor; the repository is stored as given and used by all four methods.
        /// </summary>
        internal FoundryReturnMasterDataProvider(FoundryReturnMasterRepository foundryReturnMasterRepository)
        {
            this.foundryReturnMasterRepository = foundryReturnMasterRepository;
        }

        public async Task<int> InsertFoundryReturnsAsync(FoundryReturnRequestContext obj)
        {
            return await foundryReturnMasterRepository.InsertFoundryReturnsAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateFoundryReturnsAsync(FoundryReturnRequestContext obj)
        {
            return await foundryReturnMasterRepository.UpdateFoundryReturnsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetRRMetalPurchaseItem(FoundryReturnRequestContext obj)
        {
            return await foundryReturnMasterRepository.GetRRMetalPurchaseItem(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchColorCode(FoundryReturnRequestContext obj)
        {
            return await foundryReturnMasterRepository.FetchColorCode(obj).ConfigureAwait(false);
        }

    }
}
