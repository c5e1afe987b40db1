/*
 * Describes an employee group by its names, a string data id and a default flag, along with the
 * acting user id.
 */
using System;

namespace DAL.Models.Request
{
    public class EmployeeGroupRequestContext
    {
        public String GroupName { get; set; }
        public String DisplayName { get; set; }
        public String CommonDataId { get; set; }
        public Boolean IsDefault { get; set; }
        public int UserId { get; set; }
    }
}
