using DAL;
using Dapper.Contrib.Extensions;
using System;

namespace DAL.Entities
{
    [Table("ImagePath")]
    public class ImagePath : BaseEntity
    {
        [Key]
        public Guid ImagePathId { get; set; }
        /// <summary>
        /// Not the key: an explicit [Key] elsewhere stops Dapper.Contrib treating Id as one.
        /// </summary>
        public Guid Id { get; set; }
        public string FilePath { get; set; }
        public string SrNo { get; set; }
    }
}
