/*
 * Serves shared lookups used across modules in two ways: typed entity reads through dbContext's
 * predicate-based GetAll and Get, and stored-procedure calls. The procedure calls return a
 * DataTable, a DataSet, an int return value, or nothing. Several procedures, such as
 * ConfigurationSetting and Order_Master, serve more than one method here, which differ only by the
 * @Parameter selector they send. GetEntryNumber chains two calls: it first reads a month through
 * GetFinancialYearMonth, then passes that month into FetchEntryNo. The class keeps no state of its
 * own beyond the inherited context.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;

using System.Threading.Tasks;
using CommonUtilities;
using Dapper;
using Microsoft.SqlServer.Server;
using DAL.Models;

namespace DAL
{
    internal class CommonRepository: BaseRepository
    {
        #region Constructors
        public CommonRepository(DbContext dbContext)
            : base(dbContext)
        {
        }
        #endregion
        /// <summary>
        /// The predicate stays an expression tree and goes straight to dbContext.GetAll, so the
        /// caller defines the whole filter.
        /// </summary>
        public IEnumerable<CommonDataMaster> GetCommonData(Expression<Func<CommonDataMaster, bool>> predicate)
        {
            return dbContext.GetAll(predicate);
        }

        public IEnumerable<CurrencyMaster> GetCurrency()
        {
            return dbContext.GetAll<CurrencyMaster>();
        }

        public IEnumerable<TaxLedgerTemplate> GetTaxLedgerTemplates()
        {
            // Soft-delete filter: only rows with IsDeleted equal to 0 are returned. This overload
            // spans all companies, and the next one also restricts the rows by CompanyId.
            return dbContext.GetAll<TaxLedgerTemplate>(x=>x.IsDeleted== 0);
        }

        public IEnumerable<TaxLedgerTemplate> GetTaxLedgerTemplates(int entityId)
        {
            // The entityId argument is compared with CompanyId, the same pairing used by
            // GetTemplates and GetTemplate.
            return dbContext.GetAll<TaxLedgerTemplate>(x => x.IsDeleted == 0 && x.CompanyId== entityId);
        }

        public IEnumerable<TemplateMaster> GetTemplates(int entityId)
        {
            return dbContext.GetAll<TemplateMaster>(x => x.IsDeleted == 0 && x.CompanyId == entityId);
        }

        /// <summary>
        /// All three conditions must hold: not deleted, same company and same TemplateId. What
        /// comes back when no row matches depends on dbContext.Get.
        /// </summary>
        public TemplateMaster GetTemplate(Guid templateId, int entityId)
        {
            return dbContext.Get<TemplateMaster>(x => x.IsDeleted == 0 && x.CompanyId == entityId && x.TemplateId==templateId);
        }

        /// <summary>
        /// Changes the EntryNumber passed in. Its Month is overwritten before the parameters are
        /// built, so the caller's object holds the adjusted month after the call.
        /// </summary>
        public async Task<DataTable> GetEntryNumber(EntryNumber entryNumber)
        {
            // Only the first cell of the first row is read. A null table or one with no rows
            // leaves entryNumber.Month as the caller set it.
            DataTable dt_Month = await GetFinancialYearMonth(entryNumber.EntityId);
            if (dt_Month != null && dt_Month.Rows.Count > 0)
            {
                // Convert.ToInt32 parses the cell's text, so non-numeric text throws
                // FormatException. A DBNull cell gives an empty string, which throws as well.
                entryNumber.Month = Convert.ToInt32(dt_Month.Rows[0][0].ToString());
            }
            // A zero month, whether it came from the lookup or was never set, becomes 1, so @Month
            // is never sent as 0. For example, a cell of "4" gives Month 4, while an empty table
            // with the caller's Month at 0 gives 1.
            if (entryNumber.Month == 0)
            {
                entryNumber.Month = 1;
            }
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Module", entryNumber.Module));
            paremeters.Add(new Parameter("@ModuleCode", entryNumber.ModuleCode));
            paremeters.Add(new Parameter("@PaddingZeros", entryNumber.PaddingZeros));
            paremeters.Add(new Parameter("@Date", entryNumber.Date));
            paremeters.Add(new Parameter("@DateOldForTC", entryNumber.DateOldForTC));
            paremeters.Add(new Parameter("@EditMode", entryNumber.EditMode));
            paremeters.Add(new Parameter("@EditID", entryNumber.EditIdInt));
            // The optional edit keys are left out when they are unset: Guid.Empty and blank or
            // whitespace strings are never sent. @EditID is always sent, even when it is zero.
            if (entryNumber.EditIdGuid != Guid.Empty)
                paremeters.Add(new Parameter("@EditIDGuid", entryNumber.EditIdGuid));
            if (!string.IsNullOrWhiteSpace(entryNumber.EditIdString))
                paremeters.Add(new Parameter("@EditIDString", entryNumber.EditIdString));
            paremeters.Add(new Parameter("@EntityID", entryNumber.EntityId));
            paremeters.Add(new Parameter("@Month", entryNumber.Month));
            paremeters.Add(new Parameter("@CheckDuplicate", entryNumber.CheckDuplicate));
            paremeters.Add(new Parameter("@SeriesId", entryNumber.SeriesId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchEntryNo", paremeters);
        }

        /// <summary>
        /// ConfigurationSetting with selector 18 for one entity. GetEntryNumber uses only cell
        /// [0][0] of this result.
        /// </summary>
        public async Task<DataTable> GetFinancialYearMonth(int entityID)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 18));
            paremeters.Add(new Parameter("@EntityID", entityID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", paremeters);
        }

        public DataTable GetPrefixSuffix(int seriesId,DateTime ApplyDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SeriesID", seriesId));
            // DateTime.MinValue, the default of an unset DateTime, means no apply date, so
            // @ApplyDate is left out.
            if (ApplyDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ApplyDate", ApplyDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchPrefix_Suffix", parameters);
        }

        public DataTable GetDynamicGSTControl(Guid templateId,int entityId)
        {
            var parameters = new List<Parameter>();
            // When templateId.IsNullOrEmpty() reports true, @TemplateID is omitted and only
            // @EntityId is sent.
            if (!templateId.IsNullOrEmpty())
                parameters.Add(new Parameter("@TemplateID", templateId));
            parameters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchDynamicGSTControlInDispatch", parameters);
        }

        /// <summary>
        /// No filter is applied: every LedgerMaster row that dbContext.GetAll yields is returned.
        /// </summary>
        public IEnumerable<LedgerMaster> GetOtherChargeDetail()
        {
            return dbContext.GetAll<LedgerMaster>();
        }

        public DataTable GetOrderWiseFlagForPendingProduction()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 19));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
        }

        public int GetDateBefore(string formName)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@FormName", formName));
            parameters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("BackDate_Lock", parameters, CommandType.StoredProcedure);
        }

        public int GetDateForward(string formName)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@FormName", formName));
            parameters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("BackDate_Lock", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetReforderNo(string pageName, int entityId, string plantId, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }

        public DataTable GetOANo(string pageName, int entityId, string plantId, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 45));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }

        /// <summary>
        /// This signature lists the dates before entityId and plantId, unlike GetOANo, so
        /// positional callers must follow each method's own order.
        /// </summary>
        public DataTable GetOANoFilter(string pageName, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 49));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }

        public DataTable GetOtherName()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 127));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }
        public DataTable GetApprovalAmount(int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
        }
        /// <summary>
        /// Requests a DataSet rather than a DataTable, so every result set the Dispatch procedure
        /// returns for selector 82 stays available to the caller.
        /// </summary>
        public DataSet GetGSTTaxes(int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 82));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        /// <summary>
        /// Gets the page configurations.
        /// </summary>
        public DataTable GetPageConfigurations(int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
        }


        /// <summary>
        /// Gets the application configurations.
        /// </summary>
        public DataTable GetAppConfigurations()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }

        public DataTable GetSignature(int entityId, int pageId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@EntityID", entityId));
            if (pageId > 0)
                parameters.Add(new Parameter("@PageId", pageId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SPSignatureConfiguration", parameters);
        }

        

        public DataTable FetchExcelReportName(string pageCode, int entityId)
        {
            var parameters = new List<Parameter>();
            // A null or empty pageCode leaves @Code out, and @EntityID is always sent.
            if(!string.IsNullOrEmpty(pageCode))
            parameters.Add(new Parameter("@Code", pageCode));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchReportExportNameParameter", parameters);
        }

        public IEnumerable<UQCMaster> GetUqcData()
        {
            return dbContext.GetAll<UQCMaster>();
        }

        public DataTable GetUQCByUOMId(Guid UOMId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@UOMId", UOMId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GETUQCCODE", parameters);
        }


        public DataTable GetCommonDataTable(string GroupName)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));
            parameters.Add(new Parameter("@P_GroupName", GroupName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Manage_CommonData", parameters);
        }

        public DataTable GetImageById(Guid id)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ID", id));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchImage", parameters);
        }

        /// <summary>
        /// ConfigurationSetting with selector 28 and no entity, so the lookup is not scoped to one
        /// company.
        /// </summary>
        public DataTable GetServerConfigurations()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 28));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
        }
        
        /// <summary>
        /// Writes one log row with a text command that names its target table in full. The
        /// timestamp comes from the database server's GETDATE(), not the application's clock.
        /// </summary>
        public void InsertAPILog(string api, string status, string reason)
        {
            var query = @"INSERT INTO ICAST_IMS_LOG.dbo.APILog (Api, Status, Reason, DateTime)
                          VALUES (@Api, @Status, @Reason, GETDATE())";

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Api", api));
            parameters.Add(new Parameter("@Status", status));
            // A null or empty reason is stored as NULL. The cast to object lets the conditional
            // expression choose between a string and DBNull.Value.
            parameters.Add(new Parameter("@Reason", (!string.IsNullOrEmpty(reason)) ? (object)reason : DBNull.Value));

            // Insert's return value is discarded, and the final argument is an empty string.
            dbContext.Insert(query, parameters, CommandType.Text, ""); // No return value needed
        }


        /// <summary>
        /// ConfigurationSetting with selector 36 for one entity. The same procedure serves
        /// GetFinancialYearMonth with 18, GetApprovalAmount with 15, GetPageConfigurations with 2,
        /// GetOrderWiseFlagForPendingProduction with 19 and GetServerConfigurations with 28.
        /// </summary>
        public DataTable GetDefaultDiePattern(int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@Parameter", 36));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
        }
    }
}
