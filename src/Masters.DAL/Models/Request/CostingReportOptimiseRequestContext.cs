/*
 * Packs a date range plus metal, casting, plant and flag values into plain settable properties
 * with no logic.
 */
using System;

namespace DAL.Models.Request
{
     public class CostingReportOptimiseRequestContext
    {
        public int Para { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string RateType { get; set; }
        public int MetalID { get; set; }
        public Guid CastingId { get; set; }
        public string MetalName { get; set; }
        public string MetalGroup { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public bool FoundryReturnCost { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PageType { get; set; }
        public Guid PriID { get; set; }
        /// <summary>
        /// IsForging and IsAssembly are ints, while IsInwardBatchWise and FoundryReturnCost are
        /// bools, so the first two take any int value, not only true or false.
        /// </summary>
        public int IsForging { get; set; }
        public int IsAssembly { get; set; }
    }
}
