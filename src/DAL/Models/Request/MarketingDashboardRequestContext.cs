/*
 * Carries the filter values for marketing dashboard queries: separate inquiry and quote date
 * windows, entity and plant scope, and one inquiry key.
 */
using System;

namespace DAL.Models.Request
{

    /// <summary>
    /// Request context for marketing dashboard operations
    /// </summary>
    public class MarketingDashboardRequestContext
    {
        public DateTime InquiryDateFrom { get; set; }
        public DateTime InquiryDateTo { get; set; }
        public DateTime QuoteDateFrom { get; set; }
        public DateTime QuoteDateTo { get; set; }
        public int EntityID { get; set; }
        public int PlantID { get; set; }
        /// <summary>
        /// InquiryId is a non-nullable Guid, so it reads as Guid.Empty when it is not set.
        /// </summary>
        public Guid InquiryId { get; set; }
        public string plantIdString { get; set; }
    }
}
