/*
 * Describes one stored photo with its original name and a serial number held as text.
 */
namespace DAL.Models.Request
{
    public class ImagePathDetailDto
    {
        public string Photo { get; set; }
        public string OriginalName { get; set; }
        public string SrNo { get; set; }
    }
}
