/*
 * Holds the values for a customer order register request as settable auto-properties, with no
 * behaviour, validation or initializers. Every unset value keeps its language default: Guid.Empty
 * for Guids, DateTime.MinValue for dates, 0 for numbers, false for flags and null for strings. A
 * reader of this object cannot tell an omitted value from one that was deliberately set to that
 * default.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Models.Request
{
    public class CustomerOrderRegisterRequestContext
    {
        public Guid CustomerID { get; set; }
        public int EntityId { get; set; }
        /// <summary>
        /// PlantIdString and PlantId are independent, so setting one never fills the other. PlantId
        /// is a long here, while several sibling request classes declare it as an int.
        /// </summary>
        public string PlantIdString { get; set; }
        public long PlantId { get; set; }
        public Guid CastingId { get; set; }
        public int MetalId { get; set; }
        public string IsType { get; set; }
        public int ViewPartNo { get; set; }
        public bool IsOnlyRouteCasting { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public string CustomerOrderNo { get; set; }
        public Guid CustomerOrderId { get; set; }
        public string CastingName { get; set; }
        public string OtherName { get; set; }
        /// <summary>
        /// StartDate and EndDate are non-nullable, so an omitted range arrives as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool OrderStatus { get; set; }
        /// <summary>
        /// All, Active and Cancel are separate booleans, and nothing here stops more than one of
        /// them being true at once.
        /// </summary>
        public bool All { get; set; }
        public bool Active { get; set; }
        public bool Cancel { get; set; }
        public int SeriesId { get; set; }
        public string OaSRNo { get; set; }
        public string PageName { get; set; }
        public int CondOfSupply { get; set; }
        public int InvoiceSeriesId { get; set; }
        public Guid OrderID { get; set; }
        public int UserId { get; set; }
        public Guid DepartmentID { get; set; }
        public bool ShowSPDescription { get; set; }
        public bool IsWorkOrderOrOrderAcceptance { get; set; }
        public string MetalName { get; set; }
        public int ViewBlock { get; set; }
        public DateTime DeletedOn { get; set; }
        public int SrNo { get; set; }
        public Guid OrderTranseId { get; set; }
        public Guid OrderServiceItemID { get; set; }
        public Guid OrderSetItemTransID { get; set; }
        public string ShortCloseReason { get; set; }
    }
}
