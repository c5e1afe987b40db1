/*
 * Requests a casting's heat-wise stock breakup, with flags that shape the fetch, plus plant,
 * entity and an optional OrderTranseId.
 */
using System;

namespace DAL.Models.Request
{
   public class FetchHeatwiseStockBreakupRequest
    {
        public Guid CastingId { get; set; }
        public string Method { get; set; }
        public bool IsCastCodeEnable { get; set; }
        public bool DispatchFromProcess { get; set; }
        /// <summary>
        /// IsEdit is an int, unlike the bool flags around it, so values other than 0 and 1 can be
        /// sent.
        /// </summary>
        public int IsEdit { get; set; }
        public bool IsProcessInspectionEnable { get; set; }
        public int MetalId { get; set; }
        public bool IsAssembly { get; set; }
        public bool ForJobIn { get; set; }
        public int DispatchId { get; set; }




        public int PlantId { get; set; }
        public int EntityId { get; set; }
        public Guid? OrderTranseId { get; set; }
    }
}
