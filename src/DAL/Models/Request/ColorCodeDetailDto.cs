/*
 * Pairs a process name with a colour code as two strings that stay null until assigned.
 */
namespace DAL.Models.Request
{
    public class ColorCodeDetailDto
    {
        public string ProcessName { get; set; }
        public string ColorCode { get; set; }
    }
}
