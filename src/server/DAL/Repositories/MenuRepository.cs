/*
 * Wraps calls to the APP_Manage_Menu stored procedure for menu, sub-menu and process lookups. Each
 * method builds a new list of named parameters and passes it to the dbContext inherited from
 * BaseRepository. The methods differ only in the @P_Parameter value and the other inputs they
 * send. The synchronous methods return a DataTable from GetTabularResult, while the Async methods
 * call GetAllAsync and return the rows as IEnumerable<T>. No state is kept between calls, so they
 * may be made in any order.
 */
using DAL.Models;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class MenuRepository : BaseRepository
    {
        /// <summary>
        /// Passes the context to BaseRepository; every query below goes through that base class's
        /// dbContext.
        /// </summary>
        public MenuRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetMenus(int userId, string userType)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_UserType", userType));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "APP_Manage_Menu", parameters);
        }

        public async Task<IEnumerable<T>> GetMenusAsync<T>(int userId, string userType) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 1));
            paremeters.Add(new Parameter("@P_UserId", userId));
            paremeters.Add(new Parameter("@P_UserType", userType));
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context.
            return await dbContext.GetAllAsync<T>("APP_Manage_Menu", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable GetSubMenus(long menuId, int userId, string userType)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 2));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_UserType", userType));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "APP_Manage_Menu", parameters);
        }

        public DataTable GetProcessHeatWise(long menuId, Guid processId)
        {
            List<Parameter> parameters = new List<Parameter>();
            // Guid.Empty is treated as no process, and @P_ProcessID is then left out of the call;
            // @P_MenuId and @P_Parameter 5 are always sent.
            if (processId != Guid.Empty)
                parameters.Add(new Parameter("@P_ProcessID", processId));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            parameters.Add(new Parameter("@P_Parameter", 5));
            return dbContext.GetTabularResult<DataTable>(
              CommandType.StoredProcedure, "APP_Manage_Menu", parameters);
        }

        public async Task<IEnumerable<T>> GetProcessHeatWiseAsync<T>(long menuId, Guid processId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            if (processId != Guid.Empty)
                paremeters.Add(new Parameter("@P_ProcessID", processId));
            paremeters.Add(new Parameter("@P_MenuId", menuId));
            paremeters.Add(new Parameter("@P_Parameter", 5));
            return await dbContext.GetAllAsync<T>("APP_Manage_Menu", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public async Task<IEnumerable<T>> GetWebMenusAsync<T>(int userId, string userType) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 7));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_UserType", userType));
            return await dbContext.GetAllAsync<T>("APP_Manage_Menu", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public async Task<IEnumerable<T>> GetWebSubMenusAsync<T>(int userId, string userType, long menuId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 6));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_UserType", userType));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            return await dbContext.GetAllAsync<T>("APP_Manage_Menu", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
    }
}
