/*
 * Bundles customer, item, order, outward, paging, date-range, series and plant values as plain
 * settable properties. Unset Guids remain Guid.Empty.
 */
using System;

namespace DAL.Models.Request
{
    public class GetpassRegisterRequestContext
    {
        public Guid CustomerId { get; set; }
        public Guid PurchaseItemId { get; set; }
        public Guid PurchaseOrderId { get; set; }
        public Guid OutwardId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int SeriesId { get; set; }
        /// <summary>
        /// This property is spelled EntityID here, while several sibling classes use EntityId.
        /// Shared code cannot refer to both classes by one property name.
        /// </summary>
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        public string ReturnNo { get; set; }
    }
}
