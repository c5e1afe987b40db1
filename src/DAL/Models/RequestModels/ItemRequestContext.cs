/*
 * Groups the request values for items: department, entity, group, subgroup, type, item and
 * customer, with several flags.
 */
using System;

namespace DAL.Models
{
    public class ItemRequestContext
    {
        public Guid SysDepartmentId { get; set; }
        public int EntityId { get; set; }
        public bool OnlyPurchaseItem { get; set; }
        public bool AllItem { get; set; }
        /// <summary>
        /// IsAllLoad starts at 1 and IsOnlyAssemblyMethod at -1, so an unset request differs from
        /// one with these set to 0.
        /// </summary>
        public int IsAllLoad { get; set; } = 1;

        public Guid ItemGroupId { get; set; }
        public Guid ItemSubGroupId { get; set; }
        public Guid ItemTypeId { get; set; }

        public int IsOnlyAssemblyMethod { get; set; } = -1;
        public Guid PurchaseItemId { get; set; }
        public bool OnlyIssueAsConsumed { get; set; }

        public Guid CustomerId { get; set; }
        public string PageType { get; set; }
    }

   
}
