/*
 * Wraps calls to several stored procedures for environment, HR, series and user settings. Most
 * methods build a list of Models.Parameter, add a fixed integer @Parameter code and values from
 * the request context, then pass the list to dbContext. The result comes back either as a
 * DataTable or as the integer the procedure returns. There are two write paths.
 * UpdateConfigurationSettingAsync sends the whole settings set through the shared dbContext
 * helper. UpdateConfigurationSettingForLYTAsync first reads the stored settings through
 * FetchAllConfigarationSettingsAsync, merges them with the incoming values into one row, and runs
 * the procedure on its own SqlConnection. Every method except the LYT update passes exceptions on
 * to the caller; that method reports failure by returning false.
 */
#region NameSpaces

using Dapper;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;

#endregion

namespace DAL
{
    /// <summary>
    /// Keeps no state of its own; every call goes through the dbContext inherited from
    /// BaseRepository, or through that context's connection string.
    /// </summary>
    internal class EnviromentConfigurationRepository : BaseRepository
    {
        #region Constructors

        /// <summary>
        /// Hands the context to BaseRepository, which is where the dbContext used by every method
        /// below comes from.
        /// </summary>
        public EnviromentConfigurationRepository(DbContext dbContext) : base(dbContext)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs ConfigurationSetting with code 35 and the entity id, and returns the resulting
        /// table as it is, without interpreting it.
        /// </summary>
        public async Task<DataTable> CheckPayOutDoneAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 35) };
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses Process_Master with code 34, scoped by entity id; FetchColorCodeAsync calls the
        /// same procedure with a different code and no entity.
        /// </summary>
        public async Task<DataTable> Fetch_ProcessAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 34) };
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads CustomLabelTextMaster with code 4, optionally narrowed by module name, and always
        /// scoped by entity id.
        /// </summary>
        public async Task<DataTable> Fetch_CustomLabelTextAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 4) };
                // A null or empty ModuleName leaves @ModuleName out of the call altogether, rather
                // than sending an empty string.
                if (!String.IsNullOrEmpty(obj.ModuleName))
                    parameters.Add(new Models.Parameter("@ModuleName", obj.ModuleName));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomLabelTextMaster", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no input, so the call carries only code 30 and no entity id.
        /// </summary>
        public async Task<DataTable> FetchColorCodeAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 30) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends code 29 and the entity id together in the initializer; the result table is
        /// returned unchanged.
        /// </summary>
        public async Task<DataTable> FetchHRConfigurationAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 29), new Models.Parameter("@EntityID", obj.EntityId) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends code 32, the entity id and GroupName. Unlike ModuleName above, GroupName is added
        /// without any empty check.
        /// </summary>
        public async Task<DataTable> FetchHRMiniWageConfigurationAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 32), new Models.Parameter("@EntityID", obj.EntityId), new Models.Parameter("@P_GroupName", obj.GroupName) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> UpdateConfigurationSettingAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                var parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 3));
                parameters.Add(new Models.Parameter("@EntityID", obj.EntityId));
                // Configuration_DataString is turned into a DataTable here, and that table is then
                // sent as the @Configuration_Data value instead of the raw string.
                var dtSlot = GlobalFunctionHelper.ReadXmlStringToDataTable(obj.Configuration_DataString);
                parameters.Add(new Models.Parameter("@Configuration_Data", dtSlot));
                parameters.Add(new Models.Parameter("@CustomerCodeEnable", obj.CustomerCode));
                parameters.Add(new Models.Parameter("@FetchNextProcessInInhouseProcess", obj.FetchNextInhouseProcessEditable));
                parameters.Add(new Models.Parameter("@RequirementEnable", obj.RequirementEnable));
                parameters.Add(new Models.Parameter("@DescriptionRequirementEnable", obj.DescriptionRequirementEnable));
                parameters.Add(new Models.Parameter("@RateEditableInInvoice", obj.RateEditableInInvoice));
                parameters.Add(new Models.Parameter("@IsSandCasting", obj.IsSandCasting));
                parameters.Add(new Models.Parameter("@IsDieCasting", obj.IsDieCasting));
                parameters.Add(new Models.Parameter("@IsInvestmentCasting", obj.IsInvestmentCasting));
                parameters.Add(new Models.Parameter("@IsLostForm", obj.IsLostForm));
                // The same null-to-empty pattern is repeated for each optional text field below,
                // so those parameters carry "" rather than null whenever the context leaves them
                // unset.
                parameters.Add(new Models.Parameter("@ClientCode", obj.ClientCode != null ? obj.ClientCode : string.Empty));
                parameters.Add(new Models.Parameter("@APIKey", obj.APIKey != null ? obj.APIKey : string.Empty));
                parameters.Add(new Models.Parameter("@APIsecret", obj.APIsecret != null ? obj.APIsecret : string.Empty));
                parameters.Add(new Models.Parameter("@UserCode", obj.UserCode != null ? obj.UserCode : string.Empty));
                parameters.Add(new Models.Parameter("@APIPassword", obj.ApiPassword != null ? obj.ApiPassword : string.Empty));
                parameters.Add(new Models.Parameter("@Einvoice", obj.Einvoice));
                parameters.Add(new Models.Parameter("@PrimIsFileUploadOnline", obj.PrimIsFileUploadOnline));
                parameters.Add(new Models.Parameter("@FtpUserName", obj.FtpUserName != null ? obj.FtpUserName : string.Empty));
                parameters.Add(new Models.Parameter("@FTPPassword", obj.FTPPassword != null ? obj.FTPPassword : string.Empty));
                parameters.Add(new Models.Parameter("@IsUAT", obj.IsUAT));
                parameters.Add(new Models.Parameter("@IsAutoLogout", obj.IsAutoLogout));
                // The three logout detail values are sent only when IsAutoLogout is true; when it
                // is false, the parameters are absent from the call, not sent as zero or empty.
                if (obj.IsAutoLogout)
                {
                    parameters.Add(new Models.Parameter("@TypeOfLogout", obj.TypeOfLogout));
                    parameters.Add(new Models.Parameter("@Fixtime", obj.Fixtime));
                    parameters.Add(new Models.Parameter("@EveryHrs", obj.EveryHrs));
                }
                parameters.Add(new Models.Parameter("@HRPaySlipType", obj.HRPaySlipType != null ? obj.HRPaySlipType : string.Empty));
                // @StartPayFrom is left out entirely when StartPayFrom is null.
                if (obj.StartPayFrom != null)
                {
                    // Moves the date to the first day of its month and drops the time of day; for
                    // example, the 18th of any month at 14:30 becomes the 1st of that same month
                    // at midnight.
                    DateTime startDate = new DateTime(Convert.ToDateTime(obj.StartPayFrom).Year, Convert.ToDateTime(obj.StartPayFrom).Month, 1);
                    parameters.Add(new Models.Parameter("@StartPayFrom", startDate));
                }
                parameters.Add(new Models.Parameter("@WeekOfDay", obj.WeekOfDay));
                parameters.Add(new Models.Parameter("@UpdateSameWeekOff", obj.UpdateSameWeekOff));
                parameters.Add(new Models.Parameter("@OTCalStartMin", obj.OTCalStartMin));
                parameters.Add(new Models.Parameter("@CalEveryHour", obj.CalEveryHour));
                parameters.Add(new Models.Parameter("@OTRound", obj.OTRound));
                parameters.Add(new Models.Parameter("@PunchMins", obj.PunchMins));
                parameters.Add(new Models.Parameter("@NoOfTimes", obj.NoOfTimes));
                parameters.Add(new Models.Parameter("@AttendanceBioMetricWise", obj.AttendanceBioMetricWise));
                parameters.Add(new Models.Parameter("@IsOnPayroll", obj.IsOnPayroll));
                parameters.Add(new Models.Parameter("@WageDays", obj.WageDays));
                parameters.Add(new Models.Parameter("@IsEmployer", obj.IsEmployer));
                parameters.Add(new Models.Parameter("@IsLeavePolicyApplied", obj.IsLeavePolicyApplied));
                parameters.Add(new Models.Parameter("@LeaveApplicableMonth", obj.LeaveApplicableMonth));
                parameters.Add(new Models.Parameter("@SpecialAllownceRound", obj.SpecialAllownceRound));
                parameters.Add(new Models.Parameter("@AttendDeviceId", obj.AttendDeviceId));
                parameters.Add(new Models.Parameter("@CanteenDeviceId", obj.CanteenDeviceId));
                parameters.Add(new Models.Parameter("@MinForHalfFullDay", obj.MinForHalfFullDay));
                parameters.Add(new Models.Parameter("@ContractorallowForExtraDays", obj.ContractorallowForExtraDays));
                parameters.Add(new Models.Parameter("@CompanyPayrollAllowForExtraDays", obj.CompanyPayrollAllowForExtraDays));
                parameters.Add(new Models.Parameter("@StaticIP", obj.StaticIP != null ? obj.StaticIP : string.Empty));
                parameters.Add(new Models.Parameter("@Port", obj.Port != null ? obj.Port : string.Empty));
                // This return-value parameter has to be the last one added so the helper can read
                // the procedure's integer result; without it, GetResultFromReturnParameterAsync
                // has no slot to read from.
                parameters.Add(new Models.Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
                return await dbContext.GetResultFromReturnParameterAsync("ConfigurationSetting", parameters, CommandType.StoredProcedure);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Merges incoming LYT settings over the stored settings for the entity and saves them with
        /// code 38 together with the process table. Returns true only when the command finishes;
        /// any exception on the way gives false.
        /// </summary>
        public async Task<bool> UpdateConfigurationSettingForLYTAsync(LYTEnviromentConfigurationRequestContext obj)
        {
            // Starts as false and is set to true only after ExecuteNonQueryAsync completes, so
            // every early exit through the catch leaves it false.
            bool response = false;
            try
            {
                // Opens a separate connection built from dbContext's connection string. The using
                // block disposes it even when an exception jumps to the catch below.
                using (SqlConnection con = new SqlConnection())
                {
                con.ConnectionString = dbContext.GetConnection().ConnectionString;

                DataTable dt = new DataTable();
                SqlCommand cmd = new SqlCommand();

                // Builds a bare context that carries only the entity id so the stored settings can
                // be read. Because FetchAllConfigarationSettingsAsync drops @EntityID when it is
                // 0, an EntityID of 0 reads the settings without an entity filter.
                EnviromentConfigurationRequestContext obj1 = new EnviromentConfigurationRequestContext();
                obj1.EntityId = obj.EntityID;
                dt = await FetchAllConfigarationSettingsAsync(obj1);

                #region Add columns form configaration setting 

                // This column list sets the exact shape of the table sent as @Configuration_Data.
                // Columns without a type are string columns, and AllowDiffPercentag is a double.
                // Adding, removing or reordering entries here changes what the procedure receives.
                DataTable dtconfig = new DataTable();
                dtconfig.Columns.Add("EntityId");
                dtconfig.Columns.Add("LossActualorFix");
                dtconfig.Columns.Add("LossFixValue");
                dtconfig.Columns.Add("invMethod");
                dtconfig.Columns.Add("HeatNoPrintInInvoice");
                dtconfig.Columns.Add("CastNoPrintInInvoice");
                dtconfig.Columns.Add("PrintServiceItemInChallan");
                dtconfig.Columns.Add("ISONoPrinted");
                dtconfig.Columns.Add("PerPcWeightPrinted");
                dtconfig.Columns.Add("DisplayTransaction");
                dtconfig.Columns.Add("DisplayHeatCode");
                dtconfig.Columns.Add("DisplayGradeInInvoice");
                dtconfig.Columns.Add("DisplayCastingCodeInInvoice");
                dtconfig.Columns.Add("DisplayDrawingNoInInvoice");
                dtconfig.Columns.Add("DisplayLineNoInInvoice");
                dtconfig.Columns.Add("DisplayWeightInPackingList");
                dtconfig.Columns.Add("DisplayItemDescription");
                dtconfig.Columns.Add("DisplayCustomerCode");
                dtconfig.Columns.Add("DisplayTotalWeightInInvoice");
                dtconfig.Columns.Add("DisplayCurrencyRoundOff");
                dtconfig.Columns.Add("PrintManualItemName");
                dtconfig.Columns.Add("DummyAttendanceSheet");
                dtconfig.Columns.Add("DisplayAllprocess");
                dtconfig.Columns.Add("InvoiceSeries");
                dtconfig.Columns.Add("DisplayHeatCodeInInvoice");
                dtconfig.Columns.Add("ExtraProductionPer");
                dtconfig.Columns.Add("PrefixLevel");
                dtconfig.Columns.Add("DispatchFromProcess");
                dtconfig.Columns.Add("IsConsumptionEditable");
                dtconfig.Columns.Add("MetalToSandRatio");
                dtconfig.Columns.Add("DisplayDrawingNoInOrder");
                dtconfig.Columns.Add("DisplayMoldTypeInOrder");
                dtconfig.Columns.Add("DisplaySandTypeInOrder");
                dtconfig.Columns.Add("DisplayCastingCodeInOrder");
                dtconfig.Columns.Add("InvoiceTaxable");
                dtconfig.Columns.Add("InvoiceTaxableRate");
                dtconfig.Columns.Add("NoOfHeatinaDay");
                dtconfig.Columns.Add("AllowAdditionalInward");
                dtconfig.Columns.Add("EnableTaxesCalculationInCO");
                dtconfig.Columns.Add("EnableTaxesCalculationInPO");
                dtconfig.Columns.Add("ReminderTimeMinute");
                dtconfig.Columns.Add("PrintItemParameterInPO");
                dtconfig.Columns.Add("PrintToleranceInOA");
                dtconfig.Columns.Add("PrintToleranceInPO");
                dtconfig.Columns.Add("GeneratePatternAccordingTo");
                dtconfig.Columns.Add("IsSandMixEnable");
                dtconfig.Columns.Add("IsPerCavityMoldEnable");
                dtconfig.Columns.Add("BatchNoforItemwithShelfLifeOnly");
                dtconfig.Columns.Add("DisplayOnFloorStockInReport");
                dtconfig.Columns.Add("DisplayItemWiseTaxInvoice");
                dtconfig.Columns.Add("DisplayItemWiseTaxPO");
                dtconfig.Columns.Add("UOM", typeof(string));
                dtconfig.Columns.Add("FinancialYear");
                dtconfig.Columns.Add("PrintCustNameInWO");
                dtconfig.Columns.Add("AllowLadelDetail");
                dtconfig.Columns.Add("AllowOrderDetail");
                dtconfig.Columns.Add("SeparateFoundry");
                dtconfig.Columns.Add("SeparateFoundryMenu");
                dtconfig.Columns.Add("DisplayCastingAlternativeName");
                dtconfig.Columns.Add("PrintOrderNo");
                dtconfig.Columns.Add("FixedSupplierAtIndent");
                dtconfig.Columns.Add("InspRejTotalReasonWise");
                dtconfig.Columns.Add("ReasonOptionInFinalRej");
                dtconfig.Columns.Add("InspAgainstFinalRej");
                dtconfig.Columns.Add("DisplayGradeStandardInOrder");
                dtconfig.Columns.Add("DisplayLineNoInOrder");
                dtconfig.Columns.Add("CondOfSupply");
                dtconfig.Columns.Add("DefaultTemp", typeof(string));
                dtconfig.Columns.Add("OAInTc");
                dtconfig.Columns.Add("LastFewEntryForWt");
                dtconfig.Columns.Add("IsHeatDisplayInJobChallan");
                dtconfig.Columns.Add("BatchNoPrintInInvoice");
                dtconfig.Columns.Add("HideSPReqInDispatch");
                dtconfig.Columns.Add("HideSPReqInCustom");
                dtconfig.Columns.Add("HideSPReqInCommertial");
                dtconfig.Columns.Add("ShowBankDetailInInvoice");
                dtconfig.Columns.Add("QcWOSpReq");
                dtconfig.Columns.Add("ShowCastingName");
                dtconfig.Columns.Add("HeatWiseSelectionForProductionEntry");
                dtconfig.Columns.Add("ShowSPReqForPlanning");
                dtconfig.Columns.Add("LossConfigInPlanning");
                dtconfig.Columns.Add("MetalGroupWisePrintingRequired");
                dtconfig.Columns.Add("MetalToSandRatioBasedOn");
                dtconfig.Columns.Add("IncludeCoreSandInMetalToSandRatio");
                dtconfig.Columns.Add("MultipleCastingRejection");
                dtconfig.Columns.Add("MeltPouring");
                dtconfig.Columns.Add("Molding");
                dtconfig.Columns.Add("CoreMaking");
                dtconfig.Columns.Add("PwdReqOtherPlan");
                dtconfig.Columns.Add("CoreConsumption");
                dtconfig.Columns.Add("IndentMandatoryForPO");
                dtconfig.Columns.Add("ProcessesHeatEntry");
                dtconfig.Columns.Add("PrintCastingTotalinLogSheet");
                dtconfig.Columns.Add("DisplayGradeInExportInvoice");
                dtconfig.Columns.Add("DisplayCastingAlternativeNameinExportInvoice");
                dtconfig.Columns.Add("DisplayDrawingNoinExportInvoice");
                dtconfig.Columns.Add("DisplayLineNoinExportInvoice");
                dtconfig.Columns.Add("DisplayCastingCodeinExportInvoice");
                dtconfig.Columns.Add("PrintMeasuringTechinReport");
                dtconfig.Columns.Add("SeparatePageforShellEntry");
                dtconfig.Columns.Add("HeatTreatmentTimeInterval", typeof(string));
                dtconfig.Columns.Add("NoofTempretureforHeatTreatment", typeof(string));
                dtconfig.Columns.Add("ReturnQtyToOrder");
                dtconfig.Columns.Add("ItemDescrPrintInInvoice");
                dtconfig.Columns.Add("ItemDescPrintInExportInvoice");
                dtconfig.Columns.Add("POSTPOSALESRETURN");
                dtconfig.Columns.Add("DisplayGradeInPO");
                dtconfig.Columns.Add("DisplayCastingAlternativeNameInPO");
                dtconfig.Columns.Add("DisplayDrawingNoInPO");
                dtconfig.Columns.Add("DisplayCastingCodeInPO");
                dtconfig.Columns.Add("MoldPlanAuto");
                dtconfig.Columns.Add("RejProductionDateWise");
                dtconfig.Columns.Add("CostCenterRequiredFortally");
                dtconfig.Columns.Add("TdsSyncInTally");
                dtconfig.Columns.Add("SandProductionModule");
                dtconfig.Columns.Add("ReasonWiseCastingRejection");
                dtconfig.Columns.Add("TallyShowCastingName");
                dtconfig.Columns.Add("TallyShowItemName");
                dtconfig.Columns.Add("PouringDisplayHeatCode");
                dtconfig.Columns.Add("CastingByMachine");
                dtconfig.Columns.Add("HeatCodeName", typeof(string));
                dtconfig.Columns.Add("ForceLogOutPw", typeof(string));
                dtconfig.Columns.Add("RemindMeBeforeDays");
                dtconfig.Columns.Add("InvoiceDisplayComponent");
                dtconfig.Columns.Add("InvoiceDisplayCondOfSupply");
                dtconfig.Columns.Add("AllowCommonLedgerForPurchase");
                dtconfig.Columns.Add("AllowCommonLedgerForSales");
                dtconfig.Columns.Add("CommonTaxation");
                dtconfig.Columns.Add("ApprovedMachineShopInward");
                dtconfig.Columns.Add("InvoiceWeightMandatory");
                dtconfig.Columns.Add("BlockUnBlock");
                dtconfig.Columns.Add("InvMethodItem");
                dtconfig.Columns.Add("ItemBlockUnBlock");
                dtconfig.Columns.Add("IsIntimationSlip");
                dtconfig.Columns.Add("MachineShopEntry");
                dtconfig.Columns.Add("JobOutEntry");
                dtconfig.Columns.Add("TallyVersion");
                dtconfig.Columns.Add("DisplayGradeStandardInInvoice");
                dtconfig.Columns.Add("MaterialInwardApproval");
                dtconfig.Columns.Add("AdditionOfStockAfterQC");
                dtconfig.Columns.Add("IsCastingGrossWtFromBunchWt");
                dtconfig.Columns.Add("SalesInvFromDispAdvice");
                dtconfig.Columns.Add("AdditionalSuppForRFQ");
                dtconfig.Columns.Add("IsOtherChargesLedger");
                dtconfig.Columns.Add("AllowDiffPercentag", typeof(double));
                dtconfig.Columns.Add("POEdit");
                dtconfig.Columns.Add("IsItemCodePrintInPO");
                dtconfig.Columns.Add("IsMultipleGodown");
                dtconfig.Columns.Add("IsGateInMandatory");
                dtconfig.Columns.Add("IsCastingWeightPrintInPO");
                dtconfig.Columns.Add("IsTransferSlipHeatWise");
                dtconfig.Columns.Add("OpertorMandatoryInhouseRejection");
                dtconfig.Columns.Add("DisplayCurrencyRoundOffPO");
                dtconfig.Columns.Add("PrintItemDescInPO");
                dtconfig.Columns.Add("QRForInvoice");
                dtconfig.Columns.Add("QRForBoxPacking");
                dtconfig.Columns.Add("RateEffectFromMasterUpload");
                dtconfig.Columns.Add("PrintCastingCodeInJoChallan");
                dtconfig.Columns.Add("BlockOverPouring");
                dtconfig.Columns.Add("BOMConsumingEditable");
                dtconfig.Columns.Add("OrderApprovalRequire");
                dtconfig.Columns.Add("IsMeltingInspectionReq");
                dtconfig.Columns.Add("DOCValidationRequire");
                dtconfig.Columns.Add("InvoiceQRForSingleItem");
                dtconfig.Columns.Add("PreviousInvoiceDataAutoFill");
                dtconfig.Columns.Add("CastingOrderSplit");
                dtconfig.Columns.Add("WaxPatternInspection");
                dtconfig.Columns.Add("WaxReturnDewaxingPer");
                dtconfig.Columns.Add("WaxReturnRejectionPer");
                dtconfig.Columns.Add("isPurchaseOrderRateEditable");
                dtconfig.Columns.Add("LostWax");
                dtconfig.Columns.Add("LostFoam");

                #endregion

                // Builds the single merged row. For each column, a value in the incoming
                // Configuration_Data wins, the stored row fills the gap otherwise, and a column in
                // neither table stays DBNull. For example, if only LostWax arrives, LostWax comes
                // from the request and every other column keeps its stored value.
                DataRow drConfig = dtconfig.NewRow();
                foreach (DataColumn col in dtconfig.Columns)
                {
                    // Only row 0 of each table is read. An empty incoming or stored table throws
                    // when a matching column is read, and the catch then turns that into a false
                    // result.
                    if (obj.Configuration_Data.Columns.Contains(col.ColumnName))
                    {
                        drConfig[col.ColumnName] = obj.Configuration_Data.Rows[0][col.ColumnName];
                    }
                    else if (dt.Columns.Contains(col.ColumnName) && !obj.Configuration_Data.Columns.Contains(col.ColumnName))
                    {
                        // A stored value that cannot convert to the target column type, such as a
                        // non-numeric AllowDiffPercentag, throws while it is assigned and also
                        // ends in false.
                        drConfig[col.ColumnName] = dt.Rows[0][col.ColumnName];
                    }

                }
                // The row has to be added to the table before the table goes out as a parameter; a
                // row that is built but never added would not be sent.
                dtconfig.Rows.Add(drConfig);
                // The connection is opened only after the fetch and the merge are done, so it is
                // not held open while FetchAllConfigarationSettingsAsync makes its own call.
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "ConfigurationSetting";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Parameter", 38);
                cmd.Parameters.AddWithValue("@EntityID", obj.EntityID);
                cmd.Parameters.AddWithValue("@FetchNextProcessInInhouseProcess", obj.FetchNextInhouseProcessEditable);
                // Given a DataTable, AddWithValue sends it as a table-valued parameter. SqlClient
                // matches its columns to the procedure's table type by position, which is why the
                // column order above matters.
                cmd.Parameters.AddWithValue("@Configuration_Data", dtconfig);
                // Serializes ProcessTable to XML text so it can be sent as a plain string
                // parameter.
                using (StringWriter sw = new StringWriter())
                {
                    // DataTable.WriteXml throws when the table has no name, so the name is set
                    // first. It also becomes the element name in the XML output.
                    obj.ProcessTable.TableName = "ProcessTable";
                    obj.ProcessTable.WriteXml(sw);
                    // The XML is also stored back on the caller's context object, so the caller
                    // can read ProcessTableXML after this method returns.
                    obj.ProcessTableXML = sw.ToString();
                }
                cmd.Parameters.AddWithValue("@ProcessTable", obj.ProcessTableXML);
                await cmd.ExecuteNonQueryAsync();
                cmd.Parameters.Clear();
                con.Close();
                response = true;
                }
            }
            catch
            {
                // Every failure, whether in the fetch, the merge, opening the connection or
                // running the command, collapses into false with no exception detail reaching the
                // caller.
                response = false;
            }
            return response;

        }

        /// <summary>
        /// Runs SP_User_Master with code 47 for the given user id and returns the procedure's
        /// integer return value through the helper.
        /// </summary>
        public async Task<int> DeleteUserXmlPathAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 47) };
                parameters.Add(new Models.Parameter("@UserID", obj.UserId));

                Models.Parameter returnParameter = new Models.Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_User_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs SP_Customer_Master with code 84 and no other input; the same procedure serves
        /// Fetch_UserName_PageAsync and Insert_UserIdFlagAsync with codes 82 and 83.
        /// </summary>
        public async Task<DataTable> CheckCustomerCodeAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 84) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> CheckStockAvailInSandItemAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 22) };
                Models.Parameter returnParameter = new Models.Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_Configaration", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Runs ConfigurationSetting with code 31 and no entity id, returning the table unchanged.
        /// </summary>
        public async Task<DataTable> FetchEmpGroupWiseLeaveImapctAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 31) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs MaterialInward with code 44, passing CheckStatus on every call.
        /// </summary>
        public async Task<DataTable> Check_MaterialInwardApprovalAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 44) };
                parameters.Add(new Models.Parameter("@CheckStatus", obj.CheckStatus));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MaterialInward", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the stored settings through ConfigurationSetting with code 2.
        /// UpdateConfigurationSettingForLYTAsync uses row 0 of this result as its baseline for the
        /// merge.
        /// </summary>
        public async Task<DataTable> FetchAllConfigarationSettingsAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 2) };
                // An EntityId of 0 means the @EntityID parameter is left out, so the call carries
                // only the code.
                if (obj.EntityId != 0)
                    parameters.Add(new Models.Parameter("@EntityID", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_SeriesAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 10) };
                if (obj.IsRejection != 0)
                    parameters.Add(new Models.Parameter("@IsRejection", obj.IsRejection));
                if (obj.IsInward != 0)
                    parameters.Add(new Models.Parameter("@IsInward", obj.IsInward));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs ConfigurationSetting with code 28 and no other input.
        /// </summary>
        public async Task<DataTable> FetchServerConfigurationAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 28) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs ConfigurationSetting with code 17 and no other input.
        /// </summary>
        public async Task<DataTable> FetchAllConfigarationSettingsProdcutinMethodAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 17) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchEarningNameForTemplateAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 26) };
                if (obj.EarningId != 0)
                    parameters.Add(new Models.Parameter("@EarningId", obj.EarningId));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs SP_Customer_Master with code 82 and no other input, returning the table as it is.
        /// </summary>
        public async Task<DataTable> Fetch_UserName_PageAsync()
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 82) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends code 83 to SP_Customer_Master without reading anything from obj. Returns true only
        /// when the procedure returns exactly 1; 0 or any other value gives false.
        /// </summary>
        public async Task<bool> Insert_UserIdFlagAsync(EnviromentConfigurationRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter> { new Models.Parameter("@Parameter", 83) };


                Models.Parameter returnParameter = new Models.Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                int result = await dbContext.GetResultFromReturnParameterAsync("SP_Customer_Master", parameters, CommandType.StoredProcedure);
                return result == 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
