namespace DAL
{
    /// <summary>
    /// Parameter and procedure names of the production charts (DAL/ProductionRepository.cs), as the sales charts
    /// beside them carry them (DAL/SalesRepository.cs GetCastingSalesTrendChart, GetSalesAmountTrendMoMChartDrillThrough).
    /// </summary>
    internal static class Constant
    {
        public const string CastingId = "@CastingID";
        public const string CastingName = "@CastingName";
        public const string CustomerId = "@CustomerID";
        public const string CustomerName = "@CustomerName";
        public const string CustomerGroup = "@CustomerGroup";
        public const string MetalId = "@MetalID";
        public const string MetalName = "@MetalName";
        public const string MetalType = "@MetalType";
        public const string ProductionMonth = "@ProductionMonth"; // not found; the sales drill-through names its month @SalesMonth
        public const string StartYear = "@StartYear";
        public const string StarTime = "@StartTime";
        public const string EndTime = "@EndTime";
        public const string MonthWiseLoss = "MonthWiseLoss"; // not found
    }
}
