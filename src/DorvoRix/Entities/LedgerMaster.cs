/*
 * Dapper.Contrib entity for table LedgerMaster, keyed by Guid LedgerId, with an int SrNo.
 */
using System;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("LedgerMaster")]
    public class LedgerMaster : BaseEntity
    {
        [Key]
        public Guid LedgerId { get; set; }
        public int SrNo { get; set; }
    }
}
