/*
 * Dapper.Contrib entity for table UserMaster, keyed by UserId, with a UserName.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("UserMaster")]
    public class UserMaster : BaseEntity
    {
        [Key]
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
