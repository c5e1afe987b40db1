/*
 * Declares an empty entity class that GetServiceItemDetails requests from dbContext.Get.
 */
namespace DAL.Entities
{
    public class ServiceItemMaster
    {
    }
}
