/*
 * Carries a shift definition, with its name, short code, start and end times and capacity,
 * together with entity and shift keys and a list of process keys.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Shift Master operations
    /// </summary>
    public class ShiftMasterRequestContext
    {
        public int ShiftTypeNew { get; set; }
        public int ShiftType { get; set; }
        public int EntityId { get; set; }
        public string ShiftName { get; set; }
        /// <summary>
        /// StartTime and EndTime are full DateTime values, so each carries a date part as well as
        /// the time.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string ShortCode { get; set; }
        public int Capacity { get; set; }
        public int ShiftId { get; set; }
        /// <summary>
        /// ProcessDetailList is null until it is assigned.
        /// </summary>
        public List<ProcessDetail> ProcessDetailList { get; set; }
    }

    public class ProcessDetail
    {
        public Guid ProcessId { get; set; }
    }
}
