/*
 * Pairs a process Guid with its name, and EmployeeMasterRequestContext carries a list of these.
 */
using System;

namespace DAL.Models.Request
{
    public class ProductionDT
    {
        public Guid ProcessId { get; set; }
        public string ProcessName { get; set; }
    }
}
