/*
 * Holds the values for an in-house process request: process, casting, machine, shift, quantity,
 * timing and setup fields. All of them are plain settable properties with no calculation or
 * validation. Most timing values are non-nullable DateTime and default to DateTime.MinValue. Only
 * DateFrom and DateTo are nullable, so they alone can distinguish an unset value from a real one.
 * Quantity and time comparisons are stored as strings, and the class never derives one value from
 * another.
 */
using System;

namespace DAL.Models.Request
{
    public class InhouseProcessPerformRequestContext
    {
        public Guid ProcessId { get; set; }
        public int EntityId { get; set; }
        public Guid CastingID { get; set; }
        /// <summary>
        /// MetalID is a long here, while some sibling classes declare it as an int.
        /// </summary>
        public long MetalID { get; set; }
        public int PlantId { get; set; }
        /// <summary>
        /// ProcessIdstring and PlantIdstring below use a lowercase s, unlike PlantIdString in
        /// sibling classes. Code that refers to them must use this exact spelling.
        /// </summary>
        public string ProcessIdstring { get; set; }
        public int IsEdit { get; set; }
        public int ShiftType { get; set; }
        public Guid EquipmentId { get; set; }
        public int IsForgingProc { get; set; }
        public Guid PartId { get; set; }
        public int BatchId { get; set; }
        public int CycleID { get; set; }
        public string PlantIdstring { get; set; }
        public string CastingName { get; set; }
        public bool IsQCInspection { get; set; }
        /// <summary>
        /// DateFrom and DateTo are nullable, unlike most date ranges in this folder, so an omitted
        /// value stays null rather than becoming DateTime.MinValue.
        /// </summary>
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public int ShiftId { get; set; }
        public int Qty { get; set; }
        /// <summary>
        /// ProcessStartDate, ProcessEndDate, StartTime, EndTime, SetupStartTime and SetupEndTime
        /// are non-nullable, so any that are left unset hold DateTime.MinValue. Nothing here
        /// requires a start to precede its end.
        /// </summary>
        public DateTime ProcessStartDate { get; set; }
        public DateTime ProcessEndDate { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public Guid MachineId { get; set; }
        public Guid ConvertToPartId { get; set; }
        /// <summary>
        /// ProdQtyValue, OkProdValue and DiffValue are independent strings. Nothing here computes
        /// DiffValue from the other two or checks that any of them is numeric.
        /// </summary>
        public string ProdQtyValue { get; set; } 
        public string OkProdValue { get; set; }
        public string DiffValue { get; set; }
        public bool btnDelayReason { get; set; }
        /// <summary>
        /// The ideal, actual and difference times for both process and setup are free strings with
        /// no enforced format.
        /// </summary>
        public string ProcessIdealTime { get; set; }
        public string ProcessActTime { get; set; }
        public string ProcessDiffTime { get; set; }
        public Guid PurchaseItemId { get; set; }
        public string SetupIdealTime { get; set; }
        public DateTime SetupStartTime { get; set; }
        public DateTime SetupEndTime { get; set; }
        public string SetupActTime { get; set; }
        public string SetupTimeDiff { get; set; }
        public bool IsSetupNotRequired { get; set; }
        public bool IsMachineShop { get; set; }
        public int ConsumptionId { get; set; }
    }
}
