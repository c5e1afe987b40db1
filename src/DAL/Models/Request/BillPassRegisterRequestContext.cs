/*
 * Carries the identifiers and user details for a bill-pass register request, with no logic of its
 * own.
 */
using System;

namespace DAL.Models.Request
{
    public class BillPassRegisterRequestContext
    {
        public Guid CustomerID { get; set; }
        public string InvoiceNo { get; set; }
        public Guid InwardID { get; set; }
        public Guid PurchaseInvoiceID { get; set; }
        /// <summary>
        /// userName, userId and CreatedBy are separate fields, so setting one never fills the
        /// others.
        /// </summary>
        public string userName { get; set; }
        public int userId { get; set; }
        public string CreatedBy { get; set; }
        public int entityId { get; set; }
    }
}
