namespace DAL
{
    /// <summary>
    /// Parameter and procedure names of the production reports (DAL/ProductionRepository.cs).
    /// Values as the same procedures and parameters carry them elsewhere in src/ (StockReport: GetPendingProductionGradeWise,
    /// Production: GetHeatNoOfAvailStock); "not found" marks a name that nothing in src/ gives, taken as written.
    /// </summary>
    internal static class AppConstant
    {
        public const string DBParameter = "@Parameter";
        public const string StoredProc_Production = "Production";
        public const string StoredProc_StockReport = "StockReport";
        public const string StoredProc_PendingProductionWithAssembly = "PendingProductionWithAssembly"; // not found
        public const string MonthWiseProductionDetail = "MonthWiseProductionDetail"; // not found
        public const string MonthWiseProductionVsDispatch = "MonthWiseProductionVsDispatch"; // not found
        public const string CastingProductionTrendChart = "CastingProductionTrendChart"; // not found
        public const string ProductionVsRejectionTrendChart = "ProductionVsRejectionTrendChart"; // not found
        public const string ProductionVsRejectionTrendChartDrillThrough = "ProductionVsRejectionTrendChartDrillThrough"; // not found
        public const string GradeWiseProductionChart = "GradeWiseProductionChart"; // not found
        /// <summary>
        /// Parameter names keep the leading @ so they can be handed to Parameter as they are.
        /// </summary>
        public const string EntityId = "@EntityId";
        public const string PlantIdString = "@PlantIdString";
        public const string StartDate = "@StartDate";
        public const string EndDate = "@EndDate";
        public const string StartYear = "@StartYear";
        public const string EndYear = "@EndYear"; // not found
        public const string RejectionDateFrom = "@RejectionDateFrom";
        public const string RejectionDateTo = "@RejectionDateTo";
        public const string IsInwardBatchWise = "@IsInwardBatchWise";
        public const string IsAppParam = "@IsApp";
        public const string BatchIdParam = "@BatchId";
        public const string OperatorId = "@OperatorId";
        public const string Furnace = "@Furnace";
        public const string Shift = "@Shift";
        public const string IsProductionDate = "@IsProductionDate";
        public const string IsQtyWise = "@isQtywise";
        public const string DieId = "@DieID";
        public const string CastingId = "@CastingID";
        public const string MetalId = "@MetalID";
        public const string MetalType = "@MetalType";
        public const string OrderNo = "@OrderNo";
        public const string ItemName = "@ItemName";
        public const string CustomerId = "@CustomerID";
        public const string PatternId = "@PatternId";
        public const string MoldlineId = "@MoldlineId";
        public const string CustomerOrderId = "@CustomerOrderId";
        public const string Priority = "@Priority";
        public const string SandTypeId = "@SandTypeId";
        public const string Core = "@Core";
        public const string AvailPattern = "@AvailPattern";
        public const string Active = "@Active";
        public const string IsIncludeInSafetyStock = "@IsIncludeInSafetyStock";
        public const string OrderWisePouring = "@OrderWisePouring";
        public const string ShowAll = "@ShowAll";
        public const string OrderApprovalRequire = "@OrderApprovalRequire";
        public const string MoldPlanAuto = "@MoldPlanAuto";
        public const string ExcludeScheduleOrder = "@ExcludeScheduleOrder"; // not found
        public const string IsExcessReport = "@IsExcessReport"; // not found
        public const string ExcludePendingQty = "@ExcludePendingQty"; // not found
        public const string IncludePreviousDayPlanning = "@IncludePreviousDayPlanning"; // not found
        public const string PatternTypeId = "@PatternTypeId"; // not found
    }
}
