/*
 * Collects paging values and customer filters into plain settable properties with no logic of
 * their own.
 */
using System;

namespace DAL.Models.Request
{
    public class CustomerRegisterRequestContext
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public Guid CustomerId { get; set; }

        /// <summary>
        /// IfActualCustomer, SupStatus, IsAll, Block and IsDeleted are ints, while Active and
        /// IsPendingDoc are bools, so the int flags accept values beyond two states.
        /// </summary>
        public int IfActualCustomer { get; set; }

        public string Customerflag { get; set; }

        /// <summary>
        /// The type, category and group filters are non-nullable Guids whose unset value is
        /// Guid.Empty.
        /// </summary>
        public Guid CustomerTypeId { get; set; }

        public Guid CustomerCategoryId { get; set; }

        public Guid CustomerGroupId { get; set; }

        public int SupStatus { get; set; }

        public int EntityId { get; set; }

        public int IsAll { get; set; }

        public int Block { get; set; }

        public string PlantIdString { get; set; }

        public bool Active { get; set; }

        public Guid ImagePathId { get; set; }

        public int Parameter { get; set; }

        public int IsDeleted { get; set; }
        public int UserId { get; set; }

        public bool IsPendingDoc { get; set; }
    }
}
