/*
 * Groups the request values for the interplant core inward register. PageNumber and PageSize set
 * paging, alongside ids for core, casting, pattern and sand type, a date range, and PlantIdString.
 */
using System;

namespace DAL.Models
{
    public class InterplantCoreInwardRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public Guid CoreId { get; set; }
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public long CoreInwardId { get; set; }
        public long SandTypeId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public Guid PatternId { get; set; }
        public int FromPlantId { get; set; }
        /// <summary>
        /// These int flags default to 0 when unset.
        /// </summary>
        public int IsCoreAvailOnly { get; set; }
        public int UsedForProduction { get; set; }
        public int CoreTransferId { get; set; }
        public int IsReceived { get; set; }
    }
}
