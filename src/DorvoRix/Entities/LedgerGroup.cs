/*
 * Dapper.Contrib entity for table LedgerGroup, keyed by int LedgerGroupId.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("LedgerGroup")]
    public class LedgerGroup : BaseEntity
    {
        [Key]
        public int LedgerGroupId { get; set; }
    }
}
