/*
 * Holds item classification, customer, plant, pattern, core, order, inward, paging, date-range and
 * casting values for pattern GRN requests. It has no logic. Two properties have initializers: Type
 * starts as string.Empty, and IsCastingInward starts as false. Everything else keeps the language
 * default.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternGRNRegisterRequestContext
    {
        public int IsSRNService { get; set; }
        public Guid PurchaseItemTypeId { get; set; }
        public Guid PurchaseItemGroupId { get; set; }
        public Guid PurchaseItemCategoryId { get; set; }
        /// <summary>
        /// PurchaseItem_Id and PurchaseItemId below are two separate Guid properties. Setting one
        /// leaves the other at Guid.Empty.
        /// </summary>
        public Guid PurchaseItem_Id { get; set; }
        public int OnlyPurchaseItem { get; set; }
        public Guid CustomerId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public Guid CorePatternId { get; set; }
        public int IsMatInwJobWork { get; set; }
        /// <summary>
        /// IsPo is a string rather than a bool, so any text is accepted.
        /// </summary>
        public string IsPo { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PurchaseItemId { get; set; }
        public Guid PurchaseOrderId { get; set; }
        public Guid PurchaseItemSubGroupId { get; set; }
        public Guid InwardId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public string RefDocNo { get; set; }
        /// <summary>
        /// Type is initialised to string.Empty, so it is null only if a caller assigns null
        /// explicitly.
        /// </summary>
        public string Type { get; set; } = string.Empty;
        public Guid PatternId { get; set; }
        public Guid CoreBoxId { get; set; }
        public int SeriesId { get; set; }
        public bool IsCastingInward { get; set; } = false;
        public int IsPageType { get; set; }
        public bool JobOrderEnable { get; set; }
        /// <summary>
        /// RawMaterialDetailId is a long, while most ids in this class are Guids.
        /// </summary>
        public long RawMaterialDetailId { get; set; }
        public int PlantId { get; set; }
        public bool EditMode { get; set; }
        public Guid CastingId { get; set; }
        public Guid InwardCastingPurchaseId { get; set; }
    }
}
