/*
 * Maps one CommonData_Master row for Dapper.Contrib, with CommonDataId as the database-generated
 * key that Insert omits.
 */
using System;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("CommonData_Master")]
    public class CommonDataMaster : BaseEntity
    {
        [Key]
        public int CommonDataId { get; set; }
        public string Group { get; set; }
        public string DisplayName { get; set; }
        public string UniqueName { get; set; }
        public int OrderNo { get; set; }
        public DateTime CreatedOn { get; set; }
        public int CreatedBy { get; set; }
        public DateTime UpdatedOn { get; set; }
        public int UpdatedBy { get; set; }
        /// <summary>
        /// IsDeleted is an int rather than a bool, and DeletedOn is a non-nullable DateTime, so an
        /// unset DeletedOn is DateTime.MinValue rather than null.
        /// </summary>
        public int IsDeleted { get; set; }
        public DateTime DeletedOn { get; set; }
    }
}
