/*
 * Holds filter and edit values for core production register work. Filters cover maker, sand type,
 * core, casting, pattern, reason, customer and plan master, with paging and a date range. It also
 * carries ids and delete markers for a single core production record. Plant appears three ways:
 * PlantIdString, FromPlantId as a string, and PlantId as an int.
 */
using System;

namespace DAL.Models.Request
{
    public class CoreProductionRegisterRequestContext
    {
        public int CoreMakerId { get; set; }
        public int SandTypeId { get; set; }
        public Guid CoreId { get; set; }
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public Guid PatternID { get; set; }
        public int ReasonId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int EntityId { get; set; }
        public int UsedForProduction { get; set; }
        public string PlantIdString { get; set; }
        public Guid CustomerId { get; set; }
        /// <summary>
        /// PlanMasterID is an Int64, wider than the other int ids in this class.
        /// </summary>
        public Int64 PlanMasterID { get; set; }
        public string FromPlantId { get; set; }
        /// <summary>
        /// Molding, Core, CastRejection and Machining are ints, not bools, so nothing here limits
        /// them to two values.
        /// </summary>
        public int Molding { get; set; }
        public int Core { get; set; }
        public int CastRejection { get; set; }
        public int Machining { get; set; }
        public Guid ProcessID { get; set; }
        public bool IsMachiningWithDelay { get; set; }
        /// <summary>
        /// CoreProductionMasterId and CoreProductionId are separate Guids, and nothing here links
        /// one to the other.
        /// </summary>
        public Guid CoreProductionMasterId { get; set; }
        public int PlantId { get; set; }
        public bool IsDeleted { get; set; }
        public int DeletedBy { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public bool IsConsumptionMethod { get; set; }
        public Guid CoreProductionId { get; set; }
    }

}
