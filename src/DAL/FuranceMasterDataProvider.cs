/*
 * Forwards furnace-master checks and writes to a FuranceMasterRepository: duplicate furnace and
 * short-code lookups, a furnace-in-use check, save and delete, all keyed on
 * FuranceMasterRequestContext.
 */
using DAL.Models;
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class FuranceMasterDataProvider : BaseDataProvider
    {
        private FuranceMasterRepository FuranceMasterRepository;
        internal FuranceMasterDataProvider(FuranceMasterRepository _FuranceMasterRepository)
        {
            this.FuranceMasterRepository = _FuranceMasterRepository;
        }

        /// <summary>
        /// The three reads await without ConfigureAwait(false), so their continuations resume on
        /// the caller's captured context if there is one.
        /// </summary>
        public async Task<DataTable> GetDuplicateFurnace(FuranceMasterRequestContext obj)
        {
            return await this.FuranceMasterRepository.GetDuplicateFurnace(obj);
        }

        public async Task<DataTable> FurnaceUsed(FuranceMasterRequestContext obj)
        {
            return await this.FuranceMasterRepository.FurnaceUsed(obj);
        }

        public async Task<DataTable> GetDuplicateShortCode(FuranceMasterRequestContext obj)
        {
            return await this.FuranceMasterRepository.GetDuplicateShortCode(obj);
        }

        /// <summary>
        /// Save and delete return the repository's task directly without async. A synchronous throw
        /// from the repository therefore reaches the caller at call time rather than when the task
        /// is awaited.
        /// </summary>
        public Task<int> SaveFurnacemaster(FuranceMasterRequestContext obj)
        {
            return this.FuranceMasterRepository.SaveFurnacemaster(obj);
        }

        public Task<int> DeleteFurnace(FuranceMasterRequestContext obj)
        {
            return this.FuranceMasterRepository.DeleteFurnace(obj);
        }
    }
}
