/*
 * Defines RequestContext, a base that carries only EntityId, and two requests built on it. One
 * adds a top-result count. The invoice-number request adds plant, page, casting, customer, metal,
 * date-range, proforma and edit-mode filters, plus a list of dispatch transfer details. Both
 * inherit EntityId, so code that accepts RequestContext can read the entity of either.
 */
namespace DAL.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Contract Class to use for operation related to InvoiceNos
    /// </summary>
    public class RequestContext
    {
        public int EntityId { get; set; }
    }
    public class BusinessAnalysisDetailsRequestContext : RequestContext
    {
        public int TopResult { get; set; }
    }
    public class InvoiceNoRequestContext:RequestContext
    {
        public string PlantIdString { get; set; }
        public string PageName { get; set; }
        public bool IsExport { get; set; }
        public Guid CastingId { get; set; }
        public Guid CustomerId { get; set; }
        public int MetalId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int ISProforma { get; set; }
        public bool editMode { get; set; }
        public long dispatchTransId { get; set; }
        public Guid PurchaseItemId { get; set; }
        /// <summary>
        /// Null unless a caller assigns a list, because the class never creates an empty one.
        /// </summary>
        public List<DispatchTransferDetails> DispatchTransferDetails { get; set; }
        public string CompanyCode { get; set; }
    }
    public class DispatchTransferDetails
    {
        public string DispatchUniqueId { get; set; }
        public int Status { get; set; }
    }
}
