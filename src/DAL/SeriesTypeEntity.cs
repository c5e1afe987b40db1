namespace DAL.Entities
{
    public class SeriesTypeEntity
    {
    }
}
