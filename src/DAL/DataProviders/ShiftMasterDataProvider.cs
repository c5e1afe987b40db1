/*
 * Passes shift master operations (fetch, insert, update, delete, short-code check and the process
 * list for shift planning) to the shift repository. Every method except the process list takes the
 * same ShiftMasterRequestContext. All awaits use ConfigureAwait(false), so completion does not
 * depend on the caller's synchronization context.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class ShiftMasterDataProvider : BaseDataProvider
    {
        private ShiftMasterRepository ShiftMasterRepository;

        internal ShiftMasterDataProvider(ShiftMasterRepository _ShiftMasterRepository)
        {
            this.ShiftMasterRepository = _ShiftMasterRepository;
        }

        public async Task<DataTable> FetchShift(ShiftMasterRequestContext obj)
        {
            return await this.ShiftMasterRepository.FetchShift(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertShiftDetails(ShiftMasterRequestContext obj)
        {
            return await this.ShiftMasterRepository.InsertShiftDetails(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateShiftDetails(ShiftMasterRequestContext obj)
        {
            return await this.ShiftMasterRepository.UpdateShiftDetails(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> ShiftProcess(ShiftMasterRequestContext obj)
        {
            return await this.ShiftMasterRepository.ShiftProcess(obj).ConfigureAwait(false);
        }

        public async Task<int> DeleteShift(ShiftMasterRequestContext obj)
        {
            return await this.ShiftMasterRepository.DeleteShift(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Takes no arguments, so the process list is not narrowed by shift or entity at this
        /// level.
        /// </summary>
        public async Task<DataTable> ProcessNameForShiftPlanning()
        {
            return await this.ShiftMasterRepository.ProcessNameForShiftPlanning().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns an int, not a bool; the repository's value is passed back as is, so its meaning
        /// is set there.
        /// </summary>
        public async Task<int> CheckShortCode(ShiftMasterRequestContext obj)  
        {
            return await this.ShiftMasterRepository.CheckShortCode(obj).ConfigureAwait(false);
        }
        
    }
}
