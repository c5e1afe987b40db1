/*
 * Serves core production data by delegating every call to one CoreProductionRegisterRepository
 * held in a field. Methods fall into three groups: lookups that take a
 * CoreProductionRegisterRequestContext, lookups that take plain ids, dates and flags, and insert
 * and update calls that take dedicated request models. Each method awaits the repository and
 * returns its DataTable or int unchanged, so no state is kept between calls and no call order is
 * enforced here. The plain-argument, insert and update methods add ConfigureAwait(false); the
 * context-based ones do not.
 */
using DAL.Models.Request;
using DAL.Models.Request.CoreProduction;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class CoreProductionRegisterDataProvider : BaseDataProvider
    {
        private CoreProductionRegisterRepository _coreProductionRegisterRepository;

        /// <summary>
        /// Internal, so only code in this assembly can construct the provider; the repository is
        /// stored as given, with no null check.
        /// </summary>
        internal CoreProductionRegisterDataProvider(CoreProductionRegisterRepository coreProductionRegisterRepository)
        {
            _coreProductionRegisterRepository = coreProductionRegisterRepository;
        }

        public async Task<DataTable> GetCoreEntryDetails(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetCoreEntryDetails(obj);
        }

        /// <summary>
        /// Takes the same context type as GetCoreEntryDetails, so a caller can fill one context and
        /// pass it to both; the count itself is computed by the repository.
        /// </summary>
        public async Task<int> GetTotalRecords(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetPatternDieCode(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetPatternDieCode(obj);
        }

        public async Task<DataTable> GetReason(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetReason(obj);
        }

        public async Task<DataTable> GetCoreHelper(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetCoreHelper(obj);
        }

        public async Task<DataTable> GetCastingAllDetailsById(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetCastingAllDetailsById(obj);
        }

        public async Task<DataTable> GetCoreProductionReport(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.GetCoreProductionReport(obj);
        }

        public async Task<DataTable> FetchCoreAvailableStock(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.FetchCoreAvailableStock(obj);
        }

        /// <summary>
        /// The two bool flags are not read here. They travel to the repository alongside the
        /// context, so their meaning and any effect on the delete are decided there.
        /// </summary>
        public async Task<int> DeleteCoreProductionDetails(CoreProductionRegisterRequestContext obj, bool IsInwardBatchWise, bool IsConsumptionMethod)
        {
            return await _coreProductionRegisterRepository.DeleteCoreProductionDetails(obj, IsInwardBatchWise, IsConsumptionMethod);
        }

        public async Task<DataTable> FetchCoreEntryDetails(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.FetchCoreEntryDetails(obj);
        }

        public async Task<DataTable> FetchAllCoreBox(Guid castingId, Guid patternId, int entityId, int usedForProduction)
        {
            // ConfigureAwait(false) lets the continuation run without resuming on the caller's
            // captured synchronization context. Since the only thing after the await is returning
            // the value, nothing in this method depends on that context.
            return await _coreProductionRegisterRepository.FetchAllCoreBox(castingId, patternId, entityId, usedForProduction).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchConsumptionDetail(Guid CoreProductionId, int SandProductionModule)
        {
            return await _coreProductionRegisterRepository.FetchConsumptionDetail(CoreProductionId, SandProductionModule).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchPlanningDetails(Guid CoreProductionId)
        {
            return await _coreProductionRegisterRepository.FetchPlanningDetails(CoreProductionId).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchCoreSandConsumptionMaster(Guid CoreProductionMasterId, int SandProductionModule)
        {
            return await _coreProductionRegisterRepository.FetchCoreSandConsumptionMaster(CoreProductionMasterId, SandProductionModule).ConfigureAwait(false);

        }

        /// <summary>
        /// plantId is a string here while FetchOnFloorStock takes a long; each value is forwarded
        /// in the type its repository method expects, with no conversion in this class.
        /// </summary>
        public async Task<DataTable> FetchCoreEntryDetailsByDate(int entityId, DateTime date, string plantId, int IsPOPlantWiseUser)
        {
            return await _coreProductionRegisterRepository.FetchCoreEntryDetailsByDate(entityId, date, plantId, IsPOPlantWiseUser).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchCoreBoxDetails(Guid coreMasterId)
        {
            return await _coreProductionRegisterRepository.FetchCoreBoxDetails(coreMasterId).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchPlanningRecord(long planMasterId, Guid castingId, Guid coreMasterId, bool printOrderNumber)
        {
            return await _coreProductionRegisterRepository.FetchPlanningRecord(planMasterId, castingId, coreMasterId, printOrderNumber).ConfigureAwait(false);

        }

        /// <summary>
        /// All five identifiers are passed through in the order received; the provider does no
        /// validation, so zero or empty Guid values reach the repository as they are.
        /// </summary>
        public async Task<DataTable> FetchOnFloorStock(int entityId, Guid purchaseItemId, int rawBatchId, Guid materialIssueTransId, long plantId)
        {
            return await _coreProductionRegisterRepository.FetchOnFloorStock(entityId, purchaseItemId, rawBatchId, materialIssueTransId, plantId).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchReasonByDepartment(int entityId, string departmentCode)
        {
            return await _coreProductionRegisterRepository.FetchReasonByDepartment(entityId, departmentCode).ConfigureAwait(false);

        }

        /// <summary>
        /// Insert and update take DB request models instead of the register context. Each returns
        /// the repository's int unchanged, and this provider gives that number no meaning.
        /// </summary>
        public async Task<int> InsertCoreProduction(DBCoreProductionCreateRequest dbRequestModel)
        {
            return await _coreProductionRegisterRepository.InsertCoreProduction(dbRequestModel).ConfigureAwait(false);
        }

        public async Task<int> UpdateCoreProduction(DBCoreProductionUpdateRequest dbRequestModel)
        {
            return await _coreProductionRegisterRepository.UpdateCoreProduction(dbRequestModel).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns an int from a register context and, like the context-based lookups above, awaits
        /// without ConfigureAwait(false).
        /// </summary>
        public async Task<int> FetchPlanMasterIdByCoreProduction(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.FetchPlanMasterIdByCoreProduction(obj);
        }

        public async Task<DataTable> FetchCoreDetails(CoreProductionRegisterRequestContext obj)
        {
            return await _coreProductionRegisterRepository.FetchCoreDetails(obj);
        }



    }
}
