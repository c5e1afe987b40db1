/*
 * Maps one BIReportSettings row for Dapper.Contrib, which leaves the Key Id out of Insert and
 * finds rows by it.
 */
using System;
using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("BIReportSettings")]
    public class BIReportSetting : BaseEntity
    {
        [Key]
        public int Id { get; set; }
        public string Type { get; set; }
        public string Settings { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime UpdatedOn { get; set; }
    }
}
