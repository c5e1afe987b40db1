/*
 * Holds paging values plus customer, inward, item, purchase item, employee and approval
 * identifiers as plain properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class SupplierApprovalRegister
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public Guid CustomerId { get; set; }

        public Guid InwardId { get; set; }

        public Guid ItemId { get; set; }

        public Guid PurchaseItemId { get; set; }

        public int EmployeeId { get; set; }

        /// <summary>
        /// FromRegister is a bool that defaults to false when unset.
        /// </summary>
        public bool FromRegister { get; set; }

        public int EntityId { get; set; }

        public Guid ApprovalId { get; set; }

    }
}
