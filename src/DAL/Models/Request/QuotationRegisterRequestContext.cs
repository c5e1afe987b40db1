/*
 * Holds customer, entity, paging, date-range, series, quotation, plant, activity and filter values
 * as mutable properties with no behaviour.
 */
using System;

namespace DAL.Models.Request
{
    public class QuotationRegisterRequestContext
    {
        public Guid CustomerId { get; set; }
        public int EntityId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Active is an int and IsActive below is a bool. The two are separate and never
        /// synchronised.
        /// </summary>
        public int Active { get; set; }
        public int SeriesId { get; set; }
        public bool IfActiveCustomerNameCode { get; set; }
        /// <summary>
        /// QuotationId is a Guid here, while QuotationRegister declares it as an int.
        /// </summary>
        public Guid QuotationId { get; set; }
        public string PlantId { get; set; }
        public Guid QuotationItemTransId { get; set; }
        public bool IsActive { get; set; }
        public string ModuleIdFilter { get; set; }
        public string LablelIdFilter { get; set; }
        public int PageType { get; set; }
    }
}
