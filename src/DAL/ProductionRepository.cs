/*
 * Reads foundry production reports by running stored procedures through the dbContext member, and
 * each method follows the same path. It builds a fresh List<Parameter>, adds the values the
 * procedure always needs, and adds the optional filters only when they hold a real value. It then
 * passes the list with CommandType.StoredProcedure to dbContext and returns the result as a
 * DataTable, a DataSet, or an awaited typed sequence. The sentinels that mean "no filter" are 0
 * for most integer ids, -1 for priority and core, a Guid for which IsNullOrEmpty is true, and a
 * null or whitespace string. No state is kept between calls, so the methods can be called in any
 * order.
 */
#region ReferencedClasses
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
#endregion
namespace DAL
{
    /// <summary>
    /// Class ProductionRepository
    /// </summary>
    internal partial class ProductionRepository : BaseRepository
    {
        #region ClickScreenReports
        /// <summary>
        /// GetCastingWiseRejectionClickScreenAsync
        /// </summary>
        public async Task<IEnumerable<T>> GetCastingWiseRejectionClickScreenAsync<T>(DateTime rejectionDateFrom, DateTime rejectionDateTo, int entityId, Guid castingId, int MetalId) where T : class
        {
            // The list is built per call and handed to GetAllAsync, which maps the procedure's
            // rows to T. ConfigureAwait(false) stops the continuation from resuming on the
            // caller's synchronization context.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter(AppConstant.RejectionDateFrom, rejectionDateFrom));
            paremeters.Add(new Parameter(AppConstant.RejectionDateTo, rejectionDateTo));
            paremeters.Add(new Parameter(AppConstant.EntityId, entityId));
            // castingId is sent as given, with no IsNullOrEmpty check, so an empty Guid reaches
            // the procedure as a value rather than being left out.
            paremeters.Add(new Parameter("@CastingId", castingId));
            // A MetalId of 0 means no metal filter, so the @MetalId parameter is omitted and the
            // procedure falls back to its own default for it.
            if (MetalId != 0)
            {
                paremeters.Add(new Parameter("@MetalId", MetalId));
            }
            return await dbContext.GetAllAsync<T>("CastingWiseRejectionClickScreen", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Get het code get result using procedure.
        /// </summary>
        public DataTable GetHeatCode()
        {
            // The only value sent is the fixed DBParameter 69. GetHeatCodeOfAvailStock calls the
            // same StoredProc_Production procedure with 125 instead, so the two methods differ
            // only in that number and their extra filters.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.DBParameter, 69));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.StoredProc_Production, Parameters);
        }

        /// <summary>
        /// Get heet code of available stock.
        /// </summary>
        public DataTable GetHeatCodeOfAvailStock(HeatNumber heatNumber)
        {
            List<Parameter> Parameters = new List<Parameter>();
            // The fixed DBParameter 125 goes to the same procedure that GetHeatCode uses, together
            // with the entity and an optional plant.
            Parameters.Add(new Parameter(AppConstant.DBParameter, 125));
            // heatNumber is dereferenced with no null check, so a null argument throws
            // NullReferenceException before any database call is made.
            Parameters.Add(new Parameter("@entityId", heatNumber.EntityId));
            // PlantId is added only when it is non-blank. For example, PlantId "  " leaves the
            // plant filter out, while "P1" sends it.
            if (!string.IsNullOrWhiteSpace(heatNumber.PlantId)) Parameters.Add(new Parameter(AppConstant.PlantIdString, heatNumber.PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.StoredProc_Production, Parameters);
        }

        /// <summary>
        /// Get GradeWiseMeltingCost result using procedure.
        /// </summary>
        public DataTable GetGradeWiseMeltingCost(DateTime startDate, DateTime endDate, bool isInwardBatchWise, int metalId, int IsApp, int BatchId)
        {
            // Every argument is sent unconditionally, including metalId 0 and BatchId 0. This
            // differs from the other methods here, which drop a zero metal id.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.StartDate, startDate));
            Parameters.Add(new Parameter(AppConstant.EndDate, endDate));
            // The bool isInwardBatchWise is sent as is, and IsApp and BatchId follow as plain
            // integers.
            Parameters.Add(new Parameter(AppConstant.IsInwardBatchWise, isInwardBatchWise));
            Parameters.Add(new Parameter("@MetalId", metalId));
            Parameters.Add(new Parameter(AppConstant.IsAppParam, IsApp));
            Parameters.Add(new Parameter(AppConstant.BatchIdParam, BatchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GradeWiseMeltingCost", Parameters);
        }

        /// <summary>
        /// Get AvgHeatTime result using procedure.
        /// </summary>
        public DataTable GetAvgHeatTime(DateTime startDate, DateTime endDate, int operatorId, string furnace, string shift, int entityId, string plantID)
        {
            // The start and end dates are always sent, and operator, furnace and shift narrow the
            // "AvgHeatTimeChart" result only when they are set.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.StartDate, startDate));
            Parameters.Add(new Parameter(AppConstant.EndDate, endDate));
            // An operatorId of 0 means all operators, so the parameter is omitted. A blank furnace
            // or shift is omitted in the same way by the next two checks.
            if(operatorId != 0)Parameters.Add(new Parameter(AppConstant.OperatorId, operatorId));
            if (!string.IsNullOrWhiteSpace(furnace))Parameters.Add(new Parameter(AppConstant.Furnace, furnace));
            if (!string.IsNullOrWhiteSpace(shift))Parameters.Add(new Parameter(AppConstant.Shift, shift));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            // plantID is added even when it is null or blank, unlike the optional filters above
            // it.
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "AvgHeatTimeChart", Parameters);
        }

        /// <summary>
        /// Get Production Month wise Report.
        /// </summary>
        public DataTable GetMonthWiseProduction(DateTime startDate, DateTime endDate, bool isProductionDate,  int entityId, string plantId)
        {
            List<Parameter> Parameters = new List<Parameter>();
            // The full DateTime values go out under the StartYear and EndYear parameter names
            // rather than StartDate and EndDate.
            Parameters.Add(new Parameter(AppConstant.StartYear, startDate));
            Parameters.Add(new Parameter(AppConstant.EndYear, endDate));
            // isProductionDate is always sent, as a bool flag beside the range.
            Parameters.Add(new Parameter(AppConstant.IsProductionDate, isProductionDate));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.MonthWiseProductionDetail, Parameters);
        }

        /// <summary>
        /// Get  Month wise production vs dispatch Report.
        /// </summary>
        public DataTable GetMonthWiseProductionVsDispatchReport(DateTime startDate, DateTime endDate, bool isQtyWise, Guid castingId, Guid customerId, int metalId, int entityId, string plantId)
        {
            // This uses the same StartYear and EndYear keys as GetMonthWiseProduction, plus the
            // always-sent IsQtyWise flag.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.StartYear, startDate));
            Parameters.Add(new Parameter(AppConstant.EndYear, endDate));
            Parameters.Add(new Parameter(AppConstant.IsQtyWise, isQtyWise));
            // Casting and customer are added only when IsNullOrEmpty is false for their Guid, and
            // metal only when metalId is not 0. These three keys come from Constant rather than
            // AppConstant.
            if(!castingId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CastingId, castingId));
            if(!customerId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CustomerId, customerId));
            if (metalId != 0) Parameters.Add(new Parameter(Constant.MetalId, metalId));
            // Entity and plant are sent on every call, whichever optional filters were added.
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.MonthWiseProductionVsDispatch, Parameters);
        }

        /// <summary>
        /// Get Casting wise production trend chart.
        /// </summary>
        public DataTable GetCastingProductionTrendChart(Guid castingId, string castingName, int metalId, string metalName, string metalGroup,  int entityId, string plantId)
        {
            // No date range is sent; the trend is filtered only by the optional casting and metal
            // values plus entity and plant.
            List<Parameter> Parameters = new List<Parameter>();
            if(!castingId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CastingId, castingId));
            if (!string.IsNullOrWhiteSpace(castingName))
                Parameters.Add(new Parameter(Constant.CastingName, castingName));
            if (!string.IsNullOrWhiteSpace(metalName))
                Parameters.Add(new Parameter(Constant.MetalName, metalName));
            // metalGroup is sent under the Constant.MetalType key.
            if (!string.IsNullOrWhiteSpace(metalGroup))
                Parameters.Add(new Parameter(Constant.MetalType, metalGroup));
            // metalId 0 omits the metal id filter, but metalName and metalGroup can still filter
            // by metal through their string parameters.
            if (metalId != 0) Parameters.Add(new Parameter(Constant.MetalId, metalId));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.CastingProductionTrendChart, Parameters);
        }

        /// <summary>
        /// Get Production vs Rejection trend chart.
        /// </summary>
        public DataTable GetProductionVsRejectionTrendChart(Guid castingId, string castingName, int metalId, string metalName, string metalGroup, Guid customerId, string customerName, string customerGroup, int entityId, string plantId)
        {
            // The casting, metal and customer filters are each optional, so a call with all of
            // them unset sends only EntityId and PlantId.
            List<Parameter> Parameters = new List<Parameter>();
            if (!castingId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CastingId, castingId));
            if (!customerId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CustomerId, customerId));
            if (!string.IsNullOrWhiteSpace(castingName))
                Parameters.Add(new Parameter(Constant.CastingName, castingName));
            if (!string.IsNullOrWhiteSpace(metalName))
                Parameters.Add(new Parameter(Constant.MetalName, metalName));
            if (!string.IsNullOrWhiteSpace(metalGroup))
                Parameters.Add(new Parameter(Constant.MetalType, metalGroup));
            // customerGroup and customerName are the customer-side string filters; a whitespace
            // value is treated like null and not sent.
            if (!string.IsNullOrWhiteSpace(customerGroup))
                Parameters.Add(new Parameter(Constant.CustomerGroup, customerGroup));
            if (!string.IsNullOrWhiteSpace(customerName))
                Parameters.Add(new Parameter(Constant.CustomerName, customerName));
            if (metalId != 0) Parameters.Add(new Parameter(Constant.MetalId, metalId));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.ProductionVsRejectionTrendChart, Parameters);
        }

        /// <summary>
        /// Get Production vs Rejection trend chart Drill through infomation.
        /// </summary>
        public DataTable GetProductionVsRejectionTrendChartDrillThrough(Guid castingId, string castingName, int metalId, string metalName, string metalGroup, Guid customerId, string customerName, string customerGroup, string month, int yearId, int entityId, string plantId)
        {
            // This builds the same optional filter set as GetProductionVsRejectionTrendChart and
            // then adds the month and year of the clicked point, so the two calls stay consistent
            // when filters are changed.
            List<Parameter> Parameters = new List<Parameter>();
            if (!castingId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CastingId, castingId));
            if (!customerId.IsNullOrEmpty())
                Parameters.Add(new Parameter(Constant.CustomerId, customerId));
            if (!string.IsNullOrWhiteSpace(castingName))
                Parameters.Add(new Parameter(Constant.CastingName, castingName));
            if (!string.IsNullOrWhiteSpace(metalName))
                Parameters.Add(new Parameter(Constant.MetalName, metalName));
            if (!string.IsNullOrWhiteSpace(metalGroup))
                Parameters.Add(new Parameter(Constant.MetalType, metalGroup));
            if (!string.IsNullOrWhiteSpace(customerGroup))
                Parameters.Add(new Parameter(Constant.CustomerGroup, customerGroup));
            if (!string.IsNullOrWhiteSpace(customerName))
                Parameters.Add(new Parameter(Constant.CustomerName, customerName));
            if (metalId != 0) Parameters.Add(new Parameter(Constant.MetalId, metalId));
            // month is sent as a string even when it is null or blank, and yearId is sent under
            // the Constant.StartYear key even when it is 0. Both are required to pick the drilled
            // period.
            Parameters.Add(new Parameter(Constant.ProductionMonth, month));
            Parameters.Add(new Parameter(Constant.StartYear, yearId));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.ProductionVsRejectionTrendChartDrillThrough, Parameters);
        }

        /// <summary>
        /// Get grade wise production.
        /// </summary>
        public DataTable GetGradeWiseProductionChart(DateTime startDate, DateTime endDate,  int entityId, string plantId)
        {
            // All four values are always sent to GradeWiseProductionChart, with no optional
            // filters.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.StartDate, startDate));
            Parameters.Add(new Parameter(AppConstant.EndDate, endDate));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.GradeWiseProductionChart, Parameters);
        }

        /// <summary>
        /// Get HighestRejectionAndNoRejection.
        /// </summary>
        public DataSet GetHighestRejectionAndNoRejection(int entityId, string plantId, DateTime startDate, DateTime endDate)
        {
            // This returns a DataSet instead of a DataTable, so every result set the procedure
            // produces is kept, not just the first.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            // The date range uses the Constant.StarTime and Constant.EndTime keys, not
            // AppConstant.StartDate and AppConstant.EndDate.
            Parameters.Add(new Parameter(Constant.StarTime, startDate));
            Parameters.Add(new Parameter(Constant.EndTime, endDate));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "HighestRejectionAndNoRejection", Parameters);
        }

        /// <summary>
        /// Get MonthWiseLoss.
        /// </summary>
        public DataTable GetMonthWiseLoss(int entityId, string plantId)
        {
            // Only entity and plant are sent, so any period selection is left to the procedure.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, Constant.MonthWiseLoss, Parameters);
        }
        #endregion

        #region PendingProduction
        /// <summary>
        /// GetPendingProduction with Assembly detail
        /// </summary>
        public DataTable GetPendingProductionWithAssembly(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId,
            Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? startDate,
            DateTime endDate, bool IsExcessReport, bool ShowAll, bool excludeScheduleOrder, bool isCustomerWiseGrouping, bool excludePendingQty, int parameter, bool OrderApprovalRequire,
            bool MoldPlanAuto, bool includePreviousDayPlanning, int PatternTypeId)
        {
            // The caller supplies the DBParameter value through parameter, whereas
            // GetPendingProduction derives it from isOrderWise.
            List<Parameter> Parameters = new List<Parameter>();
            Parameters.Add(new Parameter(AppConstant.DBParameter, parameter));
            // The excludeScheduleOrder and orderWisePouring flags are always sent, before the
            // optional filters.
            Parameters.Add(new Parameter(AppConstant.ExcludeScheduleOrder, excludeScheduleOrder));
            Parameters.Add(new Parameter(AppConstant.OrderWisePouring, orderWisePouring));
            // The id filters are each added only when IsNullOrEmpty is false for their Guid, and
            // metalId and sandTypeId only when they are not 0.
            if (!dieId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.DieId, dieId));
            if (!castingId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CastingId, castingId));
            if (metalId != 0) Parameters.Add(new Parameter(AppConstant.MetalId, metalId));
            if (!string.IsNullOrWhiteSpace(metalType)) Parameters.Add(new Parameter(AppConstant.MetalType, metalType));
            if (!string.IsNullOrWhiteSpace(orderNo)) Parameters.Add(new Parameter(AppConstant.OrderNo, orderNo));
            // castingName is sent under the AppConstant.ItemName key.
            if (!string.IsNullOrWhiteSpace(castingName)) Parameters.Add(new Parameter(AppConstant.ItemName, castingName));
            if (!customerId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerId, customerId));
            if (!patternId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.PatternId, patternId));
            if (!moldlineId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.MoldlineId, moldlineId));
            if (!customerOrderId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerOrderId, customerOrderId));
            // priority and core use -1 as "no filter", because 0 is a valid value for them. For
            // example, priority 0 is sent, while -1 is left out.
            if (priority != -1) Parameters.Add(new Parameter(AppConstant.Priority, priority));
            if (sandTypeId != 0) Parameters.Add(new Parameter(AppConstant.SandTypeId, sandTypeId));
            if (core != -1) Parameters.Add(new Parameter(AppConstant.Core, core));
            // startDate is sent even when it is null, and endDate is always sent. This differs
            // from GetPendingProduction, which drops null, MinValue and MaxValue dates.
            Parameters.Add(new Parameter(AppConstant.StartDate, startDate));
            Parameters.Add(new Parameter(AppConstant.EndDate, endDate));
            Parameters.Add(new Parameter(AppConstant.AvailPattern, availPattern));
            Parameters.Add(new Parameter(AppConstant.Active, active));
            Parameters.Add(new Parameter(AppConstant.IsIncludeInSafetyStock, includeSaftyStock));
            // The customer-wise grouping flag uses the literal key "@IsCustomerWiseGroup" rather
            // than an AppConstant name, and GetPendingProduction uses the same key.
            Parameters.Add(new Parameter("@IsCustomerWiseGroup", isCustomerWiseGrouping));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            // The remaining flags and PatternTypeId are sent on every call, so the procedure
            // always receives an explicit true, false or number for each.
            Parameters.Add(new Parameter(AppConstant.IsExcessReport, IsExcessReport));
            Parameters.Add(new Parameter(AppConstant.ShowAll, ShowAll));
            Parameters.Add(new Parameter(AppConstant.ExcludePendingQty, excludePendingQty));
            Parameters.Add(new Parameter(AppConstant.OrderApprovalRequire, OrderApprovalRequire));
            Parameters.Add(new Parameter(AppConstant.MoldPlanAuto, MoldPlanAuto));
            Parameters.Add(new Parameter(AppConstant.IncludePreviousDayPlanning, includePreviousDayPlanning));
            Parameters.Add(new Parameter(AppConstant.PatternTypeId, PatternTypeId));
            // The call goes to StoredProc_PendingProductionWithAssembly, not to
            // StoredProc_StockReport, which the next two methods use.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.StoredProc_PendingProductionWithAssembly, Parameters);
        }

        /// <summary>
        /// Get Pending Production using procedure.
        /// </summary>
        public DataTable GetPendingProduction(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId,
            Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? startDate,
            DateTime? endDate, bool IsExcessReport, bool ShowAll, bool excludeScheduleOrder, bool isCustomerWiseGrouping, bool excludePendingQty, bool OrderApprovalRequire, bool MoldPlanAuto, bool includePreviousDayPlanning, int PatternTypeId)
        {
            List<Parameter> Parameters = new List<Parameter>();
            // isOrderWise picks DBParameter 2 when true and 1 when false for
            // StoredProc_StockReport.
            if (isOrderWise) Parameters.Add(new Parameter(AppConstant.DBParameter, 2));
            else Parameters.Add(new Parameter(AppConstant.DBParameter, 1));
            Parameters.Add(new Parameter(AppConstant.ExcludeScheduleOrder, excludeScheduleOrder));
            Parameters.Add(new Parameter(AppConstant.OrderWisePouring, orderWisePouring));
            if (!dieId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.DieId, dieId));
            if (!castingId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CastingId, castingId));
            if (metalId != 0) Parameters.Add(new Parameter(AppConstant.MetalId, metalId));
            if (!string.IsNullOrWhiteSpace(metalType)) Parameters.Add(new Parameter(AppConstant.MetalType, metalType));
            if (!string.IsNullOrWhiteSpace(orderNo)) Parameters.Add(new Parameter(AppConstant.OrderNo, orderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) Parameters.Add(new Parameter(AppConstant.ItemName, castingName));
            if (!customerId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerId, customerId));
            if (!patternId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.PatternId, patternId));
            if (!moldlineId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.MoldlineId, moldlineId));
            if (!customerOrderId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerOrderId, customerOrderId));
            if (priority != -1) Parameters.Add(new Parameter(AppConstant.Priority, priority));
            if (sandTypeId != 0) Parameters.Add(new Parameter(AppConstant.SandTypeId, sandTypeId));
            if (core != -1) Parameters.Add(new Parameter(AppConstant.Core, core));
            // Convert.ToString returns an empty string for a null DateTime?, so null is skipped
            // here. MinValue and MaxValue are also rejected, so for example startDate =
            // DateTime.MinValue sends no StartDate at all.
            if (!string.IsNullOrWhiteSpace(Convert.ToString(startDate)) && startDate != DateTime.MinValue && startDate != DateTime.MaxValue)
            {
                Parameters.Add(new Parameter(AppConstant.StartDate, startDate));
            }
            // endDate is filtered the same way as startDate: it is sent only when it has a value
            // that is neither MinValue nor MaxValue.
            if (!string.IsNullOrWhiteSpace(Convert.ToString(endDate)) && endDate != DateTime.MinValue && endDate != DateTime.MaxValue)
            {
                Parameters.Add(new Parameter(AppConstant.EndDate, endDate));
            }
            Parameters.Add(new Parameter(AppConstant.AvailPattern, availPattern));
            Parameters.Add(new Parameter(AppConstant.Active, active));
            Parameters.Add(new Parameter(AppConstant.IsIncludeInSafetyStock, includeSaftyStock));
            // The same literal "@IsCustomerWiseGroup" key as in GetPendingProductionWithAssembly
            // is used, so a rename on the procedure side must touch both methods.
            Parameters.Add(new Parameter("@IsCustomerWiseGroup", isCustomerWiseGrouping));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            Parameters.Add(new Parameter(AppConstant.IsExcessReport, IsExcessReport));
            Parameters.Add(new Parameter(AppConstant.ShowAll, ShowAll));
            Parameters.Add(new Parameter(AppConstant.ExcludePendingQty, excludePendingQty));
            Parameters.Add(new Parameter(AppConstant.OrderApprovalRequire, OrderApprovalRequire));
            Parameters.Add(new Parameter(AppConstant.MoldPlanAuto, MoldPlanAuto));
            Parameters.Add(new Parameter(AppConstant.IncludePreviousDayPlanning, includePreviousDayPlanning));
            Parameters.Add(new Parameter(AppConstant.PatternTypeId, PatternTypeId));
            // The call shares StoredProc_StockReport with GetPendingProductionCustomerWise; only
            // the DBParameter value and the parameter set tell them apart.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.StoredProc_StockReport, Parameters);
        }

        /// <summary>
        /// Get Pending Production Customer Wise using procedure.
        /// </summary>
        public DataTable GetPendingProductionCustomerWise(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType,
            string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId,
            int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? StartDate, DateTime EndDate, bool OrderApprovalRequire, bool MoldPlanAuto, bool includePreviousDayPlanning, int PatternTypeId)
        {
            List<Parameter> Parameters = new List<Parameter>();
            // The fixed DBParameter 4 is sent to the same StoredProc_StockReport procedure as
            // GetPendingProduction. The ExcludeScheduleOrder, IsCustomerWiseGroup, IsExcessReport,
            // ShowAll and ExcludePendingQty keys are not sent from here.
            Parameters.Add(new Parameter(AppConstant.DBParameter, 4));
            Parameters.Add(new Parameter(AppConstant.OrderWisePouring, orderWisePouring));
            if (!dieId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.DieId, dieId));
            if (!castingId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CastingId, castingId));
            if (metalId != 0) Parameters.Add(new Parameter(AppConstant.MetalId, metalId));
            if (!string.IsNullOrWhiteSpace(metalType)) Parameters.Add(new Parameter(AppConstant.MetalType, metalType));
            if (!string.IsNullOrWhiteSpace(orderNo)) Parameters.Add(new Parameter(AppConstant.OrderNo, orderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) Parameters.Add(new Parameter(AppConstant.ItemName, castingName));
            if (!customerId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerId, customerId));
            if (!patternId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.PatternId, patternId));
            if (!moldlineId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.MoldlineId, moldlineId));
            if (!customerOrderId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerOrderId, customerOrderId));
            // As in the other pending methods, -1 disables the priority and core filters and 0
            // disables the sand type filter.
            if (priority != -1) Parameters.Add(new Parameter(AppConstant.Priority, priority));
            if (sandTypeId != 0) Parameters.Add(new Parameter(AppConstant.SandTypeId, sandTypeId));
            if (core != -1) Parameters.Add(new Parameter(AppConstant.Core, core));
            // A null StartDate becomes an empty string and is skipped. EndDate is a non-nullable
            // DateTime, so its string is never blank and it is always sent, DateTime.MinValue
            // included.
            if (!string.IsNullOrWhiteSpace(Convert.ToString(StartDate))) Parameters.Add(new Parameter(AppConstant.StartDate, StartDate));
            if (!string.IsNullOrWhiteSpace(Convert.ToString(EndDate))) Parameters.Add(new Parameter(AppConstant.EndDate, EndDate));
            Parameters.Add(new Parameter(AppConstant.AvailPattern, availPattern));
            Parameters.Add(new Parameter(AppConstant.Active, active));
            Parameters.Add(new Parameter(AppConstant.IsIncludeInSafetyStock, includeSaftyStock));
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            // OrderApprovalRequire, MoldPlanAuto and PatternTypeId are always sent, while
            // IncludePreviousDayPlanning is not sent by this method.
            Parameters.Add(new Parameter(AppConstant.OrderApprovalRequire, OrderApprovalRequire));
            Parameters.Add(new Parameter(AppConstant.MoldPlanAuto, MoldPlanAuto));
            Parameters.Add(new Parameter(AppConstant.PatternTypeId, PatternTypeId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, AppConstant.StoredProc_StockReport, Parameters);
        }

        /// <summary>
        /// Get Pending Production Schedule balanc  using procedure.
        /// </summary>
        public DataTable GetPendingProduction_ScheduleBal(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId,
           Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? StartDate,
           DateTime EndDate)
        {
            // No DBParameter is sent; the "ScheduleBalance" procedure is called with the filter
            // list directly.
            List<Parameter> Parameters = new List<Parameter>();
            if (!dieId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.DieId, dieId));
            if (!castingId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CastingId, castingId));
            if (metalId != 0) Parameters.Add(new Parameter(AppConstant.MetalId, metalId));
            if (!string.IsNullOrWhiteSpace(metalType)) Parameters.Add(new Parameter(AppConstant.MetalType, metalType));
            if (!string.IsNullOrWhiteSpace(orderNo)) Parameters.Add(new Parameter(AppConstant.OrderNo, orderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) Parameters.Add(new Parameter(AppConstant.ItemName, castingName));
            if (!customerId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.CustomerId, customerId));
            if (!patternId.IsNullOrEmpty()) Parameters.Add(new Parameter(AppConstant.PatternId, patternId));
            // priority and core use the -1 sentinel here as well, and sandTypeId and metalId use
            // 0.
            if (priority != -1) Parameters.Add(new Parameter(AppConstant.Priority, priority));
            if (sandTypeId != 0) Parameters.Add(new Parameter(AppConstant.SandTypeId, sandTypeId));
            if (core != -1) Parameters.Add(new Parameter(AppConstant.Core, core));
            // availPattern and active are always sent as explicit bools.
            Parameters.Add(new Parameter(AppConstant.AvailPattern, availPattern));
            Parameters.Add(new Parameter(AppConstant.Active, active));
            // StartDate is added even when it is null, and EndDate is always added, with no
            // MinValue or MaxValue checks.
            Parameters.Add(new Parameter(AppConstant.StartDate, StartDate));
            Parameters.Add(new Parameter(AppConstant.EndDate, EndDate));
            // Entity and plant close the list and are always sent, as in every other method in
            // this class.
            Parameters.Add(new Parameter(AppConstant.EntityId, entityId));
            Parameters.Add(new Parameter(AppConstant.PlantIdString, plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ScheduleBalance", Parameters);
        }
        #endregion
    }
}
