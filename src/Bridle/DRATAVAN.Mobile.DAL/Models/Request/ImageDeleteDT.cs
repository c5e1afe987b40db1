/*
 * Names one image to delete as a single string.
 */
namespace DAL.Models.Request
{
    public class ImageDeleteDT
    {
        public string DeleteImage { get; set; }
    }
}
