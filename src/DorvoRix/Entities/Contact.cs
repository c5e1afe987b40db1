/*
 * Maps one Contacts row for Dapper.Contrib.
 */
using DAL;
using System;
using System.Runtime.CompilerServices;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("Contacts")]
    public class Contact : BaseEntity
    {
        /// <summary>
        /// The key is a Guid marked Key rather than ExplicitKey, so Dapper.Contrib omits it on
        /// Insert and the database has to supply it.
        /// </summary>
        [Key]
        public Guid ContactId { get; set; }
        public Guid ContactGroupId { get; set; }
        public string ReferenceTable { get; set; }
        public string ColumnName { get; set; }
        public string UniqueIdentity { get; set; }
        public string EmailId { get; set; }
        public string Name { get; set; }
        public string CustomerName { get; set; }
    }
}
