/*
 * Dapper.Contrib entity for table ViewColumnMaps, with Id as its key.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("ViewColumnMaps")]
    public class ViewColumnMap : BaseEntity
    {
        [Key]
        public int Id { get; set; }
    }
}
