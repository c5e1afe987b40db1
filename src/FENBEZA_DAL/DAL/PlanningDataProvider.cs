/*
 * Exposes production planning and procurement data operations by passing each call, with its
 * arguments unchanged and in the same order, to the one PlanningRepository supplied at
 * construction. The class adds no validation, caching or transformation. Every result, whether a
 * DataSet, a DataTable or an integer, and every exception come straight from the repository.
 * Synchronous methods return the repository's value directly, while the asynchronous ones await
 * the repository's task and hand back its result.
 */
using Dal.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class PlanningDataProvider : BaseDataProvider
    {
        /// <summary>
        /// This is the only state, and every method reads it. It is assigned only in the
        /// constructor.
        /// </summary>
        private PlanningRepository planningRepository;
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can build a provider and
        /// supply its repository. No null check is made here, so a null repository shows up as a
        /// NullReferenceException on the first method call instead of at construction.
        /// </summary>
        internal PlanningDataProvider(PlanningRepository planningRepository)
        {
            this.planningRepository = planningRepository;
        }
        public DataSet GetPurchaseProcurementCheckList(DateTime startDate, DateTime endDate, Boolean isPlan)
        {
            return planningRepository.GetPurchaseProcurementCheckList(startDate, endDate, isPlan);
        }
        /// <summary>
        /// The thirteen arguments are passed by position. Several share a type, such as the five
        /// Guids, the three strings and the two dates, so an identical order on both sides is what
        /// keeps each value in its intended parameter.
        /// </summary>
        public DataTable GetPurchaseProcurementDetails(bool isPlanningWise, Guid castingId, String castingName, Guid itemId,
                      String rateType, DateTime startDate, DateTime endDate, int entityId, String plantId,
                      Guid itemGroupId, Guid itemSubGroupId, Guid itemTypeId, Boolean OrderApprovalRequire)
        {
            return planningRepository.GetPurchaseProcurementDetails(isPlanningWise,
                        castingId, castingName,
                        itemId, rateType , startDate, endDate, entityId, plantId,
                        itemGroupId, itemSubGroupId, itemTypeId, OrderApprovalRequire);
        }
        /// <summary>
        /// The integer returned is whatever the repository reports, and this layer does not
        /// interpret it. The procurement detail rows arrive as one XML string and pass through
        /// untouched.
        /// </summary>
        public Int32 InsertProcurementData(int TypeId, int RateId, Guid CastingID, DateTime FromDate,
                           DateTime ToDate, int CreatedBy, int EntityId, string XmlProcurementDtl)
        {
            
            return planningRepository.InsertProcurementData(TypeId, RateId, CastingID, FromDate, ToDate, CreatedBy, EntityId, XmlProcurementDtl);
        }
        public Int32 CheckTodayDateProcurement(int EntityId)
        {
            return planningRepository.CheckTodayDateProcurement(EntityId);
        }
        /// <summary>
        /// Paging values go through as given, and their base and bounds are handled by the
        /// repository.
        /// </summary>
        public DataTable GetProcurementRegisterDataList(DateTime startDate, DateTime endDate, int EntityId, int PageNumber, int PageSize)
        {
            return planningRepository.GetProcurementRegisterDataList(startDate, endDate, EntityId, PageNumber, PageSize);
        }
        public DataTable GetProcurementDownloadData(Int32 ProcurementMstID)
        {
            return planningRepository.GetProcurementDownloadData(ProcurementMstID);
        }
        public Int32 DeleteProcurementData(Int32 ProcurementMstID)
        {
            return planningRepository.DeleteProcurementData(ProcurementMstID);
        }
        public DataTable GetMonthPlaningDetails(int entityId, DateTime planStartDate, DateTime planEndDate)
        {
            return planningRepository.GetMonthPlaningDetails(entityId, planStartDate, planEndDate);
        }
        public DataTable MoldLineWisePlanningAnalysis(Guid customerId, Guid castingId, int metalId, string metalType, string castingName, DateTime dateFrom, DateTime dateTo, int entityId, string plantIdString)
        {
            return planningRepository.MoldLineWisePlanningAnalysis(customerId, castingId, metalId, metalType, castingName, dateFrom, dateTo, entityId, plantIdString);
        }
        /// <summary>
        /// From here on, each method takes one PlanningRequestContext instead of separate
        /// arguments, and the repository reads whatever fields its query needs from that object.
        /// </summary>
        public DataSet GetMoldSheetDataForDailyMoldPlan(PlanningRequestContext obj)
        {
            return planningRepository.GetMoldSheetDataForDailyMoldPlan(obj);
        }
        public DataTable GetSleeveAndRiserReqForDailyMoldPlan(PlanningRequestContext obj)
        {
            return planningRepository.GetSleeveAndRiserReqForDailyMoldPlan(obj);
        }
        public DataTable GetMoldCorePlanningReportDetails(PlanningRequestContext obj)
        {
            return planningRepository.GetMoldCorePlanningReportDetails(obj);
        }
        public DataSet DailyPlanningDetails(PlanningRequestContext obj)
        {
            return planningRepository.DailyPlanningDetails(obj);
        }
        /// <summary>
        /// Because the task is awaited, a faulted repository task rethrows its exception inside
        /// this method's own task. The repository's task object is not returned as is.
        /// </summary>
        public async Task<int> CheckPlanningUsed(PlanningRequestContext obj)
        {
            return await planningRepository.CheckPlanningUsed(obj);
        }
        public async Task<DataTable> GetPlanningDetailAsync(PlanningRequestContext obj)
        {
            return await planningRepository.GetPlanningDetailAsync(obj);
        }
        public async Task<DataTable> FetchProductionBatchno(PlanningRequestContext obj)
        {
            return await planningRepository.FetchProductionBatchno(obj);
        }
        public async Task<DataTable> SearchPlanningReasons(PlanningRequestContext context)
        {
            return await planningRepository.SearchPlanningReasons(context);
        }
        /// <summary>
        /// The result is a DataTable, not a count or flag, so how a duplicate is indicated depends
        /// on the rows the repository returns.
        /// </summary>
        public async Task<DataTable> CheckDuplicatePlanningReason(PlanningRequestContext context)
        {
            return await planningRepository.CheckDuplicatePlanningReason(context);
        }
        /// <summary>
        /// Insert, update and delete of planning reasons each yield the repository's integer
        /// without checking it.
        /// </summary>
        public async Task<int> InsertPlanningReason(PlanningRequestContext context)
        {
            return await planningRepository.InsertPlanningReason(context);
        }
        public async Task<int> UpdatePlanningReason(PlanningRequestContext context)
        {
            return await planningRepository.UpdatePlanningReason(context);
        }
        public async Task<int> DeletePlanningReason(PlanningRequestContext context)
        {
            return await planningRepository.DeletePlanningReason(context);
        }
    }
}
