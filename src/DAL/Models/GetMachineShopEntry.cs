/*
 * Gathers the inputs of one machine-shop process entry: the part, process, machine and casting
 * involved, quantities and weight, process and setup time windows, and the user, entity and plant
 * context. Four nested classes describe child rows attached through the lst lists: batch slices,
 * break times, tool usage and maintenance times. The nested time classes store StartTime and
 * EndTime as strings, unlike the DateTime fields on the outer class, so any parsing happens in the
 * consumer. The lists are not initialized and stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models
{
    public class GetMachineShopEntry
    {
        public Guid MSProcessPerformID { get; set; }
        public Guid PartId { get; set; }
        /// <summary>
        /// Process_ID, ProcessFrom and ConvertToPartId are Guids, so an unset one reads Guid.Empty
        /// rather than null.
        /// </summary>
        public Guid Process_ID { get; set; }
        public Guid ProcessFrom { get; set; }
        public long Metal_ID { get; set; }
        public long Transfer_Qty { get; set; }
        public DateTime ProcessTransfer_Date { get; set; }
        public DateTime ProcessTransfer_EndDate { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public Double Weight { get; set; }
        public int ContractorID { get; set; }
        public int UserID { get; set; }
        public int EntityID { get; set; }
        public int PlantId { get; set; }
        public Guid MachineId { get; set; }
        public Guid Casting_ID { get; set; }
        /// <summary>
        /// The setup window is held apart from the process window in StartTime and EndTime. The
        /// class does not clear the setup times when IsSetupNotRequired is true.
        /// </summary>
        public DateTime SetupStartTime { get; set; }
        public DateTime SetupEndTime { get; set; }
        public Boolean IsSetupNotRequired { get; set; }
        public Guid ConvertToPartId { get; set; }
        /// <summary>
        /// QC, PST, CCE and TargetQty are ints that default to 0.
        /// </summary>
        public int QC { get; set; }
        public int PST { get; set; }
        public int CCE { get; set; }
        public int TargetQty { get; set; }
        public int LastFewEntriesForWt { get; set; }
        public bool IsConsumptionMethod { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public int ShiftId { get; set; }
        public string Remarks { get; set; }

        public Guid purchaseItemId { get; set; }
        public string PageName { get; set; }
        public Guid IssueId { get; set; }
        public bool IsIssueAsConsumed { get; set; }
        public bool IsSampleSeries { get; set; }

        /// <summary>
        /// IsEditMode and gi_IsEditTime are ints, not bools, and default to 0.
        /// </summary>
        public int IsEditMode { get; set; }

        public Guid IssueTransId { get; set; }
        public int ConsumptionId { get; set; }
        public Guid ReturnId { get; set; }
        public string PageType { get; set; }
        public int PlanMasterId { get; set; }
        public int Batchid { get; set; }
        public bool IssueOtherPurpose { get; set; }
        public Guid ProductionBatchId { get; set; }
        public int CycleID { get; set; }
        public double Qty { get; set; }

        public List<BatchDetails> lstBatchDetails { get; set; }
        public List<BreakTimeDetails> lstBreakTimeDetails { get; set; }
        public List<ToolMappingDetails> lstToolMappingDetails { get; set; }
        public List<MaintenanceTimeDetails> lstMaintenanceTimeDetails { get; set; }
        public int gi_IsEditTime { get; set; }

        public int Furnaceid { get; set; }
        public bool isForBoxPacking { get; set; }
        public int ISTYPE { get; set; }
        public bool IsNonConsumable { get; set; }
        public Guid MoldTypeId { get; set; }

        /// <summary>
        /// One batch slice of the transfer. TransferQty here is an int, while the outer
        /// Transfer_Qty is a long.
        /// </summary>
        public class BatchDetails
        {
            public long batchID { get; set; }
            public long stockbatchid { get; set; }
            public long HeatCodeId { get; set; }
            public string CastCode { get; set; }
            public Guid ProcessID { get; set; }
            public int TransferQty { get; set; }
            public double BatchWeight { get; set; }
            public int OldBatchStock { get; set; }
        }

        /// <summary>
        /// A break interval whose times and reason are plain strings.
        /// </summary>
        public class BreakTimeDetails
        {
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public string Reason { get; set; }
        }

        /// <summary>
        /// One tool usage row. Besides the time window and reason, it names the item through
        /// PurchaseitemID and carries a long Qty.
        /// </summary>
        public class ToolMappingDetails
        {
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public string Reason { get; set; }
            public Guid PurchaseitemID { get; set; }
            public long Qty { get; set; }
        }

        /// <summary>
        /// A maintenance interval with the same string shape as BreakTimeDetails.
        /// </summary>
        public class MaintenanceTimeDetails
        {
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public string Reason { get; set; }
        }
    }
}
