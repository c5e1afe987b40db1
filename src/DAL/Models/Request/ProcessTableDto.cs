/*
 * Holds a user name, a user id kept as a string and two bool options that default to false.
 */
namespace DAL.Models.Request
{
   public class ProcessTableDto
    {
        public string UserName { get; set; }
        public string UserId { get; set; }
        public bool ProcessHeatWise { get; set; }
        public bool ForCheckBox { get; set; }
    }
}
