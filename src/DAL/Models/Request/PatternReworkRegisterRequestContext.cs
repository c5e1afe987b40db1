/*
 * Holds entity, plant, paging, pattern, employee, core, date-range and rework-id values as
 * settable properties with no behaviour.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternReworkRegisterRequestContext
    {
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PatternId { get; set; }
        public int EmployeeID { get; set; }
        public Guid CoreId { get; set; }
        /// <summary>
        /// IsPatternOrCore and IsPatternOrDieCasting are separate booleans that both default to
        /// false.
        /// </summary>
        public bool IsPatternOrCore { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Guid PatternReworkID { get; set; }
        public bool IsPatternOrDieCasting { get; set; }
    }
}
