/*
 * Wraps a single long process parameter id.
 */
namespace DAL.Models.Request
{
   public class ProcessParameterDto
    {
        public long ProcessParameterID { get; set; }
    }
}
