/*
 * Dapper.Contrib entity for table SMLedger, keyed by int SMLedgerId.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("SMLedger")]
    public class SMLedger : BaseEntity
    {
        [Key]
        public int SMLedgerId { get; set; }
    }
}
