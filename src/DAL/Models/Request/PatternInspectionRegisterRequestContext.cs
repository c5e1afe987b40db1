/*
 * Holds entity, paging, pattern, GRN, date-range, plant and inspection-id values as plain settable
 * properties. IsPatternOrDieCasting defaults to false.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternInspectionRegisterRequestContext
    {
        public int EntityId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PatternId { get; set; }
        public Guid GRNId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsPatternOrDieCasting { get; set; }
        public string PlantIdString { get; set; }
        public Guid PatternInspectionID { get; set; }
    }
}
