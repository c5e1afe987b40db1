/*
 * Groups paging values and purchase item filters, including item, group, category, type, customer
 * and department Guids, into plain properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class PurchaseItemRegisterRequestContext
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public Guid ItemId { get; set; }

        public Guid PurchaseItemGroupId { get; set; }

        public Guid PurchaseItemCategoryId { get; set; }

        public Guid PurchaseItemTypeId { get; set; }

        public Guid CustomerId { get; set; }

        public Guid SysDepartmentID { get; set; }

        public int EntityId { get; set; }

        /// <summary>
        /// IsAll, Block and IsDeleted are ints, so they can hold any int value rather than only two
        /// states.
        /// </summary>
        public int IsAll { get; set; }

        public int Block { get; set; }

        public string ItemCode { get; set; }

        public int IsDeleted { get; set; }
        public int UserId { get; set; }
    }
}
