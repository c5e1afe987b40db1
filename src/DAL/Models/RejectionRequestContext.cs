/*
 * Groups the request values for rejections: customer, casting, metal, employee, furnace, shift,
 * production and rejection date ranges, PlantidString, pattern, machine and batch.
 */
using System;

namespace DAL.Models
{
    public class RejectionRequestContext
    {
        public Guid CustomerId { get; set; }
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public int MetalId { get; set; }
        public int EmployeeId { get; set; }
        public string Furnace { get; set; }
        public string Shift { get; set; }

        /// <summary>
        /// IsProductionDate is a flag beside two separate date ranges, and the class does not pick
        /// between them.
        /// </summary>
        public bool IsProductionDate { get; set; }
        public DateTime ProductionDateFrom { get; set; }
        public DateTime ProductionDateTo { get; set; }
        public DateTime RejectionDateFrom { get; set; }
        public DateTime RejectionDateTo { get; set; }

        public int EntityId { get; set; }
        public string PlantidString { get; set; }
        public Guid PatternId { get; set; }
        public int SandTypeId { get; set; }
        public Guid MachineId { get; set; }
        public int BatchId { get; set; }
        public string HeatCode { get; set; }
        /// <summary>
        /// isInhouse starts at -1 rather than 0, so an unset value stays distinct from 0. isQtywise
        /// is set to 0 explicitly.
        /// </summary>
        public int isInhouse { get; set; } = -1;
        public bool IsCastingWise { get; set; }

        public int ShowData { get; set; }
        public Guid ComponentId { get; set; }
        public string MetalType { get; set; }
        public bool IsDashboard { get; set; }
        public int isQtywise { get; set; } = 0;
    }
}
