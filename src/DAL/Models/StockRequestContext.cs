/*
 * Carries casting, metal, batch, order, item and plant filters for a stock query. PlantId is a
 * string here, unlike the integer PlantId in CuttingEntryRequestContext.
 */
namespace DAL.Models
{
    using System;
    public class StockRequestContext
    {
        public Guid CastingId { get; set; }
        public int MetalId { get; set; }
        public int BatchId { get; set; }
        public Guid OrderTransId { get; set; }
        public string CastingName { get; set; }
        public bool IsUnMapped { get; set; }
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public Guid PurchaseItemId { get; set; }
        public bool IsOnfloor { get; set; }
    }

}
