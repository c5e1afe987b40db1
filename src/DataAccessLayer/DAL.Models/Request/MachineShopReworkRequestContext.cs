/*
 * Carries request values for machine shop rework as plain auto-properties in one region, covering
 * paging, casting, metal, operator and process filters, a date range, several Guid process
 * identifiers and a set of bool switches.
 */
using System;

namespace DAL.Models.Request
{
    public class MachineShopReworkRequestContext
    {
        #region MS Rework
        public Guid CastingID { get; set; }
        public int EntityID { get; set; }
        public int BatchId { get; set; }
        public string PlantIdString { get; set; }
        /// <summary>
        /// IsAllLoad, IsForging, viewPartNo and IsLoadForging are ints rather than bools, so
        /// non-zero values other than 1 are possible.
        /// </summary>
        public int IsAllLoad { get; set; }
        public int IsForging { get; set; }
        public int viewPartNo { get; set; }
        /// <summary>
        /// MetalID is an int here, unlike the Int64 MetalID in MachineShopRequestContext.
        /// </summary>
        public int MetalID { get; set; }
        public int DispatchId { get; set; }
        public string CastingName { get; set; }    
        public int OperatorID { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid ProcessID { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// PageType is a string here, while the rejection request class holds it as an int.
        /// </summary>
        public string PageType { get; set; }
        public string HeatID { get; set; }        
        public int InitialLoad { get; set; }
        public int IsLoadForging { get; set; }
        public bool IsRework { get; set; }
        public bool IsMachineShop { get; set; }
        public bool WithHeatDetails { get; set; }
        public int MachineShopType { get; set; }
        public Guid ProcessPerformID { get; set; }
        /// <summary>
        /// Transfer_ID, MSProcessPerformID, ProcessPerformID and Perform_ID are separate Guids, and
        /// each defaults to Guid.Empty.
        /// </summary>
        public Guid Transfer_ID { get; set; }
        public Guid MSProcessPerformID { get; set; }
        public int Parameter { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// PlantId is an int, and PlantIdString above carries the plant as text.
        /// </summary>
        public int PlantId { get; set; }
        public string PageName { get; set; }
        public bool Toollifeflg { get; set; }
        public bool InspAgainstFinalRej { get; set; }        
        public bool IsConsumptionMethod { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public Guid Perform_ID { get; set; }
        #endregion
    }
}
