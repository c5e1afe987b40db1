/*
 * Reads and writes data for WhatsApp messaging. The data covers report tables for one entity,
 * recipient and schedule configuration, send logs, manual-send switches and licence settings. Most
 * methods build a Parameter list and pass it to dbContext.GetTabularResultAsync for a stored
 * procedure. Several procedures (ManageWhatsappConfig, ManageWhatsappManualConfig,
 * ManageWhatsappLicenceConfig, ManageWhatsappAPI_Log) serve many operations, chosen by an integer
 * @Parameter code. Three write methods open their own SqlConnection from the context's connection
 * string and return 1 or 0 instead of throwing. Schedules are saved as WhatsappSchedules entities
 * through dbContext.InsertAsync and UpdateAsync.
 */
using BAL;
using CommonUtilities;
using DAL.Entities;
using DAL.Models;
using DAL.Models.Request;
using Dapper.Contrib.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Holds no state of its own; every method uses the dbContext supplied through BaseRepository,
    /// so calls are independent and need no particular order.
    /// </summary>
    internal class WhatsappAPIRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository, which exposes it as the dbContext field used by
        /// every method here.
        /// </summary>
        public WhatsappAPIRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Unlike the other report readers, this one fetches a DataSet from YesterdayProduction_WA
        /// and may reshape it in the business layer before returning only its first table.
        /// </summary>
        public async Task<DataTable> YesterdaysProduction(int entityId)
        {
            // The catch block rethrows with a bare throw, so the exception passes to the caller
            // unchanged with its stack trace; the try adds no handling.
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@EntityId", entityId)
                };
                DataSet ds = await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "YesterdayProduction_WA", parameters);
                // The business-layer logic runs only when the first table has at least one row;
                // with zero rows the raw, empty first table is returned untouched.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    ds = BAL.YesterdaysProduction.LogicYesterdaysProduction(ds);
                }
                var dt = ds.Tables[0];
                return dt;

            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Returns the PendingInward_WA result for one entity; the try/catch only rethrows, so
        /// failures reach the caller as-is.
        /// </summary>
        public async Task<DataTable> GetPoDetails(int entityId)
        {
            try
            {
                List<Parameter> paremeters = new List<Parameter>
                {
                    new Parameter("@EntityID", entityId)
                };
                // The parameter is named @EntityID here, spelled as the PendingInward_WA call
                // expects it, while most other report procedures take @EntityId.
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingInward_WA", paremeters);

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Each of the next few methods maps to one _WA report procedure that takes only the entity
        /// id. Any exception from dbContext propagates, because none of them catches.
        /// </summary>
        public async Task<DataTable> GetDispatchDetailReport(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TodaysDispatch_WA", paremeters);
        }

        public async Task<DataTable> WeeklyRejection(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "WeeklyRejection_WA", paremeters);
        }

        public async Task<DataTable> SalesPerfomance(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SalesPerfomance_WA", paremeters);
        }

        /// <summary>
        /// Returns the PendingOrderStatus_WA rows for the entity; the method name and the procedure
        /// name differ, so search by procedure name when tracing.
        /// </summary>
        public async Task<DataTable> PendingOrder(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingOrderStatus_WA", paremeters);
        }





        /// <summary>
        /// Reads PendingInwardSupplier_WA. PendingInwardSupp further down reads a different
        /// procedure, PendingInwardFile_WA, despite the similar name.
        /// </summary>
        public async Task<DataTable> PendingInwardSupplier(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityID", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingInwardSupplier_WA", paremeters);
        }


        /// <summary>
        /// Code 1 of ManageWhatsappConfig, filtered by user only; no entity id is sent.
        /// </summary>
        public async Task<DataTable> GetContactDetailsUserForMessage(int UserId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                new Parameter("@UserId", UserId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        public async Task<DataTable> GetWhatsappSchedules(int entityId, int ID)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                new Parameter("@EntityId", entityId),
                new Parameter("@ID", ID)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        /// <summary>
        /// Code 3 of ManageWhatsappConfig; the two filters are optional and appended only when
        /// given, so the procedure sees them as absent otherwise.
        /// </summary>
        public async Task<DataTable> GetUserList(int whatsappConfigID, Guid CustSuppId, int UserId = 0)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 3),
                new Parameter("@ID", whatsappConfigID)
            };

            // The customer or supplier filter is added only when the IsNullOrEmpty extension
            // reports false for the Guid.
            if (!CustSuppId.IsNullOrEmpty())
            { paremeters.Add(new Parameter("@CustomerId", CustSuppId)); }

            // The default UserId of 0 means no user filter. For example, GetUserList(5, id, 7)
            // sends @Parameter=3, @ID=5 and @UserId=7, plus @CustomerId when id passes the check
            // above.
            if (UserId != 0)
                paremeters.Add(new Parameter("@UserId", UserId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        public async Task<int> InsertWhatsappMessage_Log(string pageName, string mobileNo, string userName, string response, int statusCode, int entityId, string templateId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                new Parameter("@TempletName",pageName),
                new Parameter("@Response",response),
                new Parameter("@StatusCode",statusCode),
                new Parameter("@MobileNo",mobileNo),
                new Parameter("@UserName",userName),

                new Parameter("@EntityId",entityId),
                new Parameter("@TemplateId",templateId),
            };
            return await dbContext.InsertAsync("ManageWhatsappAPI_Log", paremeters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Builds a new WhatsappSchedules entity without an Id and hands it to
        /// dbContext.InsertAsync; the bool result is returned directly.
        /// </summary>
        public async Task<bool> CreateWhatsappSchedule(string scheduleTemplate, int whatsappConfigID, int entityId)
        {
            WhatsappSchedules whatsappSchedule = new WhatsappSchedules();
            whatsappSchedule.ScheduleTemplate = scheduleTemplate;
            whatsappSchedule.WhatsappConfigID = whatsappConfigID;
            whatsappSchedule.EntityId = entityId;
            // CreatedOn and ModifiedOn are each read from DateTime.Now separately, in local server
            // time, so they can differ by a few ticks.
            whatsappSchedule.CreatedOn = DateTime.Now;
            whatsappSchedule.ModifiedOn = DateTime.Now;

            return await dbContext.InsertAsync(whatsappSchedule);
        }

        /// <summary>
        /// Builds a fresh entity keyed by whtasappScheduleId rather than loading the stored row. It
        /// then passes that entity to dbContext.UpdateAsync, whose bool result is returned.
        /// </summary>
        public async Task<bool> UpdateWhatsappSchedule(string scheduleTemplate, int whatsappConfigID, int whtasappScheduleId, int entityId)
        {
            WhatsappSchedules whatsappSchedule = new WhatsappSchedules();
            whatsappSchedule.Id = whtasappScheduleId;
            whatsappSchedule.ScheduleTemplate = scheduleTemplate;
            whatsappSchedule.WhatsappConfigID = whatsappConfigID;
            whatsappSchedule.EntityId = entityId;
            whatsappSchedule.CreatedOn = DateTime.Now;
            whatsappSchedule.ModifiedOn = DateTime.Now;

            return await dbContext.UpdateAsync(whatsappSchedule);
        }

        public async Task<DataTable> PendingInwardSupp(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityID", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingInwardFile_WA", paremeters);
        }

        /// <summary>
        /// Code 4 of ManageWhatsappConfig; returns a DataSet rather than a DataTable, so callers
        /// index into its tables for the separate user, supplier and customer grids.
        /// </summary>
        public async Task<DataSet> BindGridUser_Supp_Cust(int whatsappConfigID, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 4),
                new Parameter("@EntityId", entityId),
                new Parameter("@WhatsappConfigID", whatsappConfigID)
            };
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        /// <summary>
        /// Codes 5 and 6 return filter option sets for suppliers and customers respectively, each
        /// as a DataSet scoped to the entity.
        /// </summary>
        public async Task<DataSet> GetSupplierFilterData(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 5),
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        public async Task<DataSet> GetCustomerFilterData(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 6),
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        /// <summary>
        /// Code 7 of ManageWhatsappConfig. Entity, config ID and the supplier flag are always sent.
        /// Each Guid filter is appended only when it is not Guid.Empty, so Guid.Empty means "not
        /// filtered".
        /// </summary>
        public async Task<DataTable> GetFilterData(WhatsappConfigurationRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 7),
                new Parameter("@EntityId", obj.EntityId),
                new Parameter("@WhatsappConfigID", obj.WhatsappConfigID),
                new Parameter("@IsSupplierFilter", obj.IsSupplierFilter),
                

            };
            // With only CustomerId and ContactPersonId set, the list ends up with six parameters:
            // the four fixed ones plus @CustomerId and @ContactPersonId.
            if (obj.CustomerId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.CustomerTypeId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));

            if (obj.CustomerCategoryId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
            if (obj.CustomerGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));

            if (obj.ContactPersonId != Guid.Empty)
                paremeters.Add(new Parameter("@ContactPersonId", obj.ContactPersonId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }


        /// <summary>
        /// Code 8 of ManageWhatsappConfig. All three filter flags and the search text are always
        /// sent, even when false or empty, so the procedure decides how to combine them.
        /// </summary>
        public async Task<DataTable> SearchData(bool isSupplierFilter, bool isCustomerFilter, bool isEmployeeFilter, string search, int whatsappConfigID, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 8),
                new Parameter("@WhatsappConfigID", whatsappConfigID),
                new Parameter("@IsSupplierFilter", isSupplierFilter),
                new Parameter("@IsCustomerFilter", isCustomerFilter),
                new Parameter("@IsEmployeeFilter", isEmployeeFilter),
                new Parameter("@EntityId", entityId),
                new Parameter("@Search", search),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }



        /// <summary>
        /// Code 9 of ManageWhatsappConfig lists individual recipients for a config within the
        /// entity.
        /// </summary>
        public async Task<DataTable> GetIndividualUser(int whatsappConfigID, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 9),
                new Parameter("@WhatsappConfigID", whatsappConfigID),

                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }


        /// <summary>
        /// Code 10 of ManageWhatsappConfig looks up a template by name and template id for the
        /// entity.
        /// </summary>
        public async Task<DataTable> GetWhatasppTemplate(String templateName, int entityId, string templateId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                 new Parameter("@Parameter", 10),
                new Parameter("@TemplateName", templateName),
                new Parameter("@EntityId", entityId),
                new Parameter("@TemplateId", templateId),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }
        /// <summary>
        /// Code 11 of ManageWhatsappConfig returns the existing user mapping for a config, with the
        /// same inputs as code 9.
        /// </summary>
        public async Task<DataTable> CheckUserMapping(int whatsappConfigID, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 11),
                new Parameter("@WhatsappConfigID", whatsappConfigID),

                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);
        }

        /// <summary>
        /// Code 12 of ManageWhatsappConfig returns API settings for the entity, keyed by entity id
        /// alone.
        /// </summary>
        public async Task<DataTable> GetAPIData(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 12),
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);

       }

        /// <summary>
        /// Code 13 of ManageWhatsappConfig lists notification recipients for a user within the
        /// entity.
        /// </summary>
        public async Task<DataTable> GetNotificationUserList(int entityId, int userId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 13),
                new Parameter("@EntityId", entityId),
                new Parameter("@UserId", userId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);

        }


        public async Task<DataTable> GetPOInvoiceApprovalUserList(int entityId,int type)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 14),
                new Parameter("@EntityId", entityId),
                new Parameter("@Type", type)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappConfig", paremeters);

        }


        /// <summary>
        /// Saves recipient mappings in one InsertWhatsappUserMapping call. The four DataTables
        /// travel as table-valued parameters, so their columns must match the procedure's table
        /// types. Returns 1 on success and 0 on any exception, which is written to the console
        /// instead of rethrown.
        /// </summary>
        public async Task<int> InsertWhatsappUserMapping(DataTable dtUser, DataTable dtSupplier, DataTable dtCustomer, DataTable dtIndividual, int whatsappConfigID, string ccMobileNo, string ccUSerName, int entityId)
        {
            // A separate SqlConnection is used because structured parameters are built as
            // SqlParameter objects here rather than through the Parameter list that dbContext
            // accepts.
            SqlConnection con = new SqlConnection();
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                cmd.CommandText = "InsertWhatsappUserMapping";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter userParam = new SqlParameter();
                userParam.ParameterName = "@dtUser";
                // SqlDbType.Structured is what makes SQL Server receive the DataTable as a
                // table-valued parameter; the other three tables below follow the same pattern.
                userParam.SqlDbType = SqlDbType.Structured;
                userParam.Value = dtUser;

                SqlParameter supplierParam = new SqlParameter();
                supplierParam.ParameterName = "@dtSupplier";
                supplierParam.SqlDbType = SqlDbType.Structured;
                supplierParam.Value = dtSupplier;


                SqlParameter customerParam = new SqlParameter();
                customerParam.ParameterName = "@dtCustomer";
                customerParam.SqlDbType = SqlDbType.Structured;
                customerParam.Value = dtCustomer;


                SqlParameter individualParam = new SqlParameter();
                individualParam.ParameterName = "@dtIndividual";
                individualParam.SqlDbType = SqlDbType.Structured;
                individualParam.Value = dtIndividual;


                SqlParameter whatsappConfigIDParam = new SqlParameter();
                whatsappConfigIDParam.ParameterName = "@WhatsappConfigID";
                whatsappConfigIDParam.SqlDbType = SqlDbType.Int;
                whatsappConfigIDParam.Value = whatsappConfigID;


                SqlParameter ccMobileNoParam = new SqlParameter();
                ccMobileNoParam.ParameterName = "@CCMobileNo";
                ccMobileNoParam.SqlDbType = SqlDbType.VarChar;
                ccMobileNoParam.Value = ccMobileNo;


                SqlParameter ccUserNameParam = new SqlParameter();
                ccUserNameParam.ParameterName = "@CCUserName";
                ccUserNameParam.SqlDbType = SqlDbType.VarChar;
                ccUserNameParam.Value = ccUSerName;


                SqlParameter entityIdParam = new SqlParameter();
                entityIdParam.ParameterName = "@EntityId";
                entityIdParam.SqlDbType = SqlDbType.Int;
                entityIdParam.Value = entityId;


                cmd.Parameters.Add(userParam);
                cmd.Parameters.Add(supplierParam);
                cmd.Parameters.Add(customerParam);
                cmd.Parameters.Add(individualParam);
                cmd.Parameters.Add(whatsappConfigIDParam);
                cmd.Parameters.Add(ccMobileNoParam);

                cmd.Parameters.Add(ccUserNameParam);
                cmd.Parameters.Add(entityIdParam);

                // The return value of ExecuteNonQueryAsync is discarded, so a run that affects no
                // rows still reports 1.
                await cmd.ExecuteNonQueryAsync();
                con.Close();
                return 1;
            }
            catch (Exception Ex)
            {
                // The connection is closed on the failure path as well; the caller sees only the 0
                // and must treat it as failure, since the exception is not rethrown.
                con.Close();
                Console.WriteLine("Exception: " + Ex.Message);
                return 0;
            }

        }

        /// <summary>
        /// Reads a single value from code 3 of the Login procedure through ExecuteQueryAsync. That
        /// call takes a dictionary rather than a Parameter list.
        /// </summary>
        public async Task<string> GetServerPath()
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "@Parameter", 3 },
            };

                string result = await dbContext.ExecuteQueryAsync("Login", CommandType.StoredProcedure, parameters);
                return result;
            }
            catch (Exception)
            {
                // Any exception turns into an empty string, so callers cannot tell a failed lookup
                // apart from an empty stored value.
                return string.Empty;
            }


        }

        public async Task<int> InsertUpdateWhatsappManual(int whatsappConfigID, int entityId, bool isEnable, int parameter)
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                cmd.CommandText = "ManageWhatsappManualConfig";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter whatsappManualparameterParam = new SqlParameter();
                whatsappManualparameterParam.ParameterName = "@Parameter";
                whatsappManualparameterParam.SqlDbType = SqlDbType.Int;
                whatsappManualparameterParam.Value = parameter;

                SqlParameter whatsappConfigIDParam = new SqlParameter();
                whatsappConfigIDParam.ParameterName = "@WhatsappConfigID";
                whatsappConfigIDParam.SqlDbType = SqlDbType.Int;
                whatsappConfigIDParam.Value = whatsappConfigID;


                SqlParameter entityIdParam = new SqlParameter();
                entityIdParam.ParameterName = "@EntityId";
                entityIdParam.SqlDbType = SqlDbType.Int;
                entityIdParam.Value = entityId;

                SqlParameter isEnableIdParam = new SqlParameter();
                isEnableIdParam.ParameterName = "@IsEnable";
                isEnableIdParam.SqlDbType = SqlDbType.Bit;
                // The bool is sent as a SQL bit, so true arrives as 1 and false as 0.
                isEnableIdParam.Value = isEnable;


                cmd.Parameters.Add(whatsappManualparameterParam);
                cmd.Parameters.Add(whatsappConfigIDParam);

                cmd.Parameters.Add(entityIdParam);
                cmd.Parameters.Add(isEnableIdParam);

                await cmd.ExecuteNonQueryAsync();
                con.Close();
                return 1;
            }
            catch (Exception Ex)
            {
                con.Close();
                Console.WriteLine("Exception: " + Ex.Message);
                return 0;
            }

        }


        /// <summary>
        /// Code 3 of ManageWhatsappManualConfig reads the enable state for a config in the entity.
        /// </summary>
        public async Task<DataTable> CheckEnableDisable(int whatsappConfigID, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter",3),
                new Parameter("@WhatsappConfigID",whatsappConfigID),
                new Parameter("@EntityId",entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappManualConfig", paremeters);
        }


        /// <summary>
        /// Code 4 of ManageWhatsappManualConfig checks manual sending for a template, identified by
        /// both name and template id.
        /// </summary>
        public async Task<DataTable> CheckIsManualSend(string templateName, int entityId, string templateId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                       new Parameter("@Parameter", 4),
                new Parameter("@EntityId", entityId),
                new Parameter("@TemplateName",templateName),
                new Parameter("@TemplateId",templateId),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappManualConfig", paremeters);
        }


        /// <summary>
        /// Code 2 of ManageWhatsappAPI_Log reads back the log rows written by
        /// InsertWhatsappMessage_Log for the entity.
        /// </summary>
        public async Task<DataTable> GetWhatsappLogDetails(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                new Parameter("@EntityId", entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappAPI_Log", paremeters);
        }


        /// <summary>
        /// Code 2 of ManageWhatsappLicenceConfig checks a licence key for the entity; the key is
        /// passed through unchanged.
        /// </summary>
        public async Task<DataTable> CheckLicenceKey(string licenceKey,int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                 new Parameter("@EntityId", entityId),
                 new Parameter("@LicenceKey", licenceKey),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappLicenceConfig", paremeters);
        }

        /// <summary>
        /// Code 1 of ManageWhatsappLicenceConfig, fixed in code rather than passed in, stores the
        /// licence key and the KPISendwith0ValOn switch. Returns 1 on success and 0 on any
        /// exception.
        /// </summary>
        public async Task<int> InsertUpdateWhatsappLicenceKey(int entityId, string licenceKey, bool KPISendwith0ValOn)
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                cmd.CommandText = "ManageWhatsappLicenceConfig";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameterParam = new SqlParameter();
                parameterParam.ParameterName = "@Parameter";
                parameterParam.SqlDbType = SqlDbType.Int;
                parameterParam.Value = 1;

                SqlParameter entityIdParam = new SqlParameter();
                entityIdParam.ParameterName = "@EntityId";
                entityIdParam.SqlDbType = SqlDbType.Int;
                entityIdParam.Value = entityId;


                SqlParameter licenceKeyParam = new SqlParameter();
                licenceKeyParam.ParameterName = "@LicenceKey";
                licenceKeyParam.SqlDbType = SqlDbType.NVarChar;
                // The key is typed NVarChar, while the CC mobile number and user name in
                // InsertWhatsappUserMapping use VarChar.
                licenceKeyParam.Value = licenceKey;


                SqlParameter KPISendwith0ValOnParam = new SqlParameter();
                KPISendwith0ValOnParam.ParameterName = "@KPISendwith0ValOn";
                KPISendwith0ValOnParam.SqlDbType = SqlDbType.Bit;
                KPISendwith0ValOnParam.Value = KPISendwith0ValOn;


                cmd.Parameters.Add(parameterParam);

                cmd.Parameters.Add(entityIdParam);
                cmd.Parameters.Add(licenceKeyParam);
                cmd.Parameters.Add(KPISendwith0ValOnParam);

                await cmd.ExecuteNonQueryAsync();
                con.Close();
                return 1;
            }
            catch (Exception Ex)
            {
                // As in the other direct-connection writers, the exception message goes only to
                // the console and the caller receives 0.
                con.Close();
                Console.WriteLine("Exception: " + Ex.Message);
                return 0;
            }

        }


        /// <summary>
        /// Codes 3 and 4 of ManageWhatsappLicenceConfig return count tables for the entity;
        /// GetCountSendMessage below uses code 4.
        /// </summary>
        public async Task<DataTable> GetCount(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter",3),
                new Parameter("@EntityId",entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappLicenceConfig", paremeters);
        }
        public async Task<DataTable> GetCountSendMessage(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter",4),
                new Parameter("@EntityId",entityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageWhatsappLicenceConfig", paremeters);
        }



        public async Task<DataTable> GetBreakdownDetailsById(int entityId, Guid breakdownId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityId",entityId),
                new Parameter("@BreakdownId",breakdownId)

            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetBreakdownDetailsById", paremeters);
        }


        public async Task<DataTable> PendingJobWorkStatus(int entityId, Guid supplierId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@EntityID",entityId),
                new Parameter("@CustomerID",supplierId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingJobWorkStatus_WA", paremeters);
        }



        /// <summary>
        /// Sends an empty parameter list, so the result is not scoped to any entity or user;
        /// filtering is left to the caller.
        /// </summary>
        public async Task<DataTable> GetNotificationForWhatsappMessage()
        {
            List<Parameter> paremeters = new List<Parameter>
            {
             
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetNotificationForWhatsappMessage", paremeters);
        }
    }
}
