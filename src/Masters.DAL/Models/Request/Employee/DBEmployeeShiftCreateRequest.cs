/*
 * Holds the values for creating one employee shift as plain properties; StartTime and EndTime are
 * DateTime values, so they carry a date part as well as the time.
 */
using System;

namespace DAL.Models.Request.Employee
{
    public class DBEmployeeShiftCreateRequest
    {
        public string ShiftName { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string ShortCode { get; set; }

        public int EntityIdShift { get; set; }

        public int Isdelete { get; set; }

        public int ShiftType { get; set; }

        public int Capacity { get; set; }

        public string ProcessDetail { get; set; }
    }
}
