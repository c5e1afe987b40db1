/*
 * Gives one TDCType with its decimal percentage and its section as text.
 */
namespace DAL.Models.Request
{
    public class TDCDetailDto
    {
        public string TDCType { get; set; }
        public decimal Percentage { get; set; }
        public string Section { get; set; }
    }
}
