/*
 * Maps one row of the BIReports table for Dapper.Contrib, which takes the table name from the
 * Table attribute and a column from each property declared here.
 */
using System;
using System.ComponentModel;
using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("BIReports")]
    public class BIReport : BaseEntity
    {
        /// <summary>
        /// Dapper.Contrib treats a Key property as database-generated, so Insert leaves it out, and
        /// Get, Update and Delete find the row by it.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string SQLView { get; set; }
        public string Type { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Columns { get; set; }
        public string FieldPrefixes { get; set; }
        public string Fields { get; set; }
        public string Settings { get; set; }
        public byte[] Layout1 { get; set; }
        public byte[] Layout2 { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime UpdatedOn { get; set; }
    }
}
