/*
 * Maps one CustomerMaster row for Dapper.Contrib, keyed by a Guid CustomerId that Insert omits
 * because it is marked Key.
 */
using System;
using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("CustomerMaster")]
    public class CustomerMaster : BaseEntity
    {
        [Key]
        public Guid CustomerId { get; set; }

        public string Customerflag { get; set; }

        public string CustomerName { get; set; }

        public string GSTNo { get; set; }

        public int PaymentTerms { get; set; }

        /// <summary>
        /// IsDeleted is an int here, unlike the bool IsDeleted used by GSTNatureOfTransaction.
        /// </summary>
        public int IsDeleted { get; set; }

        public int EntityId { get; set; }

        public string PaymentTermsDetail { get; set; }
    }
}
