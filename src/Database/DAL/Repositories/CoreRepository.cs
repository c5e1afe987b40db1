using DAL.Enums;
using DAL.Models;
using DAL.Specifications;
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
