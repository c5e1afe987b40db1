/*
 * Reads application configuration from the App_Config stored procedure, selecting the query with
 * @Parameter 1 or 2 and returning the result either as a DataTable or mapped to a caller-chosen
 * type.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class ConfigRepository : BaseRepository
    {
        public ConfigRepository(DbContext dbContext) : base(dbContext) { }
        public DataTable GetPermitir()
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 1)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_Config", parameters);
        }
        public async Task<IEnumerable<T>> GetPermitirAsync<T>() where T : class
        {
            var paremeters = new List<Parameter>()
            {
                new Parameter("@Parameter", 1)
            };

            return await dbContext.GetAllAsync<T>("App_Config", paremeters, System.Data.CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends processId as a Guid parameter; entityId and MenuId are long, so callers holding
        /// int ids convert to long implicitly.
        /// </summary>
        public DataTable GetPageConfig(long entityId,Guid processId, long MenuId)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 2),
                new Parameter("@EntityId", entityId),
                new Parameter("@processId", processId),
                new Parameter("@MenuId", MenuId),
            };
            return dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "App_Config", parameters);
        }
      
    }
}
