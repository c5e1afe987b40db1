/*
 * Carries paging, an initial-load value, and item, batch, date-range and process filters for one
 * register query; Guid filters left unset are Guid.Empty.
 */
namespace DAL.Models.Request
{
    using System;

    public class BOQConsumptionRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public string ItemName { get; set; }
        public Guid PurchaseItemId { get; set; }
        public int BatchId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid ProcessID { get; set; }
    }
}
