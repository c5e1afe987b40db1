/*
 * Reads mold types, pattern mold lines and mold lines from two stored procedures through the
 * inherited dbContext. GetMoldType returns a DataTable, while the other two go through GetAllAsync
 * and return IEnumerable<T>.
 */
using DAL.Models;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class MoldLineRepository : BaseRepository
    {
        public MoldLineRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetMoldType()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 20));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public async Task<IEnumerable<T>> GetPatternMoldLine<T>(Guid PatternId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@PatternId", PatternId));
            parameters.Add(new Parameter("@Parameter", 20));
            return await dbContext.GetAllAsync<T>("Pattern_Master", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public async Task<IEnumerable<T>> GetMoldLineAsync<T>() where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            return await dbContext.GetAllAsync<T>("MoldLine", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
    }
}
