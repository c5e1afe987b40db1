/*
 * Maps one EmailHostDetails row for Dapper.Contrib, with string Email, Password and Host, an int
 * Port and a bool EnableSSL; the Guid key is omitted on Insert, so the database supplies it.
 */
using System;
using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("EmailHostDetails")]
    public class EmailHost : BaseEntity
    {
        [Key]
        public Guid EmailHostId { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public bool EnableSSL { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime UpdatedOn { get; set; }
    }
}
