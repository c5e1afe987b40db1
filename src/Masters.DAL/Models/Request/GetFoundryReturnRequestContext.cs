/*
 * Carries paging values and item, group, category, type, metal and RRType filters as plain
 * properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class GetFoundryReturnRequestContext
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public Guid ItemId { get; set; }

        public Guid PurchaseItemGroupId { get; set; }

        public Guid PurchaseItemCategoryId { get; set; }

        public Guid PurchaseItemTypeId { get; set; }

        public int MetalId { get; set; }

        public int RRType { get; set; }

        public int EntityId { get; set; }

        /// <summary>
        /// AssemblyNotFetch and IsDeleted are ints rather than bools, and both default to 0 when
        /// left unset.
        /// </summary>
        public int AssemblyNotFetch { get; set; }

        public int IsDeleted { get; set; }
        public int UserId { get; set; }
    }
}
