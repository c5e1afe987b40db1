/*
 * Runs menu-rights and plant stored procedures and picks each procedure branch with a numeric
 * @Parameter code. The read methods go through the shared DbContext and return a DataTable. The
 * insert instead opens its own SqlConnection with DbContext's connection string and sends the
 * menu-rights table as XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using DAL.Models;

namespace DAL
{
    internal class AccessMenuRepository : BaseRepository
    {
        #region Constructors

        public AccessMenuRepository(DbContext dbContext)
            : base(dbContext)
        {

        }
        #endregion

        /// <summary>
        /// Sends code 4 to SP_Access_Menu together with the form name, id, user and flag, and
        /// returns the table the procedure yields.
        /// </summary>
        public DataTable GetFormRight(string formName, string id, long userId, bool ICASTLYT_flag)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@FormName", formName));
            parameters.Add(new Parameter("@ID", id));
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@ICASTLYT_flag", ICASTLYT_flag));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"SP_Access_Menu", parameters);
        }

        /// <summary>
        /// Uses the same procedure with code 1, filtered only by user and flag.
        /// </summary>
        public DataTable Fetch_Access_Menu(long userId, bool ICASTLYT_flag)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@ICASTLYT_flag", ICASTLYT_flag));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"SP_Access_Menu", parameters);
        }

        public DataTable GetPlantData(int entityId, int userId, string plantIdString)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@EntityID", entityId));
            
            // A userId of 0 and an empty plantIdString are left out of the call; only string.Empty
            // is skipped, so a null plantIdString is still added.
            if (userId != 0) parameters.Add(new Parameter("@UserId", userId));
            if (plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", plantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"SP_PlantMaster", parameters);
        }

        /// <summary>
        /// Returns 1 once the procedure has run and -1 on any exception, so callers get no error
        /// detail. The method has no await, so it runs to completion before it returns its task.
        /// </summary>
        public async Task<int> Insert_Access_Page_MenuAsync(AccessMenuRequestContext obj)
        {
            try
            {
                using (SqlConnection con = new SqlConnection())
                using (SqlCommand cmd = new SqlCommand())
                {
                // The connection is new and separate from DbContext's own; only the connection
                // string is taken from GetConnection().
                con.ConnectionString = dbContext.GetConnection().ConnectionString;

                SqlDataAdapter da = new SqlDataAdapter();
                DataTable dt = new DataTable();

                con.Open();

                cmd.Connection = con;
                // A CommandTimeout of 0 makes the command wait with no time limit.
                cmd.CommandTimeout = 0;
                cmd.CommandText = "SP_Access_Menu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Parameter", 2);
                cmd.Parameters.AddWithValue("@UserId", obj.UserId);

                // When no rights table is given, @Access_Page_Menu is not sent at all.
                if (obj.dt_menu_rights_details != null)
                {
                    string XML = "";
                    using (var sw = new StringWriter())
                    {
                        // WriteXml names the row elements after TableName, so the table is renamed
                        // here, and the rename also changes the caller's DataTable.
                        obj.dt_menu_rights_details.TableName = "Access_Page_Menu";
                        obj.dt_menu_rights_details.WriteXml(sw);
                        XML = sw.ToString();
                    }
                    cmd.Parameters.AddWithValue("@Access_Page_Menu", XML);
                }

                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                con.Close();
                return 1;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
