/*
 * Groups the request values for purchase-order details: entity, PlantId as a string, supplier,
 * item, order, casting, group and type ids, date ranges, and several flags.
 */
using System;

namespace DAL.Models
{
    public class PODetailsRequestContext
    {
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public Guid SupplierId { get; set; }

        public Guid Itemid { get; set; }
        public string ItemName { get; set; }

        public Guid PurchaseOrderId { get; set; }

        public Guid CastingId { get; set; }
        public string CastingName { get; set; }

        public Guid GroupId { get; set; }
        public Guid SubGroupId { get; set; }
        public Guid TypeId { get; set; }

        public int SeriesId { get; set; }
        public bool IsPendingInward { get; set; }
        /// <summary>
        /// OrderDateFrom and OrderDateTo are non-nullable and read DateTime.MinValue when unset.
        /// StartDate and EndDate are nullable and stay null. The two pairs therefore signal an
        /// absent range differently.
        /// </summary>
        public DateTime OrderDateFrom { get; set; }
        public DateTime OrderDateTo { get; set; }

        public int MetalID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public string PageType { get; set; }

        /// <summary>
        /// EditTime, Category and storeSummary are ints and read 0 when unset.
        /// </summary>
        public int EditTime { get; set; }
        public bool AllItem { get; set; }

        public DateTime ReturnDate { get; set; }
        public double ScrapQty { get; set; }

        public bool IsInwardBatchWise { get; set; }
        public bool IsRRAutoIsuue { get; set; }
        public int Category { get; set; }
        public double Rate { get; set; }
        public int storeSummary { get; set; }
        public string POStatus { get; set; }
        public bool IsJobOutForCasting { get; set; }
        public Guid CustomerId { get; set; }
        public bool ExcludeZeroValues { get; set; }
    }
}
