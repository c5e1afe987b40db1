/*
 * Gives the rest of the program one entry point for user data, backed by UserRepository. This
 * covers login history, authentication, refresh tokens, profiles, user types, menus and company
 * lookups. Nearly every method forwards its arguments and returns the repository result; only
 * GetUserName adds logic. Many operations come as synchronous and asynchronous pairs that call
 * separate repository methods. Most async wrappers await with ConfigureAwait(false), so their
 * continuations do not resume on the caller's synchronization context.
 */
using CommonUtilities;
using DAL.Entities;
using DAL.Models;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class UserDataProvider : BaseDataProvider
    {
        private UserRepository userRepository;

        internal UserDataProvider(UserRepository userRepository)
        {
            this.userRepository = userRepository;
        }

        public bool ShowCustomerCodetoUser(int userId)
        {
            return userRepository.ShowCustomerCodetoUser(userId);
        }

        /// <summary>
        /// Returns string.Empty instead of null when no user is found. A found user's UserName is
        /// returned as stored.
        /// </summary>
        public string GetUserName(int userId)
        {
            UserMaster userMaster = userRepository.GetUser(userId);
            if (userMaster != null)
                return userMaster.UserName;
            else
                return string.Empty;
        }

        /// <summary>
        /// To get user name for activity log
        /// </summary>
        public DataTable GetUserNameFromDataForLog()
        {
            return userRepository.GetUserNameFromDataForLog();
        }

        /// <summary>
        /// To get user name for activity log
        /// </summary>
        public DataTable GetUserNameToDataForLog()
        {
            return userRepository.GetUserNameToDataForLog();
        }

        public DataTable GetAllUseLog()
        {
            return userRepository.GetAllUseLog();
        }

        /// <summary>
        /// GetIsUserAutoLogout and its async twin take a login-history id, not a user id.
        /// </summary>
        public int GetIsUserAutoLogout(long userLoginHistoryId)
        {
            return userRepository.GetIsUserAutoLogout(userLoginHistoryId);
        }

        /// <summary>
        /// With ConfigureAwait(false) the continuation can run on a thread-pool thread, which
        /// avoids a deadlock when a caller blocks on the task from a single-threaded context.
        /// </summary>
        public async Task<int> GetIsUserAutoLogoutAsync(long userLoginHistoryId)
        {
            return await userRepository.GetIsUserAutoLogoutAsync(userLoginHistoryId).ConfigureAwait(false);
        }

        public int UpdateUserLoginHistory(long userLoginHistoryId)
        {
            return userRepository.UpdateUserLoginHistory(userLoginHistoryId);
        }
        public async Task<int> UpdateUserLoginHistoryAsync(long userLoginHistoryId)
        {
            return await userRepository.UpdateUserLoginHistoryAsync(userLoginHistoryId).ConfigureAwait(false);
        }

        public int UserExistOrNot(long userLoginHistoryId)
        {
            return userRepository.UserExistOrNot(userLoginHistoryId);
        }

        public async Task<int> UserExistOrNotAsync(long userLoginHistoryId)
        {
            return await userRepository.UserExistOrNotAsync(userLoginHistoryId).ConfigureAwait(false);
        }

        /// <summary>
        /// Records a login for the user and entity, together with the machine details supplied.
        /// </summary>
        public int InsertUserLoginHistory(long userId, long entityId, string macAddress, string machineName)
        {
            return userRepository.InsertUserLoginHistory(userId, entityId, macAddress, machineName);
        }

        public async Task<int> InsertUserLoginHistoryAsync(long userId, long entityId, string macAddress, string machineName)
        {
            return await userRepository.InsertUserLoginHistoryAsync(userId, entityId, macAddress, machineName).ConfigureAwait(false);
        }

        public int GetLastIdFromLoginHistory()
        {
            return userRepository.GetLastIdFromLoginHistory();
        }

        public int GetMaxLoginFromVerSionDetail()
        {
            return userRepository.GetMaxLoginFromVerSionDetail();
        }

        public async Task<int> GetMaxLoginFromVerSionDetailAsync()
        {
            return await userRepository.GetMaxLoginFromVerSionDetailAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Updates the profile keyed by employeeId; the picture is passed as a byte array along
        /// with the name, email and mobile fields.
        /// </summary>
        public int UpdateUserProfileDetail(int employeeId, string fName, string mName, string lName, string emailId, string mobileNo, byte[] profilePic)
        {
            return userRepository.UpdateUserProfileDetail(employeeId, fName, mName, lName, emailId, mobileNo, profilePic);
        }

        public async Task<int> UpdateUserProfileDetailAsync(int employeeId, string fName, string mName, string lName, string emailId, string mobileNo, byte[] profilePic)
        {
            return await userRepository.UpdateUserProfileDetailAsync(employeeId, fName, mName, lName, emailId, mobileNo, profilePic).ConfigureAwait(false);
        }

        public DataTable GetUserProfileDetail(int userId)
        {
            return userRepository.GetUserProfileDetail(userId);
        }
        /// <summary>
        /// The caller chooses the reference type T that the repository maps the profile into.
        /// </summary>
        public async Task<T> GetUserProfileDetailAsync<T>(int userId) where T : class
        {
            return await userRepository.GetUserProfileDetailAsync<T>(userId).ConfigureAwait(false);
        }

        public DataTable GetUsers(long entityId)
        {
            return userRepository.GetUsers(entityId);
        }

        /// <summary>
        /// Unlike most async wrappers here, this awaits without ConfigureAwait(false), so the
        /// continuation resumes on the caller's context when there is one.
        /// </summary>
        public async Task<DataTable> GetUsersAsync(long entityId)
        {
            return await userRepository.GetUsersAsync(entityId);
        }

        public int ChangePassword(int userId, string password)
        {
            return userRepository.ChangePassword(userId, password);
        }

        public DataTable VerifyPassword(int userId, string password)
        {
            return userRepository.VerifyPassword(userId, password);
        }
        public DataTable FetchCompany()
        {
            return userRepository.FetchCompany();
        }

        /// <summary>
        /// The sync version returns a DataTable. The async version takes an extra userType and maps
        /// the result to T.
        /// </summary>
        public DataTable AuthenticateUser(int entityId, string userName, string password)
        {
            return userRepository.AuthenticateUser(entityId, userName, password);
        }

        public async Task<T> AuthenticateUserAsync<T>(int entityId, string userName, string password, string userType) where T : class
        {
            return await userRepository.AuthenticateUserAsync<T>(entityId, userName, password, userType).ConfigureAwait(false);
        }

        public DataTable FetchUserName(int userId)
        {
            return userRepository.FetchUserName(userId);
        }

        /// <summary>
        /// Stores a refresh token with its creation and expiry times. IpAddress and isFromWeb are
        /// optional and are forwarded with their defaults when omitted.
        /// </summary>
        public async Task<int> InsertRefreshTokenAsync(Guid refreshToken, string token, long userId, DateTime createdDate, DateTime expirationDate, string IpAddress = "", int isFromWeb = 0)
        {
            return await userRepository.InsertRefreshTokenAsync(refreshToken, token, userId, createdDate, expirationDate, IpAddress, isFromWeb).ConfigureAwait(false);
        }

        /// <summary>
        /// The refresh token arrives here as a string, although InsertRefreshTokenAsync takes it as
        /// a Guid.
        /// </summary>
        public async Task<T> VerifyRefreshTokenAsync<T>( string refreshToken, string token) where T : class
        {
            return await userRepository.VerifyRefreshTokenAsync<T>(refreshToken, token).ConfigureAwait(false);
        }

        public DataTable GetWebAppChildMenu(int menuid, int userID, string menuName)
        {
            return userRepository.GetWebAppChildMenu(menuid, userID, menuName);
        }

        public DataTable WebMenuSearchFilter(string displayName)
        {
            return userRepository.WebMenuSearchFilter(displayName);
        }

        /// <summary>
        /// Returns the repository task directly without async/await, so no extra state machine is
        /// created. An exception thrown before the repository produces its task reaches the caller
        /// at once; ForceLogoutList and GetCurrentVersion behave the same way.
        /// </summary>
        public Task<int> LogOutRefreshToken(UserRequestContext obj)
        {
            return userRepository.LogOutRefreshToken(obj);
        }

        public Task<DataTable> ForceLogoutList(string RefreshToken)
        {
            return userRepository.ForceLogoutList(RefreshToken);
        }

        public Task<DataTable> GetCurrentVersion()
        {
            return userRepository.GetCurrentVersion();
        }

        /// <summary>
        /// Like GetUsersAsync, this awaits on the captured context.
        /// </summary>
        public async Task<int> AdminPasswordCheck(UserRequestContext obj)
        {
            return await userRepository.AdminPasswordCheck(obj);
        }

        public async Task<DataTable> GetCompanyDetailByCompanyCode(UserRequestContext obj)
        {
            return await userRepository.GetCompanyDetailByCompanyCode(obj);
        }




        /// <summary>
        /// This and the user-type and user-master methods below take a UserRequestContext and
        /// forward it whole. The repository decides which of its fields matter.
        /// </summary>
        public async Task<DataTable> Fetch_UserTypeAsync(UserRequestContext obj)
        {
            return await userRepository.Fetch_UserTypeAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchOnlyActiveEmployeeNameAsync(UserRequestContext obj)
        {
            return await userRepository.FetchOnlyActiveEmployeeNameAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchDashboardAsync()
        {
            return await userRepository.FetchDashboardAsync().ConfigureAwait(false);
        }

        public async Task<int> Update_UserType_MasterAsync(UserRequestContext obj)
        {
            return await userRepository.Update_UserType_MasterAsync(obj).ConfigureAwait(false);
        }




        /// <summary>
        /// Both duplication checks return a bool from the repository. The insert methods here do
        /// not call them, so callers that need the check must run it before inserting.
        /// </summary>
        public async Task<bool> StateCheckDuplicationAsync(UserRequestContext obj)
        {
            return await userRepository.StateCheckDuplicationAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckDuplicationAsync(UserRequestContext obj)
        {
            return await userRepository.CheckDuplicationAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> Insert_UserType_MasterAsync(UserRequestContext obj)
        {
            return await userRepository.Insert_UserType_MasterAsync(obj).ConfigureAwait(false);
        }


        /// <summary>
        /// Inserts a user record, whereas Insert_UserType_MasterAsync inserts a user type.
        /// </summary>
        public async Task<int> Insert_User_MasterAsync(UserRequestContext obj)
        {
            return await userRepository.Insert_User_MasterAsync(obj).ConfigureAwait(false);
        }


        /// <summary>
        /// Deletion is also driven by the request context rather than a bare id.
        /// </summary>
        public async Task<int> DeleteUserAsync(UserRequestContext obj)
        {
            return await userRepository.DeleteUserAsync(obj).ConfigureAwait(false);
        }
    }
}
