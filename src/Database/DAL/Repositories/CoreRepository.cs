/*
 * Holds no queries of its own; it only hands its DbContext to BaseRepository.
 */
using DAL.Models;
using DAL.Models.Request;
using Dapper;

namespace DAL.Repositories
{
    class CoreRepository : BaseRepository
    {
        public CoreRepository(DbContext dbContext) : base(dbContext)
        {
        }
    }
}
