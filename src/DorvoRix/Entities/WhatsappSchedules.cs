/*
 * Dapper.Contrib entity for table WhatsappSchedules, keyed by Id, holding ids and a
 * ScheduleTemplate string.
 */
using System;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("WhatsappSchedules")]
    public class WhatsappSchedules : BaseEntity
    {
        [Key]
        public int Id { get; set; }
        public int EntityId { get; set; }
        public int WhatsappConfigID { get; set; }
        public string ScheduleTemplate { get; set; }

        /// <summary>
        /// Both timestamps are non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
