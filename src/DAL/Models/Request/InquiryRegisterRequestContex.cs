/*
 * Holds paging, date-range, series, customer, inquiry, entity and plant values as mutable
 * properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class InquiryRegisterRequestContex
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Active { get; set; }
        public int SeriesId { get; set; }
        public Guid CustomerId { get; set; }
        public Guid InquiryId { get; set; }
        public int EntityId { get; set; }
        /// <summary>
        /// PlantId is a string here, not a number as in some sibling classes.
        /// </summary>
        public string PlantId { get; set; }
        /// <summary>
        /// IsAll is an int rather than a bool, so it is not limited to 0 or 1.
        /// </summary>
        public int IsAll { get; set; }
        public Guid InquiryTransId { get; set; }
    }
}
