/*
 * Dapper.Contrib entity for table TallyConfiguration, keyed by Id, with an int EntityId.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("TallyConfiguration")]
    public class TallyConfiguration : BaseEntity
    {
        [Key]
        public int Id { get; set; }
        public int EntityId { get; set; }
    }
}
