/*
 * Holds machine shop request values, covering paging, casting and metal filters, a date range,
 * operator and process ids, and several Guid identifiers for process transfers and performs, as
 * plain auto-properties. The trailing comments on a few properties name the request parameters
 * they correspond to.
 */
using System;

namespace DAL.Models.Request
{
    public class MachineShopRequestContext
    {
        /// <summary>
        /// IsMachineShop is an int here, while other request classes declare it as a bool.
        /// </summary>
        public int IsMachineShop { get; set; }
        public int EntityID { get; set; }
        public string PlantIdString { get; set; } //plantId request parameter               
        public int PageNumber { get; set; }//pageNo request parameter
        public int PageSize { get; set; }//pageSize request parameter
        public int InitialLoad { get; set; }//initialLoad request parameter        
        public Guid castingID { get; set; }
        /// <summary>
        /// MetalID is Int64, wider than the int MetalID in MachineShopReworkRequestContext.
        /// </summary>
        public Int64 MetalID { get; set; }
        /// <summary>
        /// Both dates read as DateTime.MinValue if left unset.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid ProcessID { get; set; }
        public int OperatorID { get; set; }
        /// <summary>
        /// HeatID is a string, not a numeric id.
        /// </summary>
        public string HeatID { get; set; }
        /// <summary>
        /// The explicit false initialiser is the same as the bool default.
        /// </summary>
        public bool IsRework { get; set; } = false;
        public int UserId { get; set; }
        public int MachineShopType { get; set; }
        /// <summary>
        /// The four process Guids are independent, and each defaults to Guid.Empty.
        /// </summary>
        public Guid MSProcessPerformID { get; set; }
        public Guid ProcessTransferID { get; set; }
        public Guid ProcessPerformID { get; set; }
        public Guid ProcessPerformBreakupID { get; set; }
        public int Parameter { get; set; }
        public int BatchId { get; set; }


    }
}
