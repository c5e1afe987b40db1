// Stand-in for the business layer's StockSummaryReport (namespace BAL.Reports), which is not part of this project:
// it keeps no product logic and hands back the table that the procedure ReportCustomerWiseCastingWiseStockBreakUp returned.
using System.Data;

namespace BAL.Reports
{
    public class StockSummaryReport
    {
        public DataTable GetStockTransferBreakUp(DataTable dt)
        {
            return dt;
        }
    }
}
