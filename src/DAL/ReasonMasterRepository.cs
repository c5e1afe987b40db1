/*
 * Wraps the Casting_Master stored procedure for reason records. Each method builds a Parameter
 * list that starts with a different numeric @Parameter value, then runs the procedure through the
 * dbContext inherited from BaseRepository. The fetch, duplicate and usage checks return the
 * procedure's result set as a DataTable, and the caller reads its rows. Insert, delete and restore
 * return the procedure's integer return code, read back through a @RETURN_VALUE parameter. The
 * methods share no state apart from dbContext, and no call order is needed among them.
 */
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    class ReasonMasterRepository : BaseRepository
    {
        public ReasonMasterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// EntityId is always sent. The two flags below are added only when they are true, so a
        /// false flag is left out of the call instead of being sent as false.
        /// </summary>
        public async Task<DataTable> FetchReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  23),

                   new Parameter("@EntityId", obj.EntityId),
                };
                // For example, IsMachiningWithDelay = true and IsPPDelay = false gives three
                // parameters: @Parameter, @EntityId and @IsMachiningWithDelay.
                if (obj.IsMachiningWithDelay)
                    parameters.Add(new Parameter("@IsMachiningWithDelay", obj.IsMachiningWithDelay));
                if (obj.IsPPDelay)
                    parameters.Add(new Parameter("@IsPPDelay", obj.IsPPDelay));
                
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The candidate short code goes together with ReasonID and EntityId, so the procedure can
        /// judge the code against a given record and entity. Any rows that come back are passed to
        /// the caller unchanged.
        /// </summary>
        public async Task<DataTable> CheckReasonShortCodeDuplicateAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  146),
                   new Parameter("@ReasonShortCode", obj.ReasonShortCode),
                   new Parameter("@ReasonID", obj.ReasonID),
                   new Parameter("@EntityId", obj.EntityId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// All the reason attributes and department flags are always sent. The method returns the
        /// procedure's return code, not a row count or a DataTable.
        /// </summary>
        public async Task<int> InsertReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  26),
                   new Parameter("@Reason", obj.Reason),
                   new Parameter("@ReasonShortCode", obj.ReasonShortCode),
                   new Parameter("@SysDepartmentID", obj.SysDepartmentID),
                    new Parameter("@EntityId", obj.EntityId),
                   new Parameter("@Molding",  obj.Molding),
                   new Parameter("@Core",  obj.Core),
                   new Parameter("@CastRejection",  obj.CastRejection),
                   new Parameter("@Machining",  obj.Machining),
                   new Parameter("@ForDelay",  obj.ForDelay),
                };
                // When ReasonID is 0, @ReasonID is not sent at all. When ReasonID is 7, @ReasonID
                // = 7 is sent along with the other fields.
                if (obj.ReasonID != 0)
                    parameters.Add(new Parameter("@ReasonID", obj.ReasonID));
                // This ReturnValue-direction parameter carries the procedure's integer RETURN
                // status. It is added last, after the input parameters, and
                // GetResultFromReturnParameterAsync produces the int this method returns.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> CheckReasonNameDuplicateAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  22),
                   new Parameter("@Reason", obj.Reason),
                   new Parameter("@ReasonID", obj.ReasonID),
                   new Parameter("@EntityId", obj.EntityId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only ReasonID, with no EntityId, and returns the procedure's return code.
        /// </summary>
        public async Task<int> DeleteReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  25),
                   new Parameter("@ReasonID",  obj.ReasonID),
                };
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> RestoreReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  59),
                   new Parameter("@ReasonID",  obj.ReasonID),
                };
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only ReasonID is sent. The caller gets the resulting DataTable and decides what the
        /// returned rows mean.
        /// </summary>
        public async Task<DataTable> CheckReasonUsageInProductionAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  24),
                   new Parameter("@ReasonID",  obj.ReasonID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
