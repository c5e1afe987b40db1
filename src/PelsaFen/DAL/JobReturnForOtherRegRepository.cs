/*
 * Two lookups. The first gets company details for an entity from the Dispatch procedure and
 * returns a DataSet that can hold several tables. The second gets a customer's flag row from
 * SP_Customer_Master as a DataTable. Each builds its parameters fresh, sends a fixed @Parameter
 * value with one id taken unchecked from the request, and rethrows any exception unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

using DAL.Models.Request;
using DAL.Models;

namespace DAL
{
    internal class JobReturnForOtherRegRepository : BaseRepository
    {
        public JobReturnForOtherRegRepository(DbContext dbContext) : base(dbContext)
        {
        }

        #region GetCompanyDetails
        public async Task<DataSet> GetCompanyDetail(JobReturnForOtherRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 32));
                // EntityID is passed without any check, so a default value still reaches Dispatch.
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Dispatch", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region GetCompanyCustomerFlag
        public async Task<DataTable> GetCustomerFlag(JobReturnForOtherRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 34));
                // customerId is passed without any check.
                parameters.Add(new Parameter("@customerId", obj.customerId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
