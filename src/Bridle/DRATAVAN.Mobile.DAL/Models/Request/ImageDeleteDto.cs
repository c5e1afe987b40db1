/*
 * Has the same single DeleteImage string shape as ImageDeleteDT.
 */
namespace DAL.Models.Request
{
    public class ImageDeleteDto
    {
        public string DeleteImage { get; set; }
    }
}
