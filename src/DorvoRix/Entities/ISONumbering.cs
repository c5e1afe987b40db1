/*
 * Dapper.Contrib entity for table ISONumbering, keyed by the string PageCode.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("ISONumbering")]
    public class ISONumbering : BaseEntity
    {
        [Key]
        public string PageCode { get; set; }
    }
}
