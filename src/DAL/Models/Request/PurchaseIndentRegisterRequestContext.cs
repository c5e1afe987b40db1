/*
 * Holds item classification, entity, plant, employee, department, paging, indent, date-range and
 * status values for purchase indent requests. It has no logic. Status appears both as separate
 * flags and as the free-text indentstatus, and nothing keeps them consistent.
 */
using System;

namespace DAL.Models.Request
{
    public class PurchaseIndentRegisterRequestContext
    {
        public Guid PurchaseItemTypeId { get; set; }
        public Guid PurchaseItemGroupId { get; set; }
        public Guid PurchaseItemCategoryId { get; set; }
        public Guid PurchaseItemId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int OnlyPurchaseItem { get; set; }
        public int EmployeeId { get; set; }
        public Guid DepartmentID { get; set; }
        public string Type { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public string IndentCode { get; set; }
        public string RequiredBy { get; set; }
        public Guid PurchaseItemSubGroupId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// IsShortClose, IsDelivered and IsALL are independent booleans that may all be true at
        /// once.
        /// </summary>
        public bool IsShortClose { get; set; }
        public bool IsDelivered { get; set; }
        public bool IsALL { get; set; }
        /// <summary>
        /// IsPendingRequired is an int rather than a bool.
        /// </summary>
        public int IsPendingRequired { get; set; }
        /// <summary>
        /// IndentId is an int, while the item and department ids are Guids.
        /// </summary>
        public int IndentId { get; set; }
        public string indentstatus { get; set; }
    }
}
