/*
 * Holds entity, plant, flag and page-name values with no logic. IfActive is an int rather than a
 * bool, so it accepts any integer.
 */
namespace DAL.Models.Request
{
    public class CustomerRequestContext
    {
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PlantId { get; set; }
        public string CustomerFlag { get; set; }
        public int IfActive { get; set; }
        public string PageName { get; set; }
    }
}
