/*
 * Wraps user, login-history, refresh-token, menu and version queries as stored procedure calls
 * through the inherited dbContext. Most methods build a fresh List<Parameter>, add the argument
 * values and pass the list to one of the context's helpers. GetTabularResult(Async) is used for
 * row sets, GetAsync<T> for a mapped object, GetResultFromReturnParameter(Async) for an integer
 * RETURN status, and Insert or UpdateAsync for writes. Sp_UserMaster, SP_UserLoginHistory,
 * SP_RefreshToken and NotificationLogReport each serve several methods, and the integer @Parameter
 * value is what tells those calls apart. The class holds no fields of its own, so its methods can
 * be called in any order, and several synchronous methods have an async twin that sends the same
 * parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using DAL.Entities;
using DAL.Models;
using CommonUtilities;
using System.ComponentModel.DataAnnotations;

namespace DAL
{
    /// <summary>
    /// Turns method arguments into stored procedure parameters; apart from the zero and empty
    /// checks in the user-type methods, it does not inspect the values it forwards.
    /// </summary>
    internal class UserRepository : BaseRepository
    {
        /// <summary>
        /// Passes the context to BaseRepository, which exposes it as dbContext for every query
        /// below; the constructor does nothing else.
        /// </summary>
        public UserRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Asks SP_Customer_Master for rows for this user and returns true when the CommonUtilities
        /// IsNullOrEmpty extension reports the table as neither null nor empty. A null result and
        /// an empty table both give false.
        /// </summary>
        public bool ShowCustomerCodetoUser(int userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@UserId", userId));
            // The fixed selector 49 is sent with the user id; callers cannot change it.
            parameters.Add(new Parameter("@Parameter", 49));
            var result = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            if (result.IsNullOrEmpty() == false) return true;
            else return false;
        }
        /// <summary>
        /// Reads by key through the context's generic Get rather than a stored procedure; what
        /// happens when no user matches depends on that helper.
        /// </summary>
        public UserMaster GetUser(int userId)
        {
            return dbContext.Get<UserMaster>(userId);
        }

        /// <summary>
        /// to get datatable
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserNameFromDataForLog()
        {
            // The three NotificationLogReport readers differ only in their selector (5, 6 and 1)
            // and send no filter arguments, so their results depend on nothing the caller passes.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "NotificationLogReport", parameters);
        }
        /// <summary>
        /// Same call as the method above, with selector 6 in place of 5.
        /// </summary>
        public DataTable GetUserNameToDataForLog()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "NotificationLogReport", parameters);
        }
        /// <summary>
        /// Selector 1 on NotificationLogReport, again with no filter parameter.
        /// </summary>
        public DataTable GetAllUseLog()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "NotificationLogReport", parameters);
        }
        /// <summary>
        /// Returns the integer that SP_UserLoginHistory gives under selector 7 for one
        /// login-history id; the value is read from the RETURN parameter, not from a result set.
        /// </summary>
        public int GetIsUserAutoLogout(long userLoginHistoryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@Id", userLoginHistoryId));
            // A ReturnValue-direction parameter receives the procedure's RETURN value, which
            // GetResultFromReturnParameter hands back as the method's result. Every return-status
            // call in this class appends such a parameter as the last entry.
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async twin of GetIsUserAutoLogout with identical parameters. ConfigureAwait(false) lets
        /// the continuation run without returning to the caller's synchronization context.
        /// </summary>
        public async Task<int> GetIsUserAutoLogoutAsync(long userLoginHistoryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@Id", userLoginHistoryId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Selector 2 with the history id. The int returned is the procedure's RETURN value, so its
        /// meaning is set by SP_UserLoginHistory, not by this code.
        /// </summary>
        public int UpdateUserLoginHistory(long userLoginHistoryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@Id", userLoginHistoryId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async twin of UpdateUserLoginHistory, with the same selector and parameters.
        /// </summary>
        public async Task<int> UpdateUserLoginHistoryAsync(long userLoginHistoryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@Id", userLoginHistoryId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        public int UserExistOrNot(long userLoginHistoryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@Id", userLoginHistoryId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async twin with the same selector 9.
        /// </summary>
        public async Task<int> UserExistOrNotAsync(long userLoginHistoryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@Id", userLoginHistoryId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Records a login under selector 1 of SP_UserLoginHistory and returns the RETURN value the
        /// procedure sets.
        /// </summary>
        public int InsertUserLoginHistory(long userId, long entityId, string macAddress, string machineName)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@EntityId", entityId));
            // The macAddress argument is bound to @IpAddress as given.
            parameters.Add(new Parameter("@IpAddress", macAddress));
            parameters.Add(new Parameter("@MachineName", machineName));
            // @LoginFrom is fixed at 1 for every call from this method and its async twin; the
            // caller cannot choose it.
            parameters.Add(new Parameter("@LoginFrom", 1));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async twin of InsertUserLoginHistory with the same six input parameters.
        /// </summary>
        public async Task<int> InsertUserLoginHistoryAsync(long userId, long entityId, string macAddress, string machineName)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@IpAddress", macAddress));
            parameters.Add(new Parameter("@MachineName", machineName));
            parameters.Add(new Parameter("@LoginFrom", 1));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Sends only selector 3 and returns the procedure's RETURN value; this method has no async
        /// twin.
        /// </summary>
        public int GetLastIdFromLoginHistory()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selector 4 with no inputs. The result comes through the RETURN value, so it is limited
        /// to an int.
        /// </summary>
        public int GetMaxLoginFromVerSionDetail()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_UserLoginHistory", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async twin of GetMaxLoginFromVerSionDetail.
        /// </summary>
        public async Task<int> GetMaxLoginFromVerSionDetailAsync()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("SP_UserLoginHistory", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Sends all seven profile fields under selector 23 of Sp_UserMaster. No argument is
        /// checked or skipped here, so what a null name or picture does is up to the procedure.
        /// </summary>
        public int UpdateUserProfileDetail(int employeeId, string fName, string mName, string lName, string emailId, string mobileNo, byte[] profilePic)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@EmpID", employeeId));
            parameters.Add(new Parameter("@P_FName", fName));
            parameters.Add(new Parameter("@P_MName", mName));
            parameters.Add(new Parameter("@P_LName", lName));
            parameters.Add(new Parameter("@P_EmailId", emailId));
            parameters.Add(new Parameter("@P_MobileNo", mobileNo));
            // The profile picture travels as a byte array in the same call as the text fields.
            parameters.Add(new Parameter("@P_ProfilePic", profilePic));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Sp_UserMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async twin with the same eight parameters, including the return one.
        /// </summary>
        public async Task<int> UpdateUserProfileDetailAsync(int employeeId, string fName, string mName, string lName, string emailId, string mobileNo, byte[] profilePic)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@EmpID", employeeId));
            parameters.Add(new Parameter("@P_FName", fName));
            parameters.Add(new Parameter("@P_MName", mName));
            parameters.Add(new Parameter("@P_LName", lName));
            parameters.Add(new Parameter("@P_EmailId", emailId));
            parameters.Add(new Parameter("@P_MobileNo", mobileNo));
            parameters.Add(new Parameter("@P_ProfilePic", profilePic));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return await dbContext.GetResultFromReturnParameterAsync("Sp_UserMaster", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Selector 22 with the user id, returned as a raw DataTable.
        /// </summary>
        public DataTable GetUserProfileDetail(int userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            parameters.Add(new Parameter("@UserId", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }
        /// <summary>
        /// Same selector 22 call, but the context's GetAsync maps the result to T, so T must fit
        /// the columns the procedure returns.
        /// </summary>
        public async Task<T> GetUserProfileDetailAsync<T>(int userId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            parameters.Add(new Parameter("@UserId", userId));
            return await dbContext.GetAsync<T>("Sp_UserMaster", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Selector 6 filtered by entity id. Selector numbers are local to each procedure, so this
        /// is unrelated to selector 6 on NotificationLogReport.
        /// </summary>
        public DataTable GetUsers(long entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }
        /// <summary>
        /// Async twin of GetUsers with the same selector and entity filter.
        /// </summary>
        public async Task<DataTable> GetUsersAsync(long entityId)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                parameters.Add(new Parameter("@EntityId", entityId));
                // This await has no ConfigureAwait(false), so the continuation resumes on the
                // captured context when there is one.
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selector 11 writes the new password through the context's Insert helper and returns its
        /// int. Unlike the two Insert methods below, no MD5Hash is applied here, so the caller
        /// decides what string is sent.
        /// </summary>
        public int ChangePassword(int userId, string password)
        {
            List<Parameter> parameters = new List<Parameter>();
            // These three names have no leading @, unlike most parameters in this class, and are
            // passed exactly as written.
            parameters.Add(new Parameter("Parameter", 11));
            parameters.Add(new Parameter("UserID", userId));
            parameters.Add(new Parameter("NewPassword", password));
            return dbContext.Insert("Sp_UserMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Selector 10 sends the user id and a candidate old password and returns the rows as they
        /// come. This method does not turn the table into a yes or no.
        /// </summary>
        public DataTable VerifyPassword(int userId, string password)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("Parameter", 10));
            parameters.Add(new Parameter("UserID", userId));
            parameters.Add(new Parameter("OldPassword", password));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }

        /// <summary>
        /// Selector 9 with no other input, so the rows depend on the procedure alone.
        /// </summary>
        public DataTable FetchCompany()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("Parameter", 9));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }

        /// <summary>
        /// Calls the AuthenticateUser procedure with the user name, password and entity id and
        /// returns its rows; the password is sent as received.
        /// </summary>
        public DataTable AuthenticateUser(int entityId, string userName, string password)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@UserName", userName));
            parameters.Add(new Parameter("@Password", password));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "AuthenticateUser", parameters);
        }
        public async Task<T> AuthenticateUserAsync<T>(int entityId, string userName, string password, string userType) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@UserName", userName));
            parameters.Add(new Parameter("@Password", password));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@UserType", userType));
            return await dbContext.GetAsync<T>("AuthenticateUser", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Selector 18 with the user id, returned as a DataTable.
        /// </summary>
        public DataTable FetchUserName(int userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            parameters.Add(new Parameter("@UserId", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }
        /// <summary>
        /// Stores a refresh token under selector 1 of SP_RefreshToken through the context's
        /// UpdateAsync and returns its int. When omitted, IpAddress defaults to an empty string and
        /// isFromWeb to 0, and those defaults are sent rather than left out.
        /// </summary>
        public async Task<int> InsertRefreshTokenAsync(Guid refreshToken, string token, long userId, DateTime createdDate, DateTime expirationDate, String IpAddress = "", int isFromWeb = 0)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@RefreshToken", refreshToken));
            parameters.Add(new Parameter("@Token", token));
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@CreatedDate", createdDate));
            parameters.Add(new Parameter("@ExpirationDate", expirationDate));
            parameters.Add(new Parameter("@IpAddress", IpAddress));
            parameters.Add(new Parameter("@IsFromWeb", isFromWeb));
            return await dbContext.UpdateAsync("SP_RefreshToken", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Selector 2 checks the refresh token together with the access token and maps the result
        /// to T. Here the refresh token is a string, while InsertRefreshTokenAsync writes it as a
        /// Guid.
        /// </summary>
        public async Task<T> VerifyRefreshTokenAsync<T>(string refreshToken, string token) where T : class
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@RefreshToken", refreshToken));
                parameters.Add(new Parameter("@Token", token));
                return await dbContext.GetAsync<T>("SP_RefreshToken", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Passes the menu id, user id and menu name to GetWebAppChildMenu and returns the rows.
        /// </summary>
        public DataTable GetWebAppChildMenu(int menuid, int userID, string menuName)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@MenuId", menuid));
            parameters.Add(new Parameter("@UserID", userID));
            parameters.Add(new Parameter("@MenuName", menuName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GetWebAppChildMenu", parameters);
        }

        /// <summary>
        /// Sends only the display name to WebMenuSearchFilter.
        /// </summary>
        public DataTable WebMenuSearchFilter(string displayName)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DisplayName", displayName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "WebMenuSearchFilter", parameters);
        }

        /// <summary>
        /// Selector 3 on SP_RefreshToken sends the token and force-logout flag taken from the
        /// request context, then returns the RETURN value.
        /// </summary>
        public async Task<int> LogOutRefreshToken(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@RefreshToken", obj.RefreshToken));
                parameters.Add(new Parameter("@IsForceLogout", obj.IsForceLogout));
                Parameter returnParameter = new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_RefreshToken", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> ForceLogoutList(string RefreshToken)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                if (RefreshToken.IsNullOrEmpty())
                {
                    parameters.Add(new Parameter("@RefreshToken", null));
                }
                else
                {
                    // Guid.Parse throws FormatException for text such as "abc", before any query
                    // runs, and the catch below passes the exception on to the caller.
                    parameters.Add(new Parameter("@RefreshToken", Guid.Parse(RefreshToken)));
                }
                
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_RefreshToken", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Calls FetchCurrentVersion with an empty parameter list; the bare throw rethrows any
        /// failure with its original stack trace.
        /// </summary>
        public async Task<DataTable> GetCurrentVersion()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchCurrentVersion", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Hashes the supplied password with GlobalFunctionHelper.MD5Hash and sends it under
        /// selector 13 without any user id. Returns 1 when at least one row comes back and 0 when
        /// none does.
        /// </summary>
        public async Task<int> AdminPasswordCheck(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 13));
                // The same MD5Hash transformation is applied to @Password by
                // Insert_UserType_MasterAsync and Insert_User_MasterAsync.
                parameters.Add(new Parameter("@Password", GlobalFunctionHelper.MD5Hash(obj.Password)));
                var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
                // Only the presence of rows matters: three rows still yield 1.
                if(dt.Rows.Count>0)
                {
                    return 1;
                }
                return 0;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 29 with the company code from the request context, built with a collection
        /// initializer.
        /// </summary>
        public async Task<DataTable> GetCompanyDetailByCompanyCode(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 29), new Parameter("@Code", obj.CompanyCode)};
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 1 on Sp_UserMaster with the user type name. This is a different call from
        /// selector 1 on SP_UserLoginHistory or SP_RefreshToken.
        /// </summary>
        public async Task<DataTable> Fetch_UserTypeAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 1), new Parameter("@UserType", obj.UserType) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Selector 24 filtered by the entity id from the request context.
        /// </summary>
        public async Task<DataTable> FetchOnlyActiveEmployeeNameAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 24));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Selector 28 with no filter.
        /// </summary>
        public async Task<DataTable> FetchDashboardAsync()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 28));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends selector 21 and returns the RETURN value. EmpID, DashboardId and UserId are each
        /// sent only when nonzero, so a zero leaves the parameter out rather than sending 0.
        /// </summary>
        public async Task<int> Update_UserType_MasterAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 21) };
                // The user type is identified either by id or by name, never both. For example,
                // UserTypeID 7 sends @UserTypeID 7 and no @UserType, while UserTypeID 0 with
                // UserType "Admin" sends only @UserType.
                if (obj.UserTypeID != 0)
                    parameters.Add( new Parameter("@UserTypeID", obj.UserTypeID) );
                else
                    parameters.Add(new Parameter("@UserType", obj.UserType) );

                if (obj.EmpID != 0)
                    parameters.Add(new Parameter("@EmpID", obj.EmpID));

                // DashboardId is sent under the name @DefaultDashboard.
                if (obj.DashboardId != 0)
                    parameters.Add(new Parameter("@DefaultDashboard", obj.DashboardId));
                if (obj.UserId != 0)
                    parameters.Add(new Parameter("@UserID", obj.UserId));
                // Substring(1, Length - 1) drops the first character, so ",3,5" is sent as "3,5"
                // and a one-character string as empty. A null or empty string skips the parameter,
                // and both Insert methods below trim the same way.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString.Substring(1, obj.PlantIdString.Length-1)));

                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Sp_UserMaster", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        

        /// <summary>
        /// Returns true when selector 2 finds any row for the given UserType name, and false for an
        /// empty table.
        /// </summary>
        public async Task<bool> StateCheckDuplicationAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 2), new Parameter("@UserType", obj.UserType) };
                var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
                return dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Selector 3 looks for the user name within one entity; any returned row makes the result
        /// true.
        /// </summary>
        public async Task<bool> CheckDuplicationAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 3), new Parameter("@UserName", obj.UserName), new Parameter("@EntityId", obj.EntityId) };
                var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
                return dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates a user type with selector 4 and returns the RETURN value. The password is hashed
        /// with MD5Hash before binding, and the optional EmpID, DashboardId and PlantIdString
        /// follow the same zero or empty omission rules as Update_UserType_MasterAsync.
        /// </summary>
        public async Task<int> Insert_UserType_MasterAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 4)
                ,new Parameter("@UserType", obj.UserType), new Parameter("@UserName", obj.UserName), new Parameter("@Password", GlobalFunctionHelper.MD5Hash(obj.Password)), new Parameter("@EntityId", obj.EntityId)
                };
                if (obj.EmpID != 0)
                    parameters.Add(new Parameter("@EmpID", obj.EmpID));

                if (obj.DashboardId != 0)
                    parameters.Add(new Parameter("@DefaultDashboard", obj.DashboardId));
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString.Substring(1, obj.PlantIdString.Length - 1)));

                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Sp_UserMaster", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Selector 5 creates a user that refers to a UserTypeID, which is sent even when it is 0,
        /// unlike in the update method. Password hashing and the optional fields work as in
        /// Insert_UserType_MasterAsync.
        /// </summary>
        public async Task<int> Insert_User_MasterAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 5)
                ,new Parameter("@UserTypeID", obj.UserTypeID), new Parameter("@UserName", obj.UserName), new Parameter("@Password", GlobalFunctionHelper.MD5Hash(obj.Password)), new Parameter("@EntityId", obj.EntityId)
                };
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString.Substring(1, obj.PlantIdString.Length - 1)));


                if (obj.EmpID != 0)
                    parameters.Add(new Parameter("@EmpID", obj.EmpID));
                if (obj.DashboardId != 0)
                    parameters.Add(new Parameter("@DefaultDashboard", obj.DashboardId));

                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Sp_UserMaster", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Selector 8 with the user id, returning the RETURN value of Sp_UserMaster; UserId is sent
        /// even when it is 0.
        /// </summary>
        public async Task<int> DeleteUserAsync(UserRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 8)
                , new Parameter("@UserID", obj.UserId)
                };
                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Sp_UserMaster", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
