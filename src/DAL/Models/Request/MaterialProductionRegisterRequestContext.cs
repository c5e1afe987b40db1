/*
 * Carries the filters for a material production register query: an entity and a FromDate to ToDate
 * range, plant scope as a string, a production type, and item, BOMId, operator and shift keys.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Material Production Register operations
    /// </summary>

    public class MaterialProductionRegisterRequestContext
    {
        public long EntityId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string PlantIdString { get; set; }
        public int ProductionType { get; set; }
        public Guid PurchaseItemId { get; set; }
        public Guid BOMId { get; set; }
        public int OperatorID { get; set; }
        public int ShiftId { get; set; }
    }

    
}
