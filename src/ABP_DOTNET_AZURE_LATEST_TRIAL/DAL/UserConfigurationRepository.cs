/*
 * Wraps stored-procedure calls for configuration and login-history data, using the dbContext
 * inherited from BaseRepository. Each method builds its own Parameter list, often with an
 * "@Parameter" code that picks a branch inside a shared procedure (ConfigurationSetting,
 * Sp_UserMaster, SP_UserLoginHistory). It then either returns the result table or the integer read
 * back through a ReturnValue parameter. Beyond dbContext the methods share no state, so they can
 * be called in any order.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;

namespace DAL
{
    class UserConfigurationRepository : BaseRepository
    {
        /// <summary>
        /// The context is handed to the base class, and every method below reaches the database
        /// only through it.
        /// </summary>
        public UserConfigurationRepository(DbContext dbContext)
            : base(dbContext)
        {
        }
        #region
        /// <summary>
        /// The result comes from the row count alone: no rows gives 0, while one or more rows gives
        /// 1. The contents of the rows are never read.
        /// </summary>
        public async Task<Int32> SuperAdminPasswordCheck(UserConfigurationRequestContext obj)
        {
            try
            {
                // Selector 4 is used. The plain password is not sent; only the
                // GlobalFunctionHelper.MD5Hash result goes in @SuperAdminPassword, along with the
                // entity id.
                var parameters = new List<Parameter> { 
                new Parameter("@Parameter", 4),
                new Parameter("@SuperAdminPassword",GlobalFunctionHelper.MD5Hash(obj.Password)),
                new Parameter("@EntityID",obj.EntityID)
            };
                var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
                if (dt.Rows.Count > 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Only selector 15 is passed, with no entity or user filter, and the table comes back
        /// unchanged from Sp_UserMaster.
        /// </summary>
        public async Task<DataTable> Fetch_ConfigForEdit()
        {
            var parameters = new List<Parameter> { 
                 new Parameter("@Parameter", 15)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }
        #endregion
        #region
        public async Task<Int32> UpdateConfig(UserConfigurationRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 16));
                // When ConfigTable is null or empty, no @ConfigTable parameter is added at all,
                // and the call goes out with just the selector, entity id and return parameter.
                if (obj.ConfigTable != null && obj.ConfigTable.Count > 0)
                {
                    var dtConfig = GlobalFunctionHelper.ToDataTable(obj.ConfigTable);
                    // DataTable.WriteXml needs a table name, and this name also becomes the
                    // element wrapping each row in the XML string sent as @ConfigTable.
                    dtConfig.TableName = "ConfigTable";
                    using (var sw = new StringWriter())
                    {
                        dtConfig.WriteXml(sw);
                        parameters.Add(new Parameter("@ConfigTable", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                // The integer this method returns is whatever GetResultFromReturnParameterAsync
                // yields for this ReturnValue parameter.
                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Sp_UserMaster", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region
        public async Task<Int32> DeleteUserXmlPath(UserConfigurationRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                new Parameter("@UserID", obj.UserID)
            };
                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("DeleteUserXmlPath", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion
        #region
        /// <summary>
        /// Sends selector 9 and LoginHistoryId to SP_UserLoginHistory and returns the procedure's
        /// return value.
        /// </summary>
        public async Task<Int32> Check_Id_Exists(UserConfigurationRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                new Parameter("@Parameter", 9),
                new Parameter("@Id", obj.LoginHistoryId)
                
            };
                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion




        #region
        /// <summary>
        /// Uses the same procedure and id as Check_Id_Exists; only the selector differs, 2 instead
        /// of 9.
        /// </summary>
        public async Task<Int32> Update_UserLogin_History(UserConfigurationRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                new Parameter("@Parameter", 2),
                new Parameter("@Id", obj.LoginHistoryId)
               
            };
                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
