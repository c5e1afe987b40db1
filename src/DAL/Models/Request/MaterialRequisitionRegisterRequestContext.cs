/*
 * Holds paging, status-flag, item, indent, employee, grouping, date-range, series, plant and
 * short-close values as mutable properties with no behaviour. Some flags are bools and some are
 * ints, so callers must use each property's own type.
 */
using System;

namespace DAL.Models.Request
{
    public class MaterialRequisitionRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        /// <summary>
        /// IsMaterialIssuedFlag, IsShortCloseFlag and IsAll are independent booleans, and nothing
        /// prevents several being true together.
        /// </summary>
        public bool IsMaterialIssuedFlag { get; set; }
        public bool IsShortCloseFlag { get; set; }
        public bool IsAll { get; set; }
        public Guid PurchaseItemId { get; set; }
        public string IndentCode { get; set; }
        public string RequiredBy { get; set; }
        public int EmployeeId { get; set; }
        public Guid PurchaseItemGroupId { get; set; }
        public Guid PurchaseItemSubGroupId { get; set; }
        public Guid PurchaseItemTypeId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int EntityId { get; set; }
        public int SeriesId { get; set; }
        public string PlantIdString { get; set; }
        /// <summary>
        /// IsPendingRequired is an int, not a bool.
        /// </summary>
        public int IsPendingRequired { get; set; }
        public int StoreIndentTransID { get; set; }
        /// <summary>
        /// IsShortClose is separate from IsShortCloseFlag above. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool IsShortClose { get; set; }
        public string ShortCloseReason { get; set; }
    }
}
