/*
 * Dapper.Contrib entity for table TemplateMaster, keyed by Guid TemplateId, with int IsDeleted and
 * int CompanyId.
 */
using System;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("TemplateMaster")]
    public class TemplateMaster : BaseEntity
    {
        [Key]
        public Guid TemplateId { get; set; }
        public int IsDeleted { get; set; }
        public int CompanyId { get; set; }
    }
}
