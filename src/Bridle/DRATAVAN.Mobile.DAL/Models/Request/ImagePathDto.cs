/*
 * Has the same photo, original name and serial fields as ImagePathDetailDto.
 */
namespace DAL.Models.Request
{
    public class ImagePathDto
    {
        public string Photo { get; set; }
        public string OriginalName { get; set; }
        public string SrNo { get; set; }
    }
}
