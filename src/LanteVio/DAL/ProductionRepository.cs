/*
 * Filters from reports on rejection, production, power use, pending stock and metal analysis are
 * turned into stored-procedure calls. Each method builds a fresh list of named Parameter objects.
 * Optional filters are added only when they hold a value, such as a non-zero number, a non-blank
 * string or a non-empty Guid, so an absent filter leaves that parameter out instead of sending an
 * empty one. Each list then goes to a stored procedure through the inherited dbContext, and the
 * method hands back its DataTable, DataSet or async typed sequence. The methods share no state
 * besides that context, so they can be called in any order.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using BAL.Dashboard;

namespace DAL
{
    internal partial class ProductionRepository : BaseRepository
    {
        #region Moved From OperatorRepository
        public DataSet GetSandTypeWiseReport(RejectionRequestContext rejectionRequestContext)
        {
            // Only the date pair and the entity and plant values are always added; every other
            // filter below is skipped when unset.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));
            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));
            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.CastingName))
                paremeters.Add(new Parameter("@CastingName", rejectionRequestContext.CastingName));
            // PatternId is compared directly with Guid.Empty, while casting and customer IDs use
            // the IsNullOrEmpty extension.
            if (rejectionRequestContext.PatternId != Guid.Empty)
                paremeters.Add(new Parameter("@PatternId", rejectionRequestContext.PatternId));

            // A SandTypeId of 0 means no sand type filter, so the parameter is left out and the
            // report covers every sand type.
            if (rejectionRequestContext.SandTypeId != 0)
                paremeters.Add(new Parameter("@SandTypeId", rejectionRequestContext.SandTypeId));

            // IsProductionDate picks which date range filters the report; only one pair is sent,
            // and the other pair's values are ignored even if the caller filled them.
            if (rejectionRequestContext.IsProductionDate)
            {
                paremeters.Add(new Parameter("@productiondateFrom", rejectionRequestContext.ProductionDateFrom));
                paremeters.Add(new Parameter("@ProductionDateTo", rejectionRequestContext.ProductionDateTo));
            }
            else
            {
                paremeters.Add(new Parameter("@RejectiondateFrom", rejectionRequestContext.RejectionDateFrom));
                paremeters.Add(new Parameter("@RejectionDateTo", rejectionRequestContext.RejectionDateTo));
            }


            paremeters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            // The plant selection is passed as a string through @PlantIdString rather than as a
            // single numeric ID.
            paremeters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));


            // The result is a DataSet rather than a DataTable because the procedure can return
            // more than one result set.
            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SandTypeWiseReport", paremeters);
        }

        /// <summary>
        /// Method to Get Defectwise Pareto Chart Chart
        /// </summary>
        public DataTable GetDefectWisePareToChart(RejectionRequestContext rejectionRequestContext)
        {
            // Builds the filter list for the defect-wise Pareto procedure; the dashboard flag is
            // applied to the result afterwards, not sent as a parameter.
            List<Parameter> paremeters = new List<Parameter>();

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));
            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));
            // Furnace is sent only when it has non-whitespace text, so a value of "  " counts as
            // no filter.
            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Furnace))
                paremeters.Add(new Parameter("@Furnace", rejectionRequestContext.Furnace));
            // A MetalId of 0 leaves metal unfiltered.
            if (rejectionRequestContext.MetalId != 0)
                paremeters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));


            // The same production-or-rejection date switch as the sand-type report: exactly one
            // pair of date parameters is sent.
            if (rejectionRequestContext.IsProductionDate)
            {
                paremeters.Add(new Parameter("@productiondateFrom", rejectionRequestContext.ProductionDateFrom));
                paremeters.Add(new Parameter("@ProductionDateTo", rejectionRequestContext.ProductionDateTo));
            }
            else
            {
                paremeters.Add(new Parameter("@RejectionDatefrom", rejectionRequestContext.RejectionDateFrom));
                paremeters.Add(new Parameter("@RejectionDateTo", rejectionRequestContext.RejectionDateTo));
            }


            paremeters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            paremeters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));
            // BatchId, HeatCode and IsCastingWise are always sent, even when they hold default
            // values.
            paremeters.Add(new Parameter("@BatchId", rejectionRequestContext.BatchId));
            paremeters.Add(new Parameter("@HeatCode", rejectionRequestContext.HeatCode));
            paremeters.Add(new Parameter("@IsCastingWise", rejectionRequestContext.IsCastingWise));
            // ShowData is sent only when non-zero, so 0 lets the procedure use its own handling
            // for that option.
            if (rejectionRequestContext.ShowData != 0)
                paremeters.Add(new Parameter("@ShowData", rejectionRequestContext.ShowData));
            if (!rejectionRequestContext.ComponentId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ComponentId", rejectionRequestContext.ComponentId));
            // MetalType uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a string of spaces
            // is still passed as a filter.
            if (!string.IsNullOrEmpty(rejectionRequestContext.MetalType))
                paremeters.Add(new Parameter("@MetalType", rejectionRequestContext.MetalType));

            // isInhouse and isQtywise are always sent here; GetRejectionParetoChart calls the same
            // procedure without them.
            paremeters.Add(new Parameter("@isInhouse", rejectionRequestContext.isInhouse));

            paremeters.Add(new Parameter("@isQtywise", rejectionRequestContext.isQtywise));

            // The procedure's table is kept in a local variable because the dashboard branch below
            // may replace it.
            var results = this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DefectWiseParetoChart", paremeters);

            // For dashboard requests the raw Pareto table goes through
            // Top10RejectionByReason.RejectionByReason, and the caller receives whatever table
            // that method returns in place of the procedure's output.
            if (rejectionRequestContext.IsDashboard)
            {
                MainDashboard.Top10RejectionByReason top10RejectionByReason = new MainDashboard.Top10RejectionByReason();

                results = top10RejectionByReason.RejectionByReason(results);
               
            }

            // When IsDashboard is false, the procedure's table is returned unchanged.
            return results;

        }


        /// <summary>
        /// Method to Get Rejection Pareto Chart
        /// </summary>
        public DataTable GetRejectionParetoChart(RejectionRequestContext rejectionRequestContext)
        {
            // Fills the same filters as GetDefectWisePareToChart and calls the same
            // DefectWiseParetoChart procedure, but sends no @isInhouse or @isQtywise and applies
            // no dashboard post-processing.
            List<Parameter> paremeters = new List<Parameter>();

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));
            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));
            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Furnace))
                paremeters.Add(new Parameter("@Furnace", rejectionRequestContext.Furnace));
            if (rejectionRequestContext.MetalId != 0)
                paremeters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));


            // Exactly one date pair is sent, chosen by IsProductionDate.
            if (rejectionRequestContext.IsProductionDate)
            {
                paremeters.Add(new Parameter("@productiondateFrom", rejectionRequestContext.ProductionDateFrom));
                paremeters.Add(new Parameter("@ProductionDateTo", rejectionRequestContext.ProductionDateTo));
            }
            else
            {
                paremeters.Add(new Parameter("@RejectionDatefrom", rejectionRequestContext.RejectionDateFrom));
                paremeters.Add(new Parameter("@RejectionDateTo", rejectionRequestContext.RejectionDateTo));
            }


            paremeters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            paremeters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));
            paremeters.Add(new Parameter("@BatchId", rejectionRequestContext.BatchId));
            paremeters.Add(new Parameter("@HeatCode", rejectionRequestContext.HeatCode));
            paremeters.Add(new Parameter("@IsCastingWise", rejectionRequestContext.IsCastingWise));
            // ShowData, ComponentId and MetalType follow the same skip-when-unset rules as the
            // defect-wise chart.
            if (rejectionRequestContext.ShowData != 0)
                paremeters.Add(new Parameter("@ShowData", rejectionRequestContext.ShowData));
            if (!rejectionRequestContext.ComponentId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ComponentId", rejectionRequestContext.ComponentId));
            if (!string.IsNullOrEmpty(rejectionRequestContext.MetalType))
                paremeters.Add(new Parameter("@MetalType", rejectionRequestContext.MetalType));

            // The procedure's table is returned as-is.
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DefectWiseParetoChart", paremeters);

        }
        /// <summary>
        /// Method To get Casting wise rejection chart
        /// </summary>
        public DataTable GetCastingWiseRejection(Guid castingId, Guid customerId, int metalId, string castingName,
                                                                 Boolean flagCustomerGroup, Boolean flagoperatorGroup,
                                                                 DateTime startDate, DateTime endDate, int entityId, bool isHeatWiseDetail, string PlantId, Guid ComponentId, string metalType, Guid MoldLineId, string HeatCode,int BatchId)
        {
            // Takes its filters as separate arguments rather than a request context; the dates are
            // always sent as the rejection date range.
            List<Parameter> paremeters = new List<Parameter>();

            // Casting, customer, component and mold line IDs are sent only when the IsNullOrEmpty
            // extension reports a value.
            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerID", customerId));
            // A metalId of 0 means all metals.
            if (metalId != 0)
                paremeters.Add(new Parameter("@MetalId", metalId));
            if (!string.IsNullOrEmpty(castingName))
                paremeters.Add(new Parameter("@CastingName", castingName));
            // flagCustomerGroup is sent as @ReasonWise and flagoperatorGroup as @OperatorWise;
            // these two flags, the dates, entity, heat-wise flag and plant string are always sent.
            paremeters.Add(new Parameter("@ReasonWise", flagCustomerGroup));
            paremeters.Add(new Parameter("@OperatorWise", flagoperatorGroup));
            // startDate and endDate always go in as rejection dates; this method offers no
            // production-date alternative.
            paremeters.Add(new Parameter("@RejectionDateFrom", startDate));
            paremeters.Add(new Parameter("@RejectionDateTo", endDate));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@IsHeatWiseDetail", isHeatWiseDetail));
            // The PlantId argument is passed as the plant string filter.
            paremeters.Add(new Parameter("@PlantIdString", PlantId));
            if (!ComponentId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ComponentId", ComponentId));
            // metalType is skipped when null or empty; whitespace-only text is still sent.
            if (!string.IsNullOrEmpty(metalType))
                paremeters.Add(new Parameter("@MetalType", metalType));
            if (!MoldLineId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@MoldLineId", MoldLineId));

            // HeatCode and BatchId use the same IsNullOrEmpty extension as the Guid filters, so
            // whether an unset heat code or batch is skipped depends on that extension.
            if (!HeatCode.IsNullOrEmpty())
                paremeters.Add(new Parameter("@HeatCode", HeatCode));

            if (!BatchId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@BatchID", BatchId));


            // Returns the casting-wise rejection table from the procedure unchanged.
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingWiseRejectionReport", paremeters);
        }

        /// <summary>
        ///  Method to get Job Work Rejection Product Wise
        /// </summary>
        public DataTable GetJobWorkRejectionItemWise(DateTime startDate, DateTime endDate, Guid castingId, string castingName, Guid customerId, int metalId, long jobId, int entityId, String plantId)
        {
            // Job-work rejections are filtered by job order date rather than by rejection date.
            List<Parameter> paremeters = new List<Parameter>();

            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerID", customerId));
            // metalId and jobId are sent only when non-zero; a jobId of 0 means no single job
            // order is selected.
            if (metalId != 0)
                paremeters.Add(new Parameter("@MetalID", metalId));
            if (jobId != 0)
                paremeters.Add(new Parameter("@JOID", jobId));
            // castingName is skipped only when null or empty.
            if (!string.IsNullOrEmpty(castingName))
                paremeters.Add(new Parameter("@CastingName", castingName));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            // The date range is always sent as the job order date bounds.
            paremeters.Add(new Parameter("@JoDateFrom", startDate));
            paremeters.Add(new Parameter("@JoDateTo", endDate));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JobWorkRejection", paremeters);
        }

        /// <summary>
        /// Start and end dates are always sent; a meterId of 0 leaves the meter unfiltered.
        /// </summary>
        public DataTable GetPowerFactorDetails(DateTime startDate, DateTime endDate, int meterId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Unlike most reports here, no entity or plant parameters are added, so scoping is by
            // date and meter alone.
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));

            if (meterId != 0)
                paremeters.Add(new Parameter("@MeterId", meterId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPowerFactor", paremeters);
        }


        /// <summary>
        /// Sends only the date range, entity and plant string, with no optional filters, and
        /// returns the procedure's table.
        /// </summary>
        public DataTable GetDayWiseTotalHeat(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DaywiseTotalHeat", paremeters);
        }

        public DataTable GetDayWisePowerConsuption(DateTime startDate, DateTime endDate, string meters, bool isDayWise, bool isAllMeter, string financialYear, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));

            // @IsAllMeter is only ever sent as true; when false it is omitted rather than sent as
            // false.
            if (isAllMeter)
                paremeters.Add(new Parameter("@IsAllMeter", isAllMeter));
            else
            {
                if (!string.IsNullOrWhiteSpace(meters))
                {
                    // Substring(1, Length - 1) drops the first character and keeps the rest, so
                    // ",3,5" becomes "3,5"; a one-character input such as "x" becomes an empty
                    // string and is still sent.
                    meters = meters.Substring(1, meters.Length - 1);
                    paremeters.Add(new Parameter("@Meters", meters));
                }
            }

            // IsDaywise is always sent, so the procedure is told whether to group by day either
            // way.
            paremeters.Add(new Parameter("@IsDaywise", isDayWise));

            // financialYear is sent only when it holds non-whitespace text.
            if (!string.IsNullOrWhiteSpace(financialYear))
                paremeters.Add(new Parameter("@FinancialYear", financialYear));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PowerConsumption", paremeters);
        }

        /// <summary>
        /// Takes the same arguments as GetDayWisePowerConsuption but calls ReportPowerConsumption
        /// and cleans the meters string further before sending it.
        /// </summary>
        public DataTable GetDayWisePowerConsuptionDownload(DateTime startDate, DateTime endDate, string meters, bool isDayWise, bool isAllMeter, string financialYear, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));

            // As in the on-screen version, isAllMeter as true causes the meters string to be
            // ignored.
            if (isAllMeter)
                paremeters.Add(new Parameter("@IsAllMeter", isAllMeter));
            else
            {
                if (!string.IsNullOrWhiteSpace(meters))
                {
                    // The first character is dropped, then every double quote becomes a space and
                    // the ends are trimmed: for example ,"3","5" becomes "3","5", then  3 , 5 ,
                    // then 3 , 5 — inner quotes leave spaces behind rather than being removed.
                    meters = meters.Substring(1, meters.Length - 1);
                    meters = meters.Replace('"', ' ').Trim();
                    paremeters.Add(new Parameter("@Meters", meters));
                }
            }

            // The day-wise flag, financial year, entity and plant are handled exactly as in
            // GetDayWisePowerConsuption.
            paremeters.Add(new Parameter("@IsDaywise", isDayWise));

            if (!string.IsNullOrWhiteSpace(financialYear))
                paremeters.Add(new Parameter("@FinancialYear", financialYear));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            // The table comes from ReportPowerConsumption, not from the PowerConsumption procedure
            // used for the chart.
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPowerConsumption", paremeters);
        }


        public DataSet GetDailyProductionChart(DateTime startDate, DateTime endDate, string furncae, string shift, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));

            // Furnace and shift are each sent only when they hold non-whitespace text; either one
            // left blank covers all furnaces or shifts.
            if (!string.IsNullOrWhiteSpace(furncae))
                paremeters.Add(new Parameter("@Furnace", furncae));

            if (!string.IsNullOrWhiteSpace(shift))
                paremeters.Add(new Parameter("@Shift", shift));

            // Entity and plant string are always sent.
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));


            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DailyProductionChart", paremeters);
        }


        /// <summary>
        /// Get Furnace-wise Casting-wise Heat Details of the Casting which is Not in any Version, 
        /// OR 
        /// Get Furnace-wise Process-wise Casting Heat Details of the Casting which is Not Moved in Process
        /// </summary>
        /// <param name="processId">Result is of the Required Process else show data fro Furnace wise casting wise </param>
        /// <param name="showHeatCodeWise">show Data Furnash wise, Casting Wise, Heatcode Wise</param>
        /// <param name="showHeatWise">Shows Furnash wise, Casting Wise, Heat Wise</param>
        public DataTable GetProcessWisePendingCastingStock(int parameter, Guid processId, bool showHeatCodeWise, bool showHeatWise,string plantId,Guid CastingId,string CastingName, bool isProcessTransfer, int plant_id, bool ignoreCustomer)
        {
            // The caller-supplied parameter selects the procedure's mode; the heat-code and heat
            // flags, both plant forms, the transfer flag and the customer flag are always sent.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", parameter));
            // processId is sent only when the IsNullOrEmpty extension reports a value, matching
            // the summary's split between process-wise and furnace-wise results.
            if (!processId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ProcessId", processId));
            paremeters.Add(new Parameter("@ShowHeatCode", showHeatCodeWise));
            paremeters.Add(new Parameter("@HeatWise", showHeatWise));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            // Both the plant string and the numeric plant_id are sent; the procedure receives both
            // forms.
            paremeters.Add(new Parameter("@PlantId", plant_id));

            // CastingId is compared directly with Guid.Empty instead of through the extension used
            // for processId.
            if (CastingId!=Guid.Empty)
                paremeters.Add(new Parameter("@CastingId", CastingId));
            // CastingName is skipped only when null or exactly ""; a whitespace-only name is still
            // sent.
            if(CastingName!=null && CastingName!="")
                paremeters.Add(new Parameter("@CastingName",CastingName));
            paremeters.Add(new Parameter("@IsProcessTransfer", isProcessTransfer));

            paremeters.Add(new Parameter("@IgnoreCustomer", ignoreCustomer));


            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProcessWisePendingCastingStock", paremeters);
        }


        /// <summary>
        /// Takes only a process, entity and transfer flag; processId is optional, and the other two
        /// are always sent to FetchPendingCastingHeatDetail.
        /// </summary>
        public DataTable GetPendingProcessWiseCastingStock(Guid processId, int entityId, bool isProcessTransfer)
        {
            List<Parameter> paremeters = new List<Parameter>();
            if (!processId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ProcessId", processId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@IsProcessTransfer", isProcessTransfer));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchPendingCastingHeatDetail", paremeters);
        }
        /// <summary>
        /// Builds one parameter set and then chooses between two procedures with
        /// isHeatPropertyReport, so both reports share exactly the same filters.
        /// </summary>
        public DataTable GetChemicalAnalysisReport(DateTime startDate, DateTime endDate, bool all, Guid castingId, Guid customerId, string castingName, int metalId, int heatNo, int entityId, string plantIdString, bool isHeatPropertyReport)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            // The date range and the all flag are always sent.
            paremeters.Add(new Parameter("@All", all));

            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@castingid", castingId));
            if (!customerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(castingName))
                paremeters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0)
                paremeters.Add(new Parameter("@Metalid", metalId));
            // heatNo is sent under the name @Batchid, and only when non-zero.
            if (heatNo != 0)
                paremeters.Add(new Parameter("@Batchid", heatNo));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@plantIdString", plantIdString));

            // When isHeatPropertyReport is true, HeatPropertyReport is called; otherwise
            // ChemicalAnalysisReport is called.
            if (isHeatPropertyReport)
                return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatPropertyReport", paremeters);

            else
                return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ChemicalAnalysisReport", paremeters);

        }

        /// <summary>
        /// Uses the same filters as the chemical analysis report, with no heat-property option, and
        /// always calls Sp_MechanicalAnalysisReport.
        /// </summary>
        public DataTable GetMechanicalAnalysisReport(DateTime startDate, DateTime endDate, bool all, Guid castingId, Guid customerId, string castingName, int metalId, int heatNo, int entityId, string plantIdString)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            paremeters.Add(new Parameter("@All", all));

            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@castingid", castingId));
            if (!customerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(castingName))
                paremeters.Add(new Parameter("@CastingName", castingName));
            // metalId and heatNo are skipped when zero; heatNo again goes to @Batchid.
            if (metalId != 0)
                paremeters.Add(new Parameter("@Metalid", metalId));
            if (heatNo != 0)
                paremeters.Add(new Parameter("@Batchid", heatNo));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@plantIdString", plantIdString));

            // The procedure's table is returned unchanged.
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_MechanicalAnalysisReport", paremeters);

        }

        /// <summary>
        /// Uses the same filters as the chemical and mechanical reports but returns a DataSet, so
        /// every table the micro-analysis procedure returns reaches the caller.
        /// </summary>
        public DataSet GetMicroAnalysisReport(DateTime startDate, DateTime endDate, bool all, Guid castingId, Guid customerId, string castingName, int metalId, int heatNo, int entityId, string plantIdString)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            paremeters.Add(new Parameter("@All", all));

            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@castingid", castingId));
            if (!customerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(castingName))
                paremeters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0)
                paremeters.Add(new Parameter("@Metalid", metalId));
            // A heatNo of 0 leaves the heat unfiltered; any other value goes to @Batchid.
            if (heatNo != 0)
                paremeters.Add(new Parameter("@Batchid", heatNo));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@plantIdString", plantIdString));

            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "MicroAnalysisReport", paremeters);

        }

        /// <summary>
        /// Method to get Item Wise Production Detail
        /// </summary>
        public DataTable GetItemWiseProductionDetail(DateTime startDate, DateTime endDate, Boolean isRejectionDateWise, Guid castingId, Guid customerId, string furnace, string shift, int metalId, int entityId, String plantId, bool isRequestFromApp)
        {
            // The start and end dates are always sent as rejection dates; isRejectionDateWise is
            // sent alongside them so the procedure knows how to apply them.
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@RejectionDateFrom", startDate));
            paremeters.Add(new Parameter("@RejectionDateTo", endDate));

            paremeters.Add(new Parameter("@IsRejectionDateWise", isRejectionDateWise));

            // Casting, customer, furnace, shift and metal filters are each skipped when unset.
            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@castingid", castingId));
            if (!customerId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(furnace))
                paremeters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift))
                paremeters.Add(new Parameter("@Shift", shift));

            if (metalId != 0)
                paremeters.Add(new Parameter("@Metalid", metalId));

            // @IsRequestFromApp is only ever sent as true; for other callers it is left out.
            if (isRequestFromApp)
                paremeters.Add(new Parameter("@IsRequestFromApp", isRequestFromApp));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            // The main item-wise table is returned; the child and grand-child methods below fetch
            // the drill-down data for that report.
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ItemWiseProductionReport", paremeters);
        }

        /// <summary>
        /// Fetches the child rows for one casting and metal over a production date range, mapped to
        /// T by GetAllAsync; casting, dates and metal are always sent, even when empty or zero.
        /// </summary>
        public async Task<IEnumerable<T>> GetItemWiseProductionDetailChildAsync<T>(Guid castingId, DateTime productionDateFrom, DateTime productionDateTo, int metalId, bool isRejectionDateWise = false) where T : class
        {
            List<Parameter> paremeters = new List<Parameter> {
                new Parameter("@CastingId", castingId),
                new Parameter("@ProductionDateFrom", productionDateFrom),
                new Parameter("@ProductionDateTo", productionDateTo),
                new Parameter("@MetalId", metalId),
            };
            // The rejection-date switch is sent only when true, so the default call sends no such
            // flag.
            if (isRejectionDateWise)
                paremeters.Add(new Parameter("@IsRejectionDateWise", true));

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await this.dbContext.GetAllAsync<T>("ItemWiseProductionReport_child", paremeters, CommandType.StoredProcedure).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Fetches the grand-child level for one casting, metal and a single production date rather
        /// than a range, and returns the full DataSet.
        /// </summary>
        public DataSet GetItemWiseProductionDetailGrandChild(Guid castingId, DateTime productionDate, int metalId, bool isRejectionDateWise = false)
        {
            List<Parameter> paremeters = new List<Parameter> {
                    new Parameter("@CastingId", castingId),
                    new Parameter("@ProductionDate", productionDate),
                    new Parameter("@MetalId", metalId),
                };
            // As in the child method, @IsRejectionDateWise is sent only when true.
            if (isRejectionDateWise)
                paremeters.Add(new Parameter("@IsRejectionDateWise", true));

            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "ItemWiseProductionReport_Grand_child", paremeters);
        }

        public async Task<IEnumerable<T>> GetCastingWiseRejectionMainScreenAsync<T>(DateTime rejectionDateFrom, DateTime rejectionDateTo, int entityId, int metalId, Guid castingId, String castingName, Guid customerId, int pageNumber, int pageSize, bool isRequestFromApp, int userId, int printCustomerCode) where T : class
        {
            // The date range, entity and metal are always sent; metalId goes in even when 0,
            // unlike most metal filters in this class.
            List<Parameter> parameters = new List<Parameter> {
                new Parameter("@RejectionDateFrom", rejectionDateFrom),
                new Parameter("@RejectionDateTo", rejectionDateTo),
                new Parameter("@EntityId", entityId),
                new Parameter("@MetalId", metalId)
            };
            
            // Casting and customer are compared with Guid.Empty and sent only when set;
            // castingName is skipped when null or empty.
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", castingId));
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrEmpty(castingName))
                parameters.Add(new Parameter("@CastingName", castingName));
            // Paging applies only to app requests: @PageNumber and @PageSize are added only when
            // isRequestFromApp is true and each is greater than zero, so other callers send no
            // paging values.
            if (isRequestFromApp)
            {
                parameters.Add(new Parameter("@IsRequestFromApp", true));
                if(pageNumber > 0)
                    parameters.Add(new Parameter("@PageNumber", pageNumber));
                if(pageSize > 0)
                    parameters.Add(new Parameter("@PageSize", pageSize));
            }

            // userId and printCustomerCode are always sent, whatever the request source.
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@PrintCustomerCode", printCustomerCode));

            // Rows are mapped to T by GetAllAsync, and ConfigureAwait(false) avoids resuming on
            // the caller's context.
            return await this.dbContext.GetAllAsync<T>("CastingWiseRejectionMainScreen", parameters, CommandType.StoredProcedure).ConfigureAwait(continueOnCapturedContext: false);
        }

        #endregion Moved From OperatorRepository

    }
}
