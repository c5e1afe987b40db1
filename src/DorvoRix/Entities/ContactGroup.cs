/*
 * Maps one ContactGroups row for Dapper.Contrib; Contact declares a ContactGroupId of the same
 * Guid type as this key.
 */
using System;
using Dapper.Contrib.Extensions;
using DAL;

namespace DAL.Entities
{
    [Table("ContactGroups")]
    public class ContactGroup : BaseEntity
    {
        /// <summary>
        /// Because this Guid is marked Key, Dapper.Contrib leaves it out of Insert, so its value
        /// comes from the database.
        /// </summary>
        [Key]
        public Guid ContactGroupId { get; set; }
        public string SQLViewName { get; set; }
        public string ContactGroupCode { get; set; }
        public string ContactGroupName { get; set; }
        public int EntityId { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
