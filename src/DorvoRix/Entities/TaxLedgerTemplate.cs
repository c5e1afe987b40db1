/*
 * Dapper.Contrib entity for table TaxLedgerTemplate, keyed by Guid. IsDeleted is an int, while
 * IsDefault is a bool.
 */
using System;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("TaxLedgerTemplate")]
    public class TaxLedgerTemplate : BaseEntity
    {
        [Key]
        public Guid TaxLedgerTemplateId { get; set; }
        public int IsDeleted { get; set; }
        public bool IsDefault { get; set; }
        public int CompanyId { get; set; }
    }
}
