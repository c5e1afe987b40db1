/*
 * Maps one EmailSchedules row for Dapper.Contrib and turns its comma-separated PlantIds column
 * into sorted integers through GetPlantIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using Dapper.Contrib.Extensions;

namespace DAL.Entities
{
    [Table("EmailSchedules")]
    public class EmailSchedule : BaseEntity
    {
        [Key]
        public int Id { get; set; }
        public int EntityId { get; set; }
        public string PlantIds { get; set; }
        public string EmailTemplate { get; set; }
        public string ScheduleTemplate { get; set; }

        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// A null column gives an empty sequence; otherwise splitting on commas, trimming and
        /// converting turns " 3,1, 2" into 1, 2, 3, and duplicates are kept. Parsing runs lazily
        /// when the result is enumerated, and a non-numeric or empty piece throws FormatException
        /// at that point.
        /// </summary>
        public IEnumerable<int> GetPlantIds()
        {
            if (this.PlantIds == null)
            {
                return Enumerable.Empty<int>();
            }
            return this.PlantIds.Split(',').Select(p => Convert.ToInt32(p.Trim())).OrderBy(x => x);
        }
    }
}
