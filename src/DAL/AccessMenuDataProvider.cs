/*
 * Answers permission questions for forms and menus. It combines per-user rights rows from the
 * access-menu repository with a layout flag read from the config repository. GetFormRight,
 * GetFormAllRight and Fetch_Access_Menu each call Get_ICASTLYT_flag first and pass its result into
 * the repository query, so the config table is read again on every such call; nothing is cached
 * here. Admin users skip the lookup in GetFormRight entirely.
 */
using System.Data;
using System.Threading.Tasks;
using CommonUtilities;
using DAL.Models;
using System.Linq;
using System;
using DAL.Entities;

namespace DAL
{
  public  sealed class AccessMenuDataProvider : BaseDataProvider
    {
        private AccessMenuRepository accessMenuRepository;
        private ConfigRepository configRepository;

        /// <summary>
        /// Internal, so only code in the DAL assembly can build this provider. It keeps both
        /// repositories for its lifetime.
        /// </summary>
        internal AccessMenuDataProvider(AccessMenuRepository accessMenuRepository, ConfigRepository configRepository)
        {
            this.accessMenuRepository = accessMenuRepository;
            this.configRepository = configRepository;

        }

        /// <summary>
        /// Returns whether the user holds one right on a form. type is upper-cased and picks the
        /// column (ADD, EDIT, DELETE, APPROVE, PRINT or VIEW); any other value yields false.
        /// userType must not be null because ToLower is called on it. type must not be null once a
        /// non-admin lookup returns rows.
        /// </summary>
        public bool GetFormRight(string type, string formName, string userType, long userId, string id = null)
        {
            // The match ignores case, so "Admin" or "ADMIN" also return true without touching
            // either repository.
            if (userType.ToLower().ToString() == "admin")
            {
                return true;
            }
            else
            {
                bool isIcastLayout = Get_ICASTLYT_flag();
                DataTable dtResult = accessMenuRepository.GetFormRight(formName, id, userId, isIcastLayout);
                if (dtResult.IsNullOrEmpty())
                    return false;
                // Only the first row is read, so any later rows for the form are ignored.
                // Convert.ToBoolean accepts a bool or a number, and any nonzero number counts as
                // true.
                switch (type.ToUpper())
                {
                    case "ADD":
                        return Convert.ToBoolean(dtResult.Rows[0]["AccessAdd"]);
                    case "EDIT":
                        return Convert.ToBoolean(dtResult.Rows[0]["AccessEdit"]);
                    case "DELETE":
                        return Convert.ToBoolean(dtResult.Rows[0]["AccessDelete"]);
                    case "APPROVE":
                        return Convert.ToBoolean(dtResult.Rows[0]["AccessApprove"]);
                    case "PRINT":
                        return Convert.ToBoolean(dtResult.Rows[0]["AccessPrint"]);
                    case "VIEW":
                        return Convert.ToBoolean(dtResult.Rows[0]["AccessView"]);
                    default:
                        return false;
                }
            }
        }



        /// <summary>
        /// Runs the same query as GetFormRight but returns the whole rights table. A null or empty
        /// result is replaced by a new DataTable with no columns, so callers get an object rather
        /// than null. Nothing is awaited, so the returned task is already complete.
        /// </summary>
        public async Task<DataTable> GetFormAllRight(string formName, string userType, long userId, string id = null)
        {
            bool isIcastLayout = Get_ICASTLYT_flag();
            DataTable dt = accessMenuRepository.GetFormRight(formName, id, userId, isIcastLayout);
            if (dt.IsNullOrEmpty()) return new DataTable();
            return dt;
        }

        /// <summary>
        /// To get plant
        /// </summary>
        public DataTable GetPlantData(int entityId, int userId, string plantIdString)
        {
            return accessMenuRepository.GetPlantData(entityId, userId, plantIdString);
        }

        public DataTable Fetch_Access_Menu(long userId)
        {
            bool isIcastLayout = Get_ICASTLYT_flag();
            return accessMenuRepository.Fetch_Access_Menu(userId, isIcastLayout);
        }

        public async Task<int> Insert_Access_Page_MenuAsync(AccessMenuRequestContext obj)
        {
            return await accessMenuRepository.Insert_Access_Page_MenuAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Finds the first config row whose code column equals "LYT" (exact, case-sensitive match)
        /// and reads its nullable permitir column. A null or empty table, no matching row, or a
        /// null permitir value all give false.
        /// </summary>
        public bool Get_ICASTLYT_flag()
        {
            bool isIcastLayout = false;
            DataTable dt = configRepository.GetPermitir();

            if (dt != null && dt.Rows.Count > 0)
            {
                isIcastLayout = dt.AsEnumerable().FirstOrDefault(r => r.Field<string>("code") == "LYT")?.Field<bool?>("permitir") ?? false;
            }
            return isIcastLayout;

        }
    }
}
