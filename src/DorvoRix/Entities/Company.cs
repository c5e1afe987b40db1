/*
 * Maps one CompanyMaster row for Dapper.Contrib; EntityId is the database-generated key, which
 * Insert omits and lookups use.
 */
using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("CompanyMaster")]
    public class Company : BaseEntity
    {
        [Key]
        public int EntityId { get; set; }
        public string NameOfOrganization { get; set; }
        public string Address { get; set; }
        public string GSTNo { get; set; }
    }
}
