/*
 * Groups the request values for series: id and type, entity, PlantId as a string and page name,
 * plus isproforma held as a string and an IsBlock flag.
 */
namespace DAL.Models
{
    public class SeriesTypes
    {
        public int SeriesId { get; set; }
        public int SeriesType { get; set; }
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public string PageName { get; set; }
        public string isproforma { get; set; }
        public bool IsBlock { get; set; }
    }
}
