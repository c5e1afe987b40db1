/*
 * Dapper.Contrib entity for table UQCMaster, keyed by int UQCId.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("UQCMaster")]
    public class UQCMaster : BaseEntity
    {
        [Key]
        public int UQCId { get; set; }
        public string UQC { get; set; }
    }
}
