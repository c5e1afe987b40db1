/*
 * Exposes InhouseProcessPerformRepository to callers outside the DAL. Each method awaits the
 * repository method of the same name, passes its arguments unchanged, and returns the result. The
 * internal constructor means only code in the DAL assembly can create an instance. The single
 * repository it receives is kept for the provider's lifetime and shared by every call. Nothing
 * here validates, caches or converts, so ids, flags and request contexts reach the repository
 * exactly as given, and an exception from the repository task is rethrown to the caller at the
 * await.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class InhouseProcessPerformDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced. It must be non-null, because any
        /// call would fail on a null repository.
        /// </summary>
        private InhouseProcessPerformRepository inhouseProcessPerformRepository;

        internal InhouseProcessPerformDataProvider(InhouseProcessPerformRepository inhouseProcessPerformRepository)
        {
            this.inhouseProcessPerformRepository = inhouseProcessPerformRepository;
        }

        public async Task<int> GetCastingGradeprocessStock(InhouseProcessPerformRequestContext obj)
        {
            return await inhouseProcessPerformRepository.GetCastingGradeprocessStock(obj);
        }

        /// <summary>
        /// T is chosen by the caller and handed on; the class constraint matches the repository's.
        /// </summary>
        public async Task<T> GetCastingStockAsync<T>(InhouseProcessPerformRequestContext obj) where T : class
        {
            return await inhouseProcessPerformRepository.GetCastingStockAsync<T>(obj);
        }

        /// <summary>
        /// MethodFlag, IsCastCodeEnable and PrintOrderNo travel beside the request context, not
        /// inside it.
        /// </summary>
        public async Task<DataTable> GetBatchDetails(InhouseProcessPerformRequestContext obj, int MethodFlag, bool IsCastCodeEnable, bool PrintOrderNo)
        {
            return await inhouseProcessPerformRepository.GetBatchDetails(obj, MethodFlag, IsCastCodeEnable, PrintOrderNo);
        }

        public async Task<DataTable> GetRejectionReworkProcess(InhouseProcessPerformRequestContext obj)
        {
            return await inhouseProcessPerformRepository.GetRejectionReworkProcess(obj);
        }

        public async Task<DataTable> GetShift(InhouseProcessPerformRequestContext obj)
        {
            return await inhouseProcessPerformRepository.GetShift(obj);
        }

        public async Task<T> GetCastingProcessWeight<T>(InhouseProcessPerformRequestContext obj) where T : class
        {
            return await inhouseProcessPerformRepository.GetCastingProcessWeight<T>(obj);
        }

        public async Task<DataTable> GetRouteCardEarlierProcessDefaultInspection(InhouseProcessPerformRequestContext obj)
        {
            return await inhouseProcessPerformRepository.GetRouteCardEarlierProcessDefaultInspection(obj);
        }

        /// <summary>
        /// This method takes PrintOrderNo before MethodFlag, the reverse of GetBatchDetails. Keep
        /// that order when editing callers, since bool and int here will not swap silently but
        /// mistakes in the repository call would.
        /// </summary>
        public async Task<DataTable> GetAllCastingDetailsForSelectedProcessAndHeat(InhouseProcessPerformRequestContext obj, bool PrintOrderNo, int MethodFlag)
        {
            return await inhouseProcessPerformRepository.GetAllCastingDetailsForSelectedProcessAndHeat(obj, PrintOrderNo, MethodFlag);
        }

        public async Task<DataTable> GetShiftStartEndTime(InhouseProcessPerformRequestContext obj)
        {
            return await inhouseProcessPerformRepository.GetShiftStartEndTime(obj);
        }

        public async Task<DataTable> GetDrawingNo(InhouseProcessPerformRequestContext obj)
        {
            return await inhouseProcessPerformRepository.GetDrawingNo(obj);
        }

        /// <summary>
        /// Takes plain values instead of a request context. The four int flags are forwarded in the
        /// order given.
        /// </summary>
        public async Task<DataTable> GetReason(int EntityId, Guid ProcessId, int Molding, int Core, int CastRejection, int Machining)
        {
            return await inhouseProcessPerformRepository.GetReason(EntityId, ProcessId, Molding, Core, CastRejection, Machining);
        }

        public async Task<DataTable> GetFloorInventoryDet(InhouseProcessPerformRequestContext obj, bool IsInwardBatchWise)
        {
            return await inhouseProcessPerformRepository.GetFloorInventoryDet(obj, IsInwardBatchWise);
        }

        /// <summary>
        /// Uses GetMachineShopEntry, not the inhouse request context, and returns the repository's
        /// int as is.
        /// </summary>
        public async Task<int> CheckBookTime(GetMachineShopEntry obj)
        {
            return await inhouseProcessPerformRepository.CheckBookTime(obj);
        }
    }
}
