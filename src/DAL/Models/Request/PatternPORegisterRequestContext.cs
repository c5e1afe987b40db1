/*
 * Holds paging, status, item, customer, order, date-range, series, plant and display flags as
 * mutable properties with no behaviour. PlantId and CreatedBy are strings here.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternPORegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public bool OrderStatus { get; set; }
        public bool ShowAll { get; set; }
        public bool CancelStatus { get; set; }
        public Guid ItemId { get; set; }
        public Guid CustomerId { get; set; }
        public string CustomerOrderNo { get; set; }
        public Guid PurchaseOrderId { get; set; }
        public string ItemName { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int SeriesId { get; set; }
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public string OANo { get; set; }
        public Guid CustomerOrderId { get; set; }
        public string CreatedBy { get; set; }
        public string PageName { get; set; }
        public string CustomerName { get; set; }
        public string ItemCode { get; set; }
        /// <summary>
        /// The explicit false matches the bool default, so ChkWithBasicDetails starts false either
        /// way.
        /// </summary>
        public bool ChkWithBasicDetails { get; set; } = false;
        public bool PODownload { get; set; }
    }
}
