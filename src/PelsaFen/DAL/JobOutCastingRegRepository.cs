/*
 * Three read methods for job-out casting screens. Each builds its own parameter list and calls a
 * stored procedure through the inherited DbContext. One returns company configuration settings as
 * a DataTable, one returns e-way bill data as a DataSet that can hold more than one table, and one
 * returns the edit log for a job order. No state is shared between them, and each rethrows any
 * exception unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;
using DAL.Models;
namespace DAL
{
    internal class JobOutCastingRegRepository : BaseRepository
    {
        public JobOutCastingRegRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #region GetCompanySettings
        public async Task<DataTable> AllConfigarationSettings(JobOutCastingRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                // An entityId of 0 is treated as not given, so ConfigurationSetting then receives
                // only @Parameter 2.
                if (obj.entityId != 0)
                {
                    parameters.Add(new Parameter("@entityId", obj.entityId));
                }
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region GetEwayData
        public async Task<DataSet> EwayData(JobOutCastingRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // joId and entityId are sent as given, with no check for zero values.
                parameters.Add(new Parameter("@joId", obj.joId));
                parameters.Add(new Parameter("@entityId", obj.entityId));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "EwayBillJobOut", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region GetEditlog
        public async Task<DataTable> GetEditlogJobOut(JobOutCastingRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@joId", obj.joId));
                // Here the @parameter value comes from the caller rather than a fixed number, so
                // the same procedure can be asked for different things.
                parameters.Add(new Parameter("@parameter", obj.parameter));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogJobOut", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
