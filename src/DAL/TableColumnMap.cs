/*
 * Dapper.Contrib entity for table TableColumnMaps, with Id as its key.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("TableColumnMaps")]
    public class TableColumnMap : BaseEntity
    {
        [Key]
        public int Id { get; set; }
    }
}
