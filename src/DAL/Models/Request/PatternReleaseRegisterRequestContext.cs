/*
 * Holds entity, plant, paging, date-range, pattern, employee, issue-to and customer values as
 * plain settable properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternReleaseRegisterRequestContext
    {
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid PatternId { get; set; }
        public int EmployeeID { get; set; }
        public string IssueTo { get; set; }
        public Guid CustomerId { get; set; }
        public Guid PatternIssueId { get; set; }
    }
}
