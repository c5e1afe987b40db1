/*
 * Holds pattern, casting, entity, core, plant, sand and molding values for inventory queries as
 * plain properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class InventoryRegisterRequestContext
    {
        public Guid PatternId { get; set; }
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public bool IncludeZero { get; set; }
        public int EntityId { get; set; }
        public int UsedForProduction { get; set; }
        public Guid CoreId { get; set; }
        /// <summary>
        /// PlantId is a string here, while SandTypeId below is a long.
        /// </summary>
        public string PlantId { get; set; }
        public long SandTypeId { get; set; }
        public Guid MoldingTypeId { get; set; }
        public bool ProcessEntryStartFromMolding { get; set; }
    }
}
