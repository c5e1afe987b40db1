/*
 * Wraps reads and writes about customers, suppliers, plants, GRNs, web users and report access
 * behind methods that each build a Parameter list and pass it to the dbContext inherited from
 * BaseRepository. Most methods call a stored procedure through GetTabularResult and hand back the
 * raw DataTable or DataSet. Many of them share one procedure and differ only in the @Parameter
 * value and the extra inputs they send. A few run parameterized SQL text instead. Two methods open
 * their own SqlConnection to send a whole DataTable as a table-valued parameter. No state is kept
 * between calls beyond the constructor's dbContext, so the methods can be called in any order.
 */
using CommonUtilities;
using DAL.Entities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Declared with no access modifier, so the class is internal and visible only inside its own
    /// assembly.
    /// </summary>
    class CustomerRepository : BaseRepository
    {
        /// <summary>
        /// The context is handed to BaseRepository, and every method here reaches the database
        /// through the inherited dbContext member.
        /// </summary>
        public CustomerRepository(DbContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Get customer names or codes
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <param name="customerFlag"></param>
        /// <param name="codeOrName"></param>
        /// <param name="IsAllCustomers"></param>
        /// <param name="ifActive"></param>
        /// <param name="CustomerId"></param>
        /// <returns></returns>
        public DataTable GetCustomerNameOrCode(int entityId, string plantId, string customerFlag, bool codeOrName, int IsAllCustomers, int ifActive, Guid? CustomerId = null)
        {
            // Only @EntityId, @Codeorname and @IfActive are always sent. The plant, flag and
            // customer filters are added only when they carry a value, so the procedure receives
            // fewer parameters for broader searches.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityId", entityId));

            // The plant filter applies only when IsAllCustomers is exactly 0. For example,
            // IsAllCustomers = 1 with plantId "3" sends no @PlantIdString at all.
            if (IsAllCustomers == 0)
            {
                // An empty plant id, or the literal "0", counts as no plant and is left out.
                if (!plantId.IsNullOrEmpty() && plantId != "0")
                    paremeters.Add(new Parameter("@PlantIdString", plantId));
            }
            if (!customerFlag.IsNullOrEmpty()) { paremeters.Add(new Parameter("@Customerflag", customerFlag)); }
            paremeters.Add(new Parameter("@Codeorname", codeOrName));
            paremeters.Add(new Parameter("@IfActive", ifActive));
            // A null CustomerId and Guid.Empty are both skipped. Only a real id narrows the result
            // to one customer.
            if (CustomerId.HasValue && CustomerId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerId", CustomerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCustomerNameCode", paremeters);
        }

        public DataTable GetCustomerCodeActive(int userId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // SP_Customer_Master is called by many methods in this class, and each passes its own
            // @Parameter value (49 here) along with its own inputs.
            paremeters.Add(new Parameter("@Parameter", 49));
            paremeters.Add(new Parameter("@UserID", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }

        public DataTable GetCustomerGroupDetails(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // CustomerTypeCategoryGroupDetails is shared with GetCustomerTypeDetails (4) and
            // GetCustomerCategoryDetails (5). The three calls differ only in this @Parameter
            // value.
            paremeters.Add(new Parameter("@Parameter", 6));
            paremeters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomerTypeCategoryGroupDetails", paremeters);
        }

        public DataTable GetPendingInvoiceSupplier(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@Parameter", 4));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingInvoice", paremeters);
        }

        public DataTable GetSupplierOfJobOut(bool isPending, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@Parameter", 16));
            // isPending travels as a bool, alongside @Parameter 16 on SP_JobOut.
            paremeters.Add(new Parameter("@IsPending", isPending));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", paremeters);
        }


        /// <summary>
        /// Get customer details by Id
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public CustomerMaster GetCustomerDetail(Guid customerId)
        {
            // Unlike the other reads, this goes through dbContext.Get with a predicate on
            // CustomerId and returns a typed CustomerMaster instead of a DataTable.
            return dbContext.Get<CustomerMaster>(x => x.CustomerId == customerId);
        }

        public DataTable GetCustomerAddressDetail(Guid customerId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Uses SP_Customer_Master with @Parameter 10 and only the customer id as input.
            paremeters.Add(new Parameter("@CustomerId", customerId));
            paremeters.Add(new Parameter("@Parameter", 10));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }
        public DataTable GetTdcNo(Guid customerId, int metalId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@CustomerId", customerId));
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@Parameter", 30));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }
        public DataTable GetSpecialRequirement(Guid customerId, Guid castingId, int metalId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@CustomerId", customerId));
            paremeters.Add(new Parameter("@castingId", castingId));
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@Parameter", 31));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }

        public DataTable GetCustomerTypeDetails(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 4));
            paremeters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomerTypeCategoryGroupDetails", paremeters);
        }

        public DataTable GetCustomerCategoryDetails(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 5));
            paremeters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomerTypeCategoryGroupDetails", paremeters);
        }

        public DataTable GetCustomerCode()
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 73));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", paremeters);
        }

        public DataTable GetCustomerNameFromIndentMaster(int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 27));
            paremeters.Add(new Parameter("@EntityId", entityId));
            // Here plantId is always sent, including empty or "0" values, unlike
            // GetCustomerNameOrCode, which drops those.
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", paremeters);
        }

        /// <summary>
        /// Get Data for PurchaseRegisterReport
        /// </summary>
        /// <param name="EntityId"></param>
        /// <returns></returns>
        public DataTable GetCustomerNameForPurchaseRegister(int EntityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 13));
            paremeters.Add(new Parameter("@EntityId", EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", paremeters);
        }

        /// <summary>
        /// The flag check uses IsNullOrWhiteSpace, so a flag of "  " is omitted here but would be
        /// sent by GetAllCustomers, which only checks for null and empty.
        /// </summary>
        public DataTable GetCustomerNameForRateContract(string customerFlag, int entityId, int pageType)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 26));
            if (!string.IsNullOrWhiteSpace(customerFlag))
                paremeters.Add(new Parameter("@Customerflag", customerFlag));
            paremeters.Add(new Parameter("@EntityId", entityId));
            // The pageType argument is passed under the name @ForOtherProcesses.
            paremeters.Add(new Parameter("@ForOtherProcesses", pageType));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", paremeters);
        }

        public DataTable GetAllCustomers(string customerFlag, long entityId, string plantId, int userId, int printCustomerCode, int piPlantId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 6));
            // Only null and "" are skipped. A whitespace-only flag is still sent as @Customerflag.
            if (customerFlag != null && customerFlag != string.Empty)  paremeters.Add(new Parameter("@Customerflag", customerFlag));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@UserID", userId));
            paremeters.Add(new Parameter("@PrintCustomerCode", printCustomerCode));
            // A piPlantId of 0 means the parameter is omitted. Any other value, including a
            // negative one, is sent as @pi_PlantID.
            if (piPlantId != 0)
            {
                paremeters.Add(new Parameter("@pi_PlantID", piPlantId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }


        /// <summary>
        /// Get Data for Import/Export data to excel
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="flagType"></param>
        /// <returns></returns>
        public DataSet GetAllCustomers(long entityId, string flagType)
        {
            // This overload returns a DataSet rather than a DataTable, so every result set the
            // procedure yields is kept for the import/export caller.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@flagType", flagType));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_Bulk_Customer_Supplier_Out", paremeters);
        }

        public DataTable GetCustomersName(int userId, int printCustomerCode)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Calls the Reports procedure with @Parameter 64, filtered by user and the print-code
            // switch.
            paremeters.Add(new Parameter("@Parameter", 64));
            paremeters.Add(new Parameter("@UserId", userId));
            paremeters.Add(new Parameter("@PrintCustomerCode", printCustomerCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Reports", paremeters);
        }

        public DataTable GetAllDispatchCustomers(long userId, long entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // This procedure takes the prefixed names @P_Parameter and @P_UserId, while the entity
            // and plant keep their usual names.
            paremeters.Add(new Parameter("@P_Parameter", 5));
            paremeters.Add(new Parameter("@P_UserId", userId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageSalesInvoice", paremeters);
        }

        /// <summary>
        /// The first row's CityId is the result. There is no row-count check, so the procedure must
        /// return at least one row with a non-null CityId, or Rows[0] or Convert.ToInt32 throws.
        /// </summary>
        public int ValidateCity(string city)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@city", city));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Validate_City_Name", paremeters);
            return Convert.ToInt32(dtResult.Rows[0]["CityId"]);
        }

        /// <summary>
        /// Same pattern as ValidateCity. The first returned row's EntityId is converted to int, so
        /// at least one row is required.
        /// </summary>
        public int ValidateEntityName(string entityName)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@entityName", entityName));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Validate_Entity_Name", paremeters);
            return Convert.ToInt32(dtResult.Rows[0]["EntityId"]);
        }

        public int ValidateCompanyCode(string companyCode)
        {
            List<Parameter> paremeters = new List<Parameter>
                {
                    new Parameter("@CompanyCode", companyCode)
                };
            // Inline parameterized SQL. TOP 1 without ORDER BY means that when several live rows
            // share a company code, any one of them may supply the EntityId.
            string query = @"SELECT TOP 1 EntityId
                            FROM CompanyMaster
                            WHERE CompanyCode = @CompanyCode
                            AND IsDelete = 0";

            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.Text, query, paremeters);

            // A null or empty result falls through to 0, so callers receive 0 whenever no
            // undeleted company has that code.
            if (dtResult != null && dtResult.Rows.Count > 0)
                return Convert.ToInt32(dtResult.Rows[0]["EntityId"]);

            return 0; // Not found
        }

        public int ValidatePlantCode(string plantCode)
        {
            List<Parameter> paremeters = new List<Parameter>
                {
                    new Parameter("@PlantCode", plantCode)
                };
            // Same shape as ValidateCompanyCode, but against PlantMaster, which filters on
            // IsDeleted = 0.
            string query = @"SELECT TOP 1 PlantId
                            FROM PlantMaster
                            WHERE PlantCode = @PlantCode
                            AND IsDeleted = 0";

            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.Text, query, paremeters);

            // No matching undeleted plant yields 0, as the company check does.
            if (dtResult != null && dtResult.Rows.Count > 0)
                return Convert.ToInt32(dtResult.Rows[0]["PlantId"]);

            return 0; // Not found
        }


        /// <summary>
        /// Like ValidateCity, this reads Rows[0] directly, so the procedure must return a row with
        /// a non-null PlantId.
        /// </summary>
        public int ValidatePlantName(string plantName)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@plantName", plantName));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Validate_Plant_Name", paremeters);
            return Convert.ToInt32(dtResult.Rows[0]["PlantId"]);
        }
        /// <summary>
        /// Contains no await, so the work runs synchronously on the calling thread and the returned
        /// task is already complete. The DataTable is sent whole as a table-valued parameter, and
        /// its columns must line up with the table type the procedure declares.
        /// </summary>
        public async Task<DataTable> BulkInsertCustomerSupplier(DataTable dtCustomerData)
        {
            SqlConnection con = new SqlConnection();
            // A separate connection is built from dbContext's connection string, so this call does
            // not use the connection object that dbContext holds.
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            DataTable dtResult = new DataTable();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da = new SqlDataAdapter();
            try
            {
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "SP_Bulk_Customer_Supplier_In";
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter Parameter = new SqlParameter();
                Parameter.ParameterName = "@customerData";
                // Structured is what makes SqlClient stream the DataTable rows as a table-valued
                // parameter instead of trying to convert it to a scalar.
                Parameter.SqlDbType = SqlDbType.Structured;
                Parameter.Value = dtCustomerData;
                cmd.Parameters.Add(Parameter);
                da.SelectCommand = cmd;
                // Whatever rows the procedure selects after processing the input come back through
                // the adapter into dtResult.
                da.Fill(dtResult);
                cmd.Parameters.Clear();
                con.Close();
                return dtResult;
            }
            catch (Exception ex)
            {
                // The connection is closed on failure before the exception propagates to the
                // caller, since the success path's Close is never reached.
                con.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Get supplier TDS detail
        /// </summary>
        /// <param name="supplierId"></param>
        /// <returns></returns>
        public DataTable GetSupplierTdsDetail(Guid supplierId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Only the supplier id is passed to FetchSupplierTdsDetail.
            paremeters.Add(new Parameter("@supplierId", supplierId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchSupplierTdsDetail", paremeters);
        }

        /// <summary>
        /// to get supplier name
        /// </summary>
        /// <returns></returns>
        public DataTable GetPendingReportSupplier(bool active)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // SP_PendingReturnReport is shared with GetPendingReportISSueNo, which sends
            // @Parameter 2 and no other input. Here @Parameter 3 carries the active switch.
            paremeters.Add(new Parameter("@Parameter", 3));
            paremeters.Add(new Parameter("@Active", active));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PendingReturnReport", paremeters);
        }

        /// <summary>
        /// to get Issue No
        /// </summary>
        /// <returns></returns>
        public DataTable GetPendingReportISSueNo()
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PendingReturnReport", paremeters);
        }

       

        public DataTable GetSupplierByNameAndCode(string supplierName, string venderCode, int entityId)
        {
            // A null, empty or whitespace vendor code is normalized to "", which the query below
            // treats as "supplier has no vendor code".
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@CustomerName", supplierName),
                new Parameter("@VenderCode", string.IsNullOrWhiteSpace(venderCode) ? "" : venderCode),
                new Parameter("@EntityId", entityId)
            };

            // Matches on exact name and vendor code, limited to undeleted 'S' rows mapped to the
            // company. When @VenderCode is "", rows whose VendorCode is NULL or empty match. For
            // example, venderCode "  " becomes "", which finds a supplier stored with a NULL
            // VendorCode.
            string query = @"SELECT CM.*
    FROM CustomerMaster AS CM
    INNER JOIN CustomerCompanyMapping AS CCM
        ON CCM.CustomerId = CM.CustomerId
    WHERE CM.CustomerName = @CustomerName
      AND (
            CM.VendorCode = @VenderCode
            OR (
                @VenderCode = ''
                AND (CM.VendorCode IS NULL OR CM.VendorCode = '')
             )
          )
      AND CM.CustomerFlag = 'S'
      AND CM.IsDeleted = 0
      AND CCM.CompanyId = @EntityId";

            DataTable dtResult = dbContext.GetTabularResult<DataTable>(
                CommandType.Text,
                query,
                parameters);

            return dtResult;
        }

        public bool CheckGRNNoExists(string grnNo, string itemCode, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@ItemCode", itemCode),
                new Parameter("@GRNNo", grnNo),
                new Parameter("@EntityId", entityId)
            };
            // Prefix match on RawBatchNo: the batch number must start with the item code
            // immediately followed by the GRN number. For example, itemCode "IT01" and grnNo "G5"
            // build the pattern "IT01G5%", which matches "IT01G5-1".
            string query = @"SELECT TOP 1 1
                            FROM RawMaterialInwardDetail
                            WHERE RawBatchNo LIKE @ItemCode + @GRNNo + '%'
                            AND EntityId = @EntityId";
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.Text, query, parameters);

            // True as soon as one row comes back. A null or empty result is reported as not
            // existing.
            return dtResult != null && dtResult.Rows.Count > 0;
        }

        public int InsertGRN(Guid customerId, Guid purchaseItemId, string itemCode, DateTime inwardDate, decimal inwardQty, Guid uomId,
            decimal rate, string rawBatchNo, int entityId, int plantId, int createdBy)
        {
            // The last entry has no value and the ReturnValue direction. It is the slot from which
            // dbContext.GetResultFromReturnParameter obtains the int this method returns.
            List<Parameter> parameters = new List<Parameter>
        {
            new Parameter("@CustomerId", customerId),
            new Parameter("@PurchaseItemId", purchaseItemId),
            new Parameter("@ItemCode", itemCode),
            new Parameter("@InwardDate", inwardDate),
            new Parameter("@InwardQty", inwardQty),
            new Parameter("@UOMId", uomId),
            new Parameter("@Rate", rate),
            new Parameter("@RawBatchNo", rawBatchNo),
            new Parameter("@EntityId", entityId),
            new Parameter("@PlantId", plantId),
            new Parameter("@CreatedBy", createdBy),
            new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue }
        };

            return dbContext.GetResultFromReturnParameter(
                "SP_InsertGRN",
                parameters,
                CommandType.StoredProcedure
            );
        }

        public void InsertAPILog(string api, string status, string reason)
        {
            // Uses a three-part table name, so the row is written to a table in a different
            // database on the same server. The timestamp comes from the server's GETDATE, not from
            // the application clock.
            string query = @"INSERT INTO ICAST_IMS_LOG.dbo.APILog (Api, Status, Reason, DateTime)
                          VALUES (@Api, @Status, @Reason, GETDATE())";

            var parameters = new List<Parameter>
                {
                    new Parameter("@Api", api),
                    new Parameter("@Status", status),
                    new Parameter("@Reason", string.IsNullOrEmpty(reason) ? (object)DBNull.Value : reason)
                };

            dbContext.Insert(query, parameters, CommandType.Text, "");
        }

        public async Task<IEnumerable<T>> GetSupplierLookup<T>(long entityId) where T : class
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@parameter", 6),
                new Parameter("@entityId", entityId)
            };

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            var data = await dbContext.GetAllAsync<T>("SP_PurchaseItem_Lookups", parameters, CommandType.StoredProcedure).ConfigureAwait(false);

            return data;
        }

        public DataSet GetCustomerTonnage(string CastName, Guid CustID, Guid CastingID, DateTime Datefrom, DateTime DateTo, string PlantID, int EntityID, int FYMonth, int IsSummary)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // The casting name and casting id are optional filters. The customer id, however, is
            // always sent, even when it is Guid.Empty.
            if (CastName != null && CastName != string.Empty) paremeters.Add(new Parameter("@CastingName", CastName));
            paremeters.Add(new Parameter("@CustomerId", CustID));
            if (CastingID != Guid.Empty) paremeters.Add(new Parameter("@CastingId", CastingID));
            paremeters.Add(new Parameter("@Datefrom", Datefrom));
            paremeters.Add(new Parameter("@DateTo", DateTo));
            paremeters.Add(new Parameter("@PlantIdString", PlantID));
            paremeters.Add(new Parameter("@EntityID", EntityID));
            paremeters.Add(new Parameter("@FYMonth", FYMonth));
            // IsSummary is passed as @SummaryWise, and the DataSet return keeps every result set
            // the report procedure produces.
            paremeters.Add(new Parameter("@SummaryWise", IsSummary));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "CustomerTonnage_Report", paremeters);
        }

        public DataTable GetWebUser(long userId, Guid partyid)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Reads one customer's web-user details through @Parameter 55, scoped by the user id.
            paremeters.Add(new Parameter("@Parameter", 55));
            paremeters.Add(new Parameter("@CustomerId", partyid));
            paremeters.Add(new Parameter("@UserID", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }

        public int Repo_Save_UpdateWebUser(long UserID, Guid CustomerId, String WebUserName, String WebPassword)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 56));
            paremeters.Add(new Parameter("@CustomerId", CustomerId));
            paremeters.Add(new Parameter("@UserID", UserID));
            paremeters.Add(new Parameter("@WebUserName", WebUserName));
            paremeters.Add(new Parameter("@WebPassword", WebPassword));

            int inserted = dbContext.Insert("SP_Customer_Master", paremeters, CommandType.StoredProcedure, "");

            return inserted;
        }

        public int Repo_BlockUnblock(long UserID, Guid CustomerId, String WebUserName, String WebPassword)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 57));
            paremeters.Add(new Parameter("@CustomerId", CustomerId));
            paremeters.Add(new Parameter("@UserID", UserID));
            paremeters.Add(new Parameter("@WebUserName", WebUserName));
            paremeters.Add(new Parameter("@WebPassword", WebPassword));

            int inserted = dbContext.Insert("SP_Customer_Master", paremeters, CommandType.StoredProcedure, "");

            return inserted;
        }

        public DataTable GetUserWiseAccessReportList(long userId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Lists the report-access entries for a user through @Parameter 58.
            // Save_AccessReportList writes them back with 59.
            paremeters.Add(new Parameter("@Parameter", 58));
            paremeters.Add(new Parameter("@UserID", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }

        /// <summary>
        /// Follows the same own-connection, table-valued-parameter pattern as
        /// BulkInsertCustomerSupplier, but targets SP_Customer_Master. It also runs synchronously
        /// despite the async signature.
        /// </summary>
        public async Task<DataTable> Save_AccessReportList(DataTable dtReportData)
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            DataTable dtResult = new DataTable();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da = new SqlDataAdapter();
            try
            {
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "SP_Customer_Master";
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter Parameter = new SqlParameter();
                Parameter.ParameterName = "@AssessWebReport";
                Parameter.SqlDbType = SqlDbType.Structured;
                Parameter.Value = dtReportData;
                cmd.Parameters.Add(Parameter);
                // AddWithValue infers an int type from the literal 59. This is the only scalar
                // sent alongside the @AssessWebReport table.
                cmd.Parameters.AddWithValue("@Parameter", 59);
                da.SelectCommand = cmd;
                da.Fill(dtResult);
                cmd.Parameters.Clear();
                con.Close();
                return dtResult;
            }
            catch (Exception ex)
            {
                con.Close();
                throw ex;
            }
        }

        public DataTable GetSetRateHistoryReportData(Guid SetId, Guid customerId, string SetName, int EntityID, string plantId)
        {
            // Each filter except the entity is added only when it carries a value, so the history
            // procedure sees fewer parameters for broader queries.
            List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", 1) };
            if (!SetId.IsNullOrEmpty())
                parameters.Add(new Parameter("@SetId", SetId));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerID", customerId));
            // Only "" is treated as absent. A null SetName is not equal to string.Empty, so it is
            // still added as @SetName.
            if (SetName != string.Empty)
                parameters.Add(new Parameter("@SetName", SetName));
            parameters.Add(new Parameter("@EntityId", EntityID));
            if (plantId != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SetRateHistory", parameters);
        }

        public DataTable GetSetRateHistorySubReportData(Guid SetId, Guid customerId)
        {
            // Uses the Set procedure with @Parameter 21 and always sends both ids, even when
            // either is Guid.Empty.
            List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", 21) };
            parameters.Add(new Parameter("@SetId", SetId));
            parameters.Add(new Parameter("@CustomerID", customerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Set", parameters);
        }

        public DataTable GetSetName(Guid CustomerId, int entityID)
        {
            List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", 7) };
            // A Guid.Empty customer id is left out, so @Parameter 7 is then filtered only by
            // entity.
            if (CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", CustomerId));
            parameters.Add(new Parameter("@EntityID", entityID));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Set", parameters);
        }

        public DataTable GetOrderNo(string pageName, int entityID, string plantId, string orderNo, bool OrderApprovalRequire)
        {
            // SP_OrderNumberFilter is keyed by @PageType rather than @Parameter, and every
            // argument is always sent as given.
            List<Parameter> parameters = new List<Parameter>() { new Parameter("@PageType", pageName) };
            parameters.Add(new Parameter("@EntityId", entityID));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@OrderNo", orderNo));
            parameters.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_OrderNumberFilter", parameters);
        }

        public DataTable GetImage(Guid Id)
        {
            List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", 60) };
            // Sends @Parameter 60 on SP_Customer_Master. The id is added as @CustomerID only when
            // IsNullOrEmpty reports it is set.
            if (!Id.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerID", Id));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
        }
    }
}
