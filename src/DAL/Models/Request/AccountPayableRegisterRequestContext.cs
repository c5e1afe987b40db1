/*
 * Holds the paging and filter values for an accounts payable register request as settable
 * properties. Nothing here validates them, so unset members keep their type defaults.
 */
using System;

namespace DAL.Models.Request
{
    public class AccountPayableRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PurchaseInvoiceId { get; set; }
        public Guid SupplierId { get; set; }
        /// <summary>
        /// StartDate and EndDate are independent, and no check here keeps StartDate at or before
        /// EndDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int EntityId { get; set; }
        public Guid AccountPaybleId { get; set; }
        public string CreatedBy { get; set; }
        public string InvoiceNo { get; set; }
        public string SupplierName { get; set; }
    }
}
