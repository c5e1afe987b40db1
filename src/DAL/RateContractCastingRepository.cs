/*
 * Repository tied to the shared DbContext through BaseRepository, with no queries of its own.
 */
namespace DAL
{
    using DAL.Models.Request;
    using DAL.Models;

    class RateContractCastingRepository : BaseRepository
    {
        public RateContractCastingRepository(DbContext dbContext) : base(dbContext)
        {
        }
    }
}
