/*
 * Declares two small data holders: one pairs a common-data id with a decimal minimum wage, the
 * other carries leave-impact settings as strings.
 */
namespace DAL.Models.Request
{
    public class HRMinWageDto
    {
       public int CommonDataId { get; set; }
       public decimal MinWageAmount { get; set; }
    }

    public class LeaveImpactDto{
        public int EmpGroupWiseLeaveImapctId { get; set; }
        public string MonthlyOrWorkingDays { get; set; }
        public string OTPay { get; set; }
    }
}
