/*
 * Carries two filter values, an int entity id and a plant given as a string.
 */
namespace DAL.Models.Request
{
    public class MachineShopRegisterRequestContext
    {
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
    }
}
