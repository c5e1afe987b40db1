/*
 * Maps one CurrencyMaster row for Dapper.Contrib, keyed by the database-generated CurrencyID.
 */
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("CurrencyMaster")]
    public class CurrencyMaster : BaseEntity
    {
        [Key]
        public int CurrencyID { get; set; }
        public string Currency { get; set; }
        public string Symbol { get; set; }
        public bool IsDefault { get; set; }
    }
}
