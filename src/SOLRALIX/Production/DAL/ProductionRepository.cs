/*
 * Runs production, rejection, dispatch, planning and heat-history reports as stored procedures
 * through dbContext.GetTabularResult and returns the result as a DataTable or DataSet.
 * Fetch_PendingProductionOrderWise is the exception: it reduces its result to a bool. Each method
 * works on its own: it builds a fresh parameter list and makes one database call. Required values
 * are always added to that list. Optional filters are added only when they differ from a sentinel
 * such as null, DateTime.MinValue, Guid.Empty, 0, -1 or an empty string. Several procedures serve
 * more than one method, and an @Parameter value taken from the Parameters enum selects the mode.
 * GetProductionDailyReport is the only method that processes its result further, by passing the
 * second table to ProductionSummary before returning.
 */
using BAL;
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    partial class ProductionRepository : BaseRepository
    {
        #region GetHeatCode_Casting_Rejection_Entry
        public DataTable GetHeatCode_Casting_Rejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate,Guid CastingId)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            // Both checks are needed because null and DateTime.MinValue each mean no bound. In
            // either case the parameter is left out of the list instead of being sent with that
            // value.
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty) _params.Add(new Parameter("@CastingId", CastingId));
            
            // The name is run as a stored procedure with only the parameters collected above.
            // Filters skipped earlier are absent from the call entirely.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_Casting_Rejection_Entry", _params);
        }
        #endregion

        #region GetHeatCode_ProcessPerform_Register
        public DataTable GetHeatCode_ProcessPerform_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId, int Parameter, Guid? processId)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty) _params.Add(new Parameter("@CastingId", CastingId));
            // @Parameter is added unconditionally, so 0 is sent as a real value rather than
            // treated as absent.
            _params.Add(new Parameter("@Parameter", Parameter));
            // processId is nullable, so both null and Guid.Empty mean no process filter. A lifted
            // comparison of null with Guid.Empty is true, which is why the separate null check is
            // needed to keep null out of the list.
            if (processId != Guid.Empty && processId != null) _params.Add(new Parameter("@processId", processId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_ProcessPerform_Register", _params);
        }
        #endregion

        #region GetHeatNo_InhouseRejection_Entry
        /// <summary>
        /// The filter rules are identical to GetHeatCode_InhouseRejection_Entry below. Only the
        /// procedure name differs.
        /// </summary>
        public DataTable GetHeatNo_InhouseRejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty) _params.Add(new Parameter("@CastingId", CastingId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_InHouse_Rejection_Entry", _params);
        }
        #endregion GetHeatNo_InhouseRejection_Entry

        #region GetHeatCode_InhouseRejection_Entry
        /// <summary>
        /// Entity is required. Dates and casting are optional under the same null, MinValue and
        /// Guid.Empty rules as the other rejection entries.
        /// </summary>
        public DataTable GetHeatCode_InhouseRejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty) _params.Add(new Parameter("@CastingId", CastingId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_InHouse_Rejection_Entry", _params);
        }
        #endregion

        #region GetHeatCode_MachineShop_Register
        public DataTable GetHeatCode_MachineShop_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId, int Parameter)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty) _params.Add(new Parameter("@CastingId", CastingId));
            _params.Add(new Parameter("@Parameter", Parameter));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_MachineShop_Register", _params);
        }
        #endregion

        #region GetHeatNo_Chemical_Analysis_Report
        /// <summary>
        /// Same entity, date and casting rules as the rejection entry methods, directed at the
        /// chemical analysis procedure.
        /// </summary>
        public DataTable GetHeatNo_Chemical_Analysis_Report(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId )
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty) _params.Add(new Parameter("@CastingId", CastingId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_Chemical_Analysis_Report", _params);
        }
        #endregion

        #region GetHeatNo_Casting_Dispatch_Report
        /// <summary>
        /// The dispatch, Pareto and summary reports take no casting filter. Only the entity and the
        /// optional date bounds reach the procedure.
        /// </summary>
        public DataTable GetHeatNo_Casting_Dispatch_Report(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_Casting_Dispatch_Report", _params);
        }
        #endregion

        #region GetHeatCode_Casting_Dispatch_Report
        /// <summary>
        /// Same parameters as GetHeatNo_Casting_Dispatch_Report. Only the procedure name differs.
        /// </summary>
        public DataTable GetHeatCode_Casting_Dispatch_Report(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_Casting_Dispatch_Report", _params);
        }
        #endregion

        #region GetHeatNo_Rejection_Pareto_Chart
        /// <summary>
        /// Entity is required and both date bounds are optional. An open bound is left for the
        /// procedure to handle.
        /// </summary>
        public DataTable GetHeatNo_Rejection_Pareto_Chart(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
           

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_Rejection_Pareto_Chart", _params);
        }
        #endregion

        #region GetHeatCode_Rejection_Pareto_Chart
        /// <summary>
        /// Same parameters as GetHeatNo_Rejection_Pareto_Chart. Only the procedure name differs.
        /// </summary>
        public DataTable GetHeatCode_Rejection_Pareto_Chart(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_Rejection_Pareto_Chart", _params);
        }
        #endregion

        #region GetHeatNo_Rejection_Summary
        /// <summary>
        /// The two int flags are always sent, so 0 is passed through as a value rather than meaning
        /// not given. The date rules match the other reports.
        /// </summary>
        public DataTable GetHeatNo_Rejection_Summary(int EntityID, DateTime? FromDate, DateTime? ToDate, int IsInHouseRej, int IsProductionDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            // Both flags are forwarded unchanged. This method applies no check on their range.
            _params.Add(new Parameter("@IsInHouseRej", IsInHouseRej));
            _params.Add(new Parameter("@IsProductionDate", IsProductionDate));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_Rejection_Summary", _params);
        }
        #endregion

        #region GetHeatCode_Rejection_Summary
        /// <summary>
        /// Same parameter rules as GetHeatNo_Rejection_Summary. Only the procedure name differs.
        /// </summary>
        public DataTable GetHeatCode_Rejection_Summary(int EntityID, DateTime? FromDate, DateTime? ToDate, int IsInHouseRej, int IsProductionDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            if (FromDate != null && FromDate != DateTime.MinValue) _params.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue) _params.Add(new Parameter("@ToDate", ToDate));
            _params.Add(new Parameter("@IsInHouseRej", IsInHouseRej));
            _params.Add(new Parameter("@IsProductionDate", IsProductionDate));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_Rejection_Summary", _params);
        }
        #endregion

        #region GetProductionReport
        /// <summary>
        /// Unlike the reports above, both dates are non-nullable and always sent, with no MinValue
        /// check. The caller must therefore supply an actual range.
        /// </summary>
        public DataTable GetHeatNo_ProductionReport(int EntityID, DateTime FromDate, DateTime ToDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            _params.Add(new Parameter("@FromDate", FromDate));
            _params.Add(new Parameter("@ToDate", ToDate));
            
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_ProductionReport", _params);
        }
        #endregion

        #region GetProductionReport
        /// <summary>
        /// Same always-sent entity and date range as GetHeatNo_ProductionReport. Only the procedure
        /// name differs.
        /// </summary>
        public DataTable GetHeatCode_ProductionReport(int EntityID, DateTime FromDate, DateTime ToDate)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@EntityID", EntityID));
            _params.Add(new Parameter("@FromDate", FromDate));
            _params.Add(new Parameter("@ToDate", ToDate));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_ProductionReport", _params);
        }
        #endregion

        #region FetchPendingProductionOrderWise
        /// <summary>
        /// Checking Production before we delete Component/Tooling Cost/Die Usage Mapping/Core Required - On Order Level.
        /// </summary>
        public bool Fetch_PendingProductionOrderWise()
        {
            List<Parameter> _param = new List<Parameter>();

            // The cast sends the enum member's integer value, which the procedure branches on. The
            // enum and the procedure must agree on that number.
            _param.Add(new Parameter("@Parameter", (int)Parameters.PendingProductionOrderWise));

            // No entity or date filter is sent. The mode value is the only input the procedure
            // receives.
            DataTable PendingProdCount = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingProduction", _param);

            // The answer depends only on whether IsNullOrEmpty judges the table to have data. The
            // values inside any returned rows are not read.
            if (!PendingProdCount.IsNullOrEmpty())
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region FetchAllElements
        /// <summary>
        /// FetchElements and FetchAllElements call the same procedure and differ only in mode:
        /// CheckIsExists versus GetAllWithLimits. Both return the whole DataSet, so callers index
        /// its tables themselves.
        /// </summary>
        public DataSet FetchElements()
        {
            List<Parameter> _param = new List<Parameter>();

            _param.Add(new Parameter("@Parameter", (int)Parameters.CheckIsExists));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_ElementMaster", _param);

        } public DataSet FetchAllElements()
        {
            List<Parameter> _param = new List<Parameter>();

            // The GetAllWithLimits mode of SP_ElementMaster is selected here. No other filter is
            // sent.
            _param.Add(new Parameter("@Parameter", (int)Parameters.GetAllWithLimits));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_ElementMaster", _param);

        }


        #endregion

        #region Production Daily Report
        /// <summary>
        /// The dates and entity are always sent. Only the plant value has a fallback.
        /// </summary>
        public DataSet GetProductionDailyReport(DateTime dateFrom, DateTime dateTo, int entityId, string plantId)
        {
            List<Parameter> _params = new List<Parameter>();
            _params.Add(new Parameter("@ProductionDatefrom", dateFrom));
            _params.Add(new Parameter("@ProductionDateto", dateTo));
            _params.Add(new Parameter("@EntityId", entityId));
            // An empty plantId is replaced rather than omitted. The procedure always receives
            // @PlantIdString, either as the given string or as the integer -1.
            if (plantId != string.Empty)
                _params.Add(new Parameter("@PlantIdString", plantId));
            else
                _params.Add(new Parameter("@PlantIdString", (-1)));

            // The DataSet must hold at least two tables, because Tables[1] is read next. With
            // fewer tables, the indexer throws before anything is returned.
            DataSet result = dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Sp_ProductionReportNoOfHeat", _params);

            // A new ProductionSummary is created on each call. No instance is kept between
            // reports.
            ProductionSummary productionSummaryBAL = new ProductionSummary();

            // This receives the second table of the same DataSet that is returned, and any return
            // value is discarded. Any change it makes to that table object is therefore visible in
            // the DataSet the caller gets back.
            productionSummaryBAL.ProductionSummary_GetTotal(result.Tables[1]);

            return result;
        }
        #endregion

        #region Fetch_TimeDuration
        /// <summary>
        /// Casting, metal and process are always sent, even when empty or zero. Only MachineId and
        /// ConvertPartID are optional filters, dropped at Guid.Empty.
        /// </summary>
        public DataTable Fetch_TimeDuration(Guid CastingID, long MetalID,Guid ProcessID,Guid MachineId,Guid ConvertPartID)
        {
            List<Parameter> _params = new List<Parameter>();
            // The GetCastingWise mode of MSProcessPerform is selected, and the ids below narrow
            // its result.
            _params.Add(new Parameter("@Parameter", (int)Parameters.GetCastingWise));

            _params.Add(new Parameter("@CastingID", CastingID));
            _params.Add(new Parameter("@MetalID", MetalID));
            _params.Add(new Parameter("@ProcessID", ProcessID));
            if (MachineId != Guid.Empty)
                _params.Add(new Parameter("@MachineId", MachineId));
            if (ConvertPartID != Guid.Empty)
                _params.Add(new Parameter("@ConvertpartID", ConvertPartID));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MSProcessPerform", _params);

        }
        #endregion

        #region Planning Vs Actual Report
        /// <summary>
        /// Start date, end date and the active flag are always sent. Casting, grade and name are
        /// optional. EntityID, PlantId and IsApp are always forwarded as given.
        /// </summary>
        public DataTable GetPlanningVsActualReport(DateTime StartDate, DateTime EndDate, bool Active, Guid CastingID, long MetalID
            , string CastingName, int EntityID, string PlantId, int IsApp)
        {
            List<Parameter> _param = new List<Parameter>();

            _param.Add(new Parameter("@StartDate", StartDate));
            _param.Add(new Parameter("@EndDate", EndDate));
            _param.Add(new Parameter("@Active", Active));
            if (CastingID != Guid.Empty)
                _param.Add(new Parameter("@CastingID", CastingID));

            // MetalID is sent under the name @GradeId. A value of 0 means no grade filter.
            if (MetalID != 0)
                _param.Add(new Parameter("@GradeId", MetalID));
            // A null or empty CastingName means no name filter, so the parameter is left out.
            if (CastingName != null && CastingName != "")
                _param.Add(new Parameter("@CastingName", CastingName));
            _param.Add(new Parameter("@EntityId", EntityID));
            _param.Add(new Parameter("@PlantIdString", PlantId));
            _param.Add(new Parameter("@IsApp", IsApp));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PlanningVsActual", _param);
        }
        #endregion

        #region GetRequiredCoreForProduction
        /// <summary>
        /// Each of the four identity filters is dropped at its sentinel: Guid.Empty for the three
        /// ids, and null or empty for castingName.
        /// </summary>
        public DataTable GetRequiredCoreForProduction(Guid patternId, Guid castingId, Guid machineId, string castingName, int orderPriority, bool totalOrOrderwise, bool isPlan, DateTime startDate, DateTime endDate, int entityID, string plantIdString, bool OrderApprovalRequire)
        {
            List<Parameter> _param = new List<Parameter>();

            if(patternId!=Guid.Empty)
                _param.Add(new Parameter("@PatternId", patternId));

            if(castingId!=Guid.Empty)
                _param.Add(new Parameter("@CastingId", castingId));

            if(machineId!=Guid.Empty)
                _param.Add(new Parameter("@MachineId", machineId));

            if(castingName!=null && castingName!=string.Empty)
                _param.Add(new Parameter("@CastingName",castingName));

            // -1 is the sentinel for no priority filter, and every other value is sent. Example:
            // orderPriority 0 adds @OrderPriority = 0, while -1 adds nothing.
            if (orderPriority != -1)
            {
                _param.Add(new Parameter("@OrderPriority", orderPriority));
            }
            // The two flags, the date range, the entity and the plant string are always sent,
            // whatever the filters above contain.
            _param.Add(new Parameter("@TotalorOrderNoWise", totalOrOrderwise));
            _param.Add(new Parameter("@PlanOrOrder", isPlan));
            _param.Add(new Parameter("@StartDate", startDate));
            _param.Add(new Parameter("@EndDate", endDate));
            _param.Add(new Parameter("@EntityId", entityID));
            _param.Add(new Parameter("@PlantIdString", plantIdString));            

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportRequiredCoreForProduction", _param);
        }
        #endregion

        #region MoldlineWiseProductionReport
        /// <summary>
        /// This is the paged form of the moldline production report. Page number, page size and the
        /// initial-load flag are always sent, together with the MoldlineProductionReport mode of
        /// the shared ProductionReport procedure.
        /// </summary>
        public DataTable GetMoldlineWiseProductionAnalysis(int pageNumber, int pageSize, int initialLoad, Guid dieID, Guid castingID
            , int operatorID, int metalID, string castingName, int batchID
            , Guid customerId, string furnace, string shift, string heatCode, string customerCode, Guid moldlineId, string metalType
            , DateTime productionDatefrom, DateTime productionDateto, int entityId, string plantIdString)
        {
            List<Parameter> _param = new List<Parameter>();
            _param.Add(new Parameter("@Parameter", (int)Parameters.MoldlineProductionReport));
            _param.Add(new Parameter("@PageNumber", pageNumber));
            _param.Add(new Parameter("@PageSize", pageSize));
            _param.Add(new Parameter("@InitialLoad", initialLoad));

            if (dieID != Guid.Empty)
                _param.Add(new Parameter("@DieID", dieID));
            if (castingID != Guid.Empty)
                _param.Add(new Parameter("@CastingID", castingID));
            // For the int filters, 0 means not given. For the string filters below, null or empty
            // means not given.
            if (operatorID != 0)
                _param.Add(new Parameter("@OperatorID", operatorID));
            if (metalID != 0)
                _param.Add(new Parameter("@MetalID", metalID));
            if (castingName != "" && castingName != string.Empty)
                _param.Add(new Parameter("@ItemName", castingName));
            if (batchID != 0)
                _param.Add(new Parameter("@BatchID", batchID));
            if (customerId != Guid.Empty)
                _param.Add(new Parameter("@CustomerId", customerId));
            if (furnace != string.Empty && furnace != null)
                _param.Add(new Parameter("@Furnace", furnace));
            if (shift != string.Empty && shift != null)
                _param.Add(new Parameter("@Shift", shift));
            if (heatCode != string.Empty && heatCode != null)
                _param.Add(new Parameter("@HeatCode", heatCode));
            if (customerCode != string.Empty && customerCode != null)
                _param.Add(new Parameter("@CustomerCode", customerCode));
            // The moldline filter is dropped at Guid.Empty in the same way as the die, casting and
            // customer ids.
            if (moldlineId != Guid.Empty)
                _param.Add(new Parameter("@MoldlineId", moldlineId));
            if (metalType != string.Empty && metalType != null)
                _param.Add(new Parameter("@MetalType", metalType));
            // The date range, entity and plant string are always sent after the optional filters.
            // Their place in the list has no effect on the procedure because every parameter is
            // named.
            _param.Add(new Parameter("@ProductionDatefrom", productionDatefrom));
            _param.Add(new Parameter("@ProductionDateto", productionDateto));
            _param.Add(new Parameter("@EntityId", entityId));
            _param.Add(new Parameter("@PlantIdString", plantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", _param);
        }
        public DataTable GetMoldlineWiseProductionReportDownload(Guid dieID, Guid castingID
            , int operatorID, int metalID, string castingName, int batchID
            , Guid customerId, string furnace, string shift, string heatCode, string customerCode, Guid moldlineId, string metalType
            , DateTime productionDatefrom, DateTime productionDateto, int entityId, string plantIdString)
        {
            List<Parameter> _param = new List<Parameter>();
            if (dieID != Guid.Empty)
                _param.Add(new Parameter("@DieID", dieID));
            if (castingID != Guid.Empty)
                _param.Add(new Parameter("@CastingID", castingID));
            if (operatorID != 0)
                _param.Add(new Parameter("@OperatorID", operatorID));
            if (metalID != 0)
                _param.Add(new Parameter("@MetalID", metalID));
            if (castingName != "" && castingName != string.Empty)
                _param.Add(new Parameter("@ItemName", castingName));
            if (batchID != 0)
                _param.Add(new Parameter("@BatchID", batchID));
            if (customerId != Guid.Empty)
                _param.Add(new Parameter("@CustomerId", customerId));
            if (furnace != string.Empty && furnace != null)
                _param.Add(new Parameter("@Furnace", furnace));
            if (shift != string.Empty && shift != null)
                _param.Add(new Parameter("@Shift", shift));
            if (heatCode != string.Empty && heatCode != null)
                _param.Add(new Parameter("@HeatCode", heatCode));
            if (customerCode != string.Empty && customerCode != null)
                _param.Add(new Parameter("@CustomerCode", customerCode));
            if (moldlineId != Guid.Empty)
                _param.Add(new Parameter("@MoldlineId", moldlineId));
            if (metalType != string.Empty && metalType != null)
                _param.Add(new Parameter("@MetalType", metalType));
            // As in the paged version, the dates, entity and plant string are always included.
            _param.Add(new Parameter("@ProductionDatefrom", productionDatefrom));
            _param.Add(new Parameter("@ProductionDateto", productionDateto));
            _param.Add(new Parameter("@EntityId", entityId));
            _param.Add(new Parameter("@PlantIdString", plantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MoldlineWiseProductionReportDownload", _param);
        }
        #endregion

        #region Fetch Casting Name & Casting Code By HeatCode
        public DataTable GetCastingNameCodeByHeatCode(Guid castingID, string castingName, string heatCode, int entityID)
        {
            List<Parameter> _param = new List<Parameter>();
            _param.Add(new Parameter("@Parameter", (int)Parameters.HeatCodeHistoryCastingCode));
            if (castingID != Guid.Empty)
                _param.Add(new Parameter("@CastingID", castingID));
            else if (castingName != null && castingName != "")
                _param.Add(new Parameter("@CastingName", castingName));
            // A null or empty heatCode leaves the procedure without a heat filter. The entity id
            // is still always sent.
            if (heatCode != null && heatCode != string.Empty)
                _param.Add(new Parameter("@HeatCode", heatCode));
            _param.Add(new Parameter("@EntityId", entityID));
            // HeatCodeHistory also serves GetHeatHistory. Here it runs in the
            // HeatCodeHistoryCastingCode mode and its result is read as a DataTable.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCodeHistory", _param);
        }
        #endregion GetCastingNameCodeByHeatCode
        #region Heat History
        /// <summary>
        /// This uses the same HeatCodeHistory procedure in the GetByHeatNo mode and reads the
        /// result as a DataSet, so the result can carry more than one table.
        /// </summary>
        public DataSet GetHeatHistory(Guid castingID, int batchID,string heatCode, bool isInwBatchWise)
        {
            List<Parameter> _param = new List<Parameter>();
            _param.Add(new Parameter("@Parameter", (int)Parameters.GetByHeatNo));
            if (heatCode != null && heatCode != string.Empty)
                _param.Add(new Parameter("@HeatCode", heatCode));
            if (castingID != Guid.Empty)
                _param.Add(new Parameter("@CastingID", castingID));
            // A batchID of 0 means no batch filter.
            if (batchID != 0)
                _param.Add(new Parameter("@BatchId", batchID));
            // isInwBatchWise is always sent, so false reaches the procedure as an explicit value.
            _param.Add(new Parameter("@IsInwBatchWise", isInwBatchWise));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "HeatCodeHistory", _param);
        }
        #endregion
    }
}
