/*
 * Carries the inputs of one breakdown-details query: a parameter, page code, month-wise switch, a
 * date range and the entity.
 */
namespace DAL.Models
{
    using System;

    public class BreakDownDetailsRequestContext
    {
        public int Parameter { get; set; }
        public int PageCode { get; set; }
        public bool IsMonthWise { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int EntityId { get; set; }
    }
}
