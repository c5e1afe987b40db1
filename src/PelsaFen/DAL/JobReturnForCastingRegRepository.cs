/*
 * Reads the edit log of one job return, picked by entity and jrId, from the EditLogJobReturn
 * procedure as a DataTable. Any database exception is rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;
using DAL.Models;

namespace DAL
{
    internal class JobReturnForCastingRegRepository : BaseRepository
    {
        public JobReturnForCastingRegRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #region EDitLog
        public async Task<DataTable> GeteditlogJobReturn(JobReturnForCastingRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@entityId", obj.entityId));
                // Both ids are sent as given, with no check for zero or empty values.
                parameters.Add(new Parameter("@jrId", obj.jrId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogJobReturn", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
