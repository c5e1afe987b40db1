/*
 * Carries the inputs for one in-house process transfer. These are the part, previous and target
 * process, metal, quantity, weight, machine, casting, shift, die and shot count, plus user, entity
 * and plant ids. Transfer dates and times are strings, while the ids mix long, int and Guid.
 */
using System;

namespace DAL.Models
{
    public class InsertInhouseProcess
    {
        public long MenuId { get; set; }
        public Guid PartId { get; set; }
        public Guid PrevProcess { get; set; }
        public Guid ProcessId { get; set; }
        public long MetalID { get; set; }
        public long TransferQty { get; set; }
        public String ProcessTransfer_Date { get; set; }
        public String ProcessTransfer_End_Date { get; set; }
        public String StartTime { get; set; }
        public String EndTime { get; set; }
        public Double Weight { get; set; }
        public long ContractorID { get; set; }
        public long UserID { get; set; }
        public long EntityID { get; set; }
        public Guid MachineId { get; set; }
        public Guid Convert_PartID { get; set; }
        public Guid CastingID { get; set; }
        public Guid ProcessFrom { get; set; }
        public long ShiftId { get; set; }
        /// <summary>
        /// Toollifeflg sits beside DieID and NoOfShots, and an unset DieID reads Guid.Empty.
        /// </summary>
        public bool Toollifeflg { get; set; }
        public Guid DieID { get; set; }
        public long NoOfShots { get; set; }
        public int TargetQty { get; set; }
        public string PageName { get; set; }
        public int PlantId { get; set; }
        public string ProcessRemarks { get; set; }
    }
}
