using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("GSTNatureOfTransaction")]
    public class GSTNatureOfTransaction : BaseEntity
    {
        /// <summary>
        /// [Key] marks id as the database-generated key that Dapper.Contrib omits on insert.
        /// </summary>
        [Key]
        public int id { get; set; }
        public string NatureOfTransaction { get; set; }
        public int TallyEnum { get; set; }
        public bool IsDeleted { get; set; }
    }
}
