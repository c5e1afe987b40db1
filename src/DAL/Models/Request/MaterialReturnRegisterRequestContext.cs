/*
 * Holds issue, item, entity, plant, inspection flag, date-range, paging and series values as plain
 * settable properties. Unset values keep their language defaults.
 */
using System;

namespace DAL.Models.Request
{
    public class MaterialReturnRegisterRequestContext
    {
        public Guid IssueId { get; set; }

        public string ItemName { get; set; }

        public Guid PurchaseItemId { get; set; }

        public int EntityID { get; set; }

        public string PlantIdString { get; set; }
        
        public bool IsInspectionSelected { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public int PageNumber { get; set; }

        public int PageSize { get; set; }
        
        public int InitialLoad { get; set; }
       
        public int SeriesId { get; set; }
    }
}
