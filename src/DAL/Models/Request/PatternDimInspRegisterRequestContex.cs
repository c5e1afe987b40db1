/*
 * Holds customer, casting, entity, plant, paging, pattern, inward, date-range and dimension ids as
 * mutable properties with no behaviour.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternDimInspRegisterRequestContex
    {
        public Guid CustomerId { get; set; }
        public string CastingName { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PatternId { get; set; }
        public Guid InwardId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int PatternDimnId { get; set; }
    }
}
