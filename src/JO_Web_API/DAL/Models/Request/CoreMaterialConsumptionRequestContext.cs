/*
 * Filters for a core material consumption query by item, pattern, entity, plant ids and date
 * range, with paging values and two switches for group-wise sand consumption and date-wise output.
 */
using System;

namespace DAL.Models.Request
{
    public class CoreMaterialConsumptionRequestContext
    {
        public Guid PurchaseItemId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PatternId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsGroupWiseSandConsumption { get; set; }
        public bool IsDateWise { get; set; }
    }

}
