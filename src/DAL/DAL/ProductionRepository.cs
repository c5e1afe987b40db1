/*
 * Turns filters and entry data for cutting-for-forging, pouring, heat chemistry and production
 * process transfers into parameter lists for stored procedures, and runs each list through
 * dbContext. Several procedures (ManageCuttingEntry, PourEntry, App_ManageHeatPropertyDetails,
 * App_ManageProduction) serve more than one method, and a numeric selector parameter sent first
 * tells the calls apart. Optional filters are left out of the list when they are empty, zero or
 * Guid.Empty, so the procedure never receives them. Reads come back as a DataTable, a DataSet or
 * mapped objects of type T, and writes return the int from dbContext. Apart from dbContext the
 * methods share no state, and they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Dapper;
using CommonUtilities;
using Unity;
using DAL.Models;
using System.Dynamic;

namespace DAL
{
    partial class ProductionRepository : BaseRepository
    {

        #region CuttingRegister

        /// <summary>
        /// Builds the filter set for the Cutting_For_Forging_Register procedure. Each optional
        /// filter is added only when it carries a value, while entity, paging and heat code are
        /// always sent.
        /// </summary>
        public DataTable FetchCuttingForForgingDetails(CuttingEntryRequestContext cuttingEntryRequestContext)
        {
            // A new list is built on every call, so filters never carry over from one query to the
            // next.
            List<Parameter> paremeters = new List<Parameter>();

            // An empty or null casting name leaves the filter out, so the name does not narrow the
            // results.
            if (!string.IsNullOrEmpty(cuttingEntryRequestContext.Casting_Name))
                paremeters.Add(new Parameter("@CastingName", cuttingEntryRequestContext.Casting_Name));
            // A null ID or Guid.Empty both mean no casting filter.
            if (cuttingEntryRequestContext.CastingID != null && cuttingEntryRequestContext.CastingID != Guid.Empty)
                paremeters.Add(new Parameter("@CastingId", cuttingEntryRequestContext.CastingID));

            // A metal ID of 0 is treated the same as null and sends no metal filter.
            if (cuttingEntryRequestContext.Metal_Id != null && cuttingEntryRequestContext.Metal_Id != 0)
                paremeters.Add(new Parameter("@MetalId", cuttingEntryRequestContext.Metal_Id));
            if (cuttingEntryRequestContext.PurchaseItemID != null && cuttingEntryRequestContext.PurchaseItemID != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemId", cuttingEntryRequestContext.PurchaseItemID));

            // Machine_Id from the request is sent under the name @CuttingToolId.
            if (cuttingEntryRequestContext.Machine_Id != null && cuttingEntryRequestContext.Machine_Id != Guid.Empty)
                paremeters.Add(new Parameter("@CuttingToolId", cuttingEntryRequestContext.Machine_Id));

            if (!string.IsNullOrEmpty(cuttingEntryRequestContext.Shift))
                paremeters.Add(new Parameter("@Shift", cuttingEntryRequestContext.Shift));

            // This filter has no null check. An operator of 0 means no operator filter.
            if (cuttingEntryRequestContext.OperatorID != 0)
                paremeters.Add(new Parameter("@OperatorId", cuttingEntryRequestContext.OperatorID));

            // If DateFrom and DateTo are nullable, a missing value formats as an empty string. The
            // range is then sent only when both ends are present, so a half-open range is never
            // passed.
            if (cuttingEntryRequestContext.DateFrom.ToString() != "" && cuttingEntryRequestContext.DateTo.ToString() != "")
            {
                paremeters.Add(new Parameter("@DateFrom", cuttingEntryRequestContext.DateFrom));
                paremeters.Add(new Parameter("@DateTo", cuttingEntryRequestContext.DateTo));
            }

            // EntityId is sent on every call, even when its value is the type's default.
            paremeters.Add(new Parameter("@EntityId", cuttingEntryRequestContext.EntityID));

            if (!string.IsNullOrWhiteSpace(cuttingEntryRequestContext.PlantIdString))
                paremeters.Add(new Parameter("@PlantIdString", cuttingEntryRequestContext.PlantIdString)); //PlantId

            // Paging values are passed through unchecked. Their meaning, for example whether page
            // numbers start at 1, is decided by the procedure.
            paremeters.Add(new Parameter("@PageNumber", cuttingEntryRequestContext.PageNumber)); //PageNumber
            paremeters.Add(new Parameter("@PageSize", cuttingEntryRequestContext.PageSize)); //PageSize

            // HeatCode is added even when it is null or empty, unlike the other string filters
            // above.
            paremeters.Add(new Parameter("@HeatCode", cuttingEntryRequestContext.HeatCode));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Cutting_For_Forging_Register", paremeters);
        }

        /// <summary>
        /// Runs ManageCuttingEntry with selector 6 for the given batch and returns the int read
        /// back through the ReturnValue parameter. GetCuttingForForgingDetailsByBatchId calls the
        /// same procedure with selector 7.
        /// </summary>
        public int DeleteFetchCuttingForForging(long batchId, int deletedBy, bool isHeatwise, bool consumptionMethod, bool isInwardBatchWise)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // The selector 6 is what sets this call apart from the selector-7 read of the same
            // procedure.
            paremeters.Add(new Parameter("@Parameter", 6));
            paremeters.Add(new Parameter("@BatchId", batchId));
            paremeters.Add(new Parameter("@DeletedBy", deletedBy));
            paremeters.Add(new Parameter("@isHeatwise", isHeatwise));
            paremeters.Add(new Parameter("@ConsumptionMethod", consumptionMethod));
            paremeters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));

            // A parameter with ReturnValue direction collects the procedure's RETURN status, and
            // GetResultFromReturnParameter hands that status back as this method's result.
            Parameter returnvalue = new Parameter();
            returnvalue.ParameterName = "@ReturnValue";
            returnvalue.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnvalue);

            return dbContext.GetResultFromReturnParameter("ManageCuttingEntry", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads a cutting entry through ManageCuttingEntry with selector 7, the read branch paired
        /// with the selector-6 call in DeleteFetchCuttingForForging.
        /// </summary>
        public DataTable GetCuttingForForgingDetailsByBatchId(long batchId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 7));
            // A batchId of 0 leaves out @BatchId entirely, so the procedure runs with no batch
            // restriction.
            if (batchId != 0)
                paremeters.Add(new Parameter("@BatchId", batchId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageCuttingEntry", paremeters);
        }

        /// <summary>
        /// Looks up heat numbers through HeatProperties with selector 3, using a single day as the
        /// date window.
        /// </summary>
        public DataTable GetHeatNumbers(string productionDate, long entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // These names have no '@' prefix, unlike most others in this file. They are passed
            // exactly as written.
            paremeters.Add(new Parameter("Parameter", 3));
            // Both ProductionDate and EndDate come from the same string, so the window starts and
            // ends on that one date. Convert.ToDateTime throws a FormatException if the text
            // cannot be parsed.
            paremeters.Add(new Parameter("ProductionDate", Convert.ToDateTime(productionDate)));
            paremeters.Add(new Parameter("EndDate", Convert.ToDateTime(productionDate)));
            paremeters.Add(new Parameter("@EntityId", entityId));
            // The plant string is always sent here, even when it is empty.
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatProperties", paremeters);
        }

        /// <summary>
        /// Returns a DataSet, not a DataTable, so every result set from
        /// InHouseProcess_stockTransfer (selector 50) reaches the caller.
        /// </summary>
        public DataSet GetHeatNumbersForProcessPerform(long entityId, string plantId, Guid ProcessID, bool InspAgainstFinalRej)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("Parameter", 50));
            paremeters.Add(new Parameter("@EntityId", entityId));

            paremeters.Add(new Parameter("@PlantIdString", plantId)); //PlantId

            // Guid.Empty means no process filter, so @ProcessID is left out.
            if (ProcessID != Guid.Empty)
                paremeters.Add(new Parameter("@ProcessID", ProcessID));

            // The final-rejection flag is sent on every call, whether true or false.
            paremeters.Add(new Parameter("@InspAgainstFinalRej", InspAgainstFinalRej));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", paremeters);
        }
        #endregion

        #region Production



        /// <summary>
        /// Reads metals from ProductionReport with selector 4, filtered only by entity.
        /// </summary>
        public DataTable GetProductionWiseMetal(long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 4));
            paremeters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", paremeters);
        }


        /// <summary>
        /// Runs PourEntry with selector 21 for an entity and plant string. PourEntry also backs the
        /// methods below with selectors 22, 2, 41 and 36.
        /// </summary>
        public DataTable FetchProductionBatchNo(long entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 21));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        public DataTable GetBatchWisePorductionDetail(long batchId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 22));
            paremeters.Add(new Parameter("@batchid", batchId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// Reads mold cavity rows from PourEntry. Each optional key is sent only when it is set.
        /// </summary>
        public DataTable FetchMoldCavity(int incldPlan, long batchId, Guid moldTypeId, long metalId, Guid castingId, int PlantId = 0, int IsEdit = 0)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Only incldPlan == 1 picks selector 41. Any other value, such as 0 or 2, falls back
            // to selector 2.
            if (incldPlan == 1)
            {
                paremeters.Add(new Parameter("@Parameter", 41));
            }
            else
                paremeters.Add(new Parameter("@Parameter", 2));

            // Only a positive batchId is sent, so 0 and negative values both mean no batch filter.
            if (batchId > 0)
                paremeters.Add(new Parameter("@batchId", batchId));

            if (moldTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@MoldTypeId", moldTypeId));
            }

            if (metalId != 0)
            {
                paremeters.Add(new Parameter("@MetalID", metalId));
            }

            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingID", castingId));

            // IsEdit is sent only when it equals exactly 1. Any other value leaves it out.
            if (IsEdit == 1)
                paremeters.Add(new Parameter("@IsEdit", IsEdit));

            // The default PlantId of 0 leaves the plant filter out.
            if (PlantId != 0)
                paremeters.Add(new Parameter("@PlantId", PlantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// Reads cores for castings and patterns from PourEntry with selector 36. The two ID
        /// strings are trimmed before they are sent.
        /// </summary>
        public DataTable FetchCoreByCastingIdByPouring(string castingIdString, string patternIdString, long batchId, int PlantId = 0)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 36));

            // A null or empty string is skipped, which also keeps Substring from running on an
            // empty value.
            if (castingIdString != null && castingIdString.ToString() != "")
            {
                // This drops the first character and keeps the rest. For example, ",A,B" becomes
                // "A,B", and a single-character string becomes empty but is still sent.
                string result = castingIdString.Substring(1, castingIdString.Length - 1);

                paremeters.Add(new Parameter("@CastingIdString", result));
            }

            if (patternIdString != null && patternIdString.ToString() != "")
            {
                // The pattern string is trimmed the same way. For example, ",P1" becomes "P1".
                string result = patternIdString.Substring(1, patternIdString.Length - 1);

                paremeters.Add(new Parameter("@PatternIdString", result));
            }

            // BatchId is always sent, including 0, unlike in FetchMoldCavity where 0 is left out.
            paremeters.Add(new Parameter("@BatchId", batchId));

            if (PlantId != 0)
                paremeters.Add(new Parameter("@PlantId", PlantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }


        /// <summary>
        /// Reads shifts from the Production procedure with selector 62, filtered only by entity.
        /// </summary>
        public DataTable GetShiftList(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 62));
            paremeters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", paremeters);
        }
        #endregion

        #region HeatDetails

        /// <summary>
        /// Reads a heat's general details from App_ManageHeatPropertyDetails with selector 1, for a
        /// batch and tab.
        /// </summary>
        public DataTable GetHeatGeneralDetails(int batchId, int tabName)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // The names here use a P_ prefix with no '@'. They must match the procedure's
            // parameter names as the data layer passes them.
            paremeters.Add(new Parameter("P_Parameter", 1));
            paremeters.Add(new Parameter("P_BatchId", batchId));
            paremeters.Add(new Parameter("P_TabName", tabName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageHeatPropertyDetails", paremeters);
        }

        /// <summary>
        /// Async form of GetHeatGeneralDetails with the same three parameters. GetAsync&lt;T&gt;
        /// maps the result into one object of type T.
        /// </summary>
        public async Task<T> GetHeatGeneralDetailsAsync<T>(int batchId, int tabName) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("P_Parameter", 1));
            paremeters.Add(new Parameter("P_BatchId", batchId));
            paremeters.Add(new Parameter("P_TabName", tabName));
            return await dbContext.GetAsync<T>("App_ManageHeatPropertyDetails", paremeters, CommandType.StoredProcedure);
        }

        public DataTable GetHeatElementDetails(int batchId, int tabName, int tcitm)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("P_Parameter", 2));
            paremeters.Add(new Parameter("P_BatchId", batchId));
            paremeters.Add(new Parameter("P_TabName", tabName));
            paremeters.Add(new Parameter("@TCITM", tcitm));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageHeatPropertyDetails", paremeters);
        }

        /// <summary>
        /// Async form of GetHeatElementDetails. GetAllAsync&lt;T&gt; returns a sequence of T rather
        /// than a table.
        /// </summary>
        public async Task<IEnumerable<T>> GetHeatElementDetailsAsync<T>(int batchId, int tabName, int tcitm) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("P_Parameter", 2));
            paremeters.Add(new Parameter("P_BatchId", batchId));
            paremeters.Add(new Parameter("P_TabName", tabName));
            paremeters.Add(new Parameter("@TCITM", tcitm));
            // ConfigureAwait(false) lets the code after the await resume without going back to the
            // caller's synchronization context.
            return await dbContext.GetAllAsync<T>("App_ManageHeatPropertyDetails", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }



        /// <summary>
        /// Saves a heat's general details through App_ManageHeatPropertyDetails with selector 5 and
        /// returns the int from dbContext.Update. UpdateHeatElementsDetails also uses selector 5
        /// but sends an XML mapping instead of these fields.
        /// </summary>
        public int UpdateHeatGeneralDetails(HeatGeneralDetails heatgeneraldetails)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 5));
            paremeters.Add(new Parameter("@P_TabName", heatgeneraldetails.TabName));
            paremeters.Add(new Parameter("@P_BatchId", heatgeneraldetails.BatchID));
            paremeters.Add(new Parameter("@p_LogsheetNo", heatgeneraldetails.LogsheetNo));
            // StartTime and EndTime are converted with Convert.ToDateTime. If they are strings
            // that do not parse, this throws before anything is sent to the database.
            paremeters.Add(new Parameter("@p_StartTime", Convert.ToDateTime(heatgeneraldetails.StartTime)));
            paremeters.Add(new Parameter("@p_EndTime", Convert.ToDateTime(heatgeneraldetails.EndTime)));
            paremeters.Add(new Parameter("@p_TimeDuration", heatgeneraldetails.TimeDuration));
            paremeters.Add(new Parameter("@p_MeltingTemp", heatgeneraldetails.MeltingTemp));
            paremeters.Add(new Parameter("@p_FirstBoxPouringTemp", heatgeneraldetails.FirstBoxPouringTemp));
            paremeters.Add(new Parameter("@p_LastBoxPouringTemp", heatgeneraldetails.LastBoxPouringTemp));
            // The model's Electricalreadingfrom, Electricalreadingto and Electricalreadingused
            // values are sent as the meter start, end and difference. The difference is passed as
            // supplied and is not worked out here.
            paremeters.Add(new Parameter("@p_MeterReadingStart", heatgeneraldetails.Electricalreadingfrom));
            paremeters.Add(new Parameter("@p_MeterReadingEnd", heatgeneraldetails.Electricalreadingto));
            paremeters.Add(new Parameter("@p_MeterReadingDiff", heatgeneraldetails.Electricalreadingused));
            paremeters.Add(new Parameter("@p_MeterMultiplicationFactor", heatgeneraldetails.MeterMultiplicationFactor));
            paremeters.Add(new Parameter("@p_ElectricMeterReadingUnitConsumed", heatgeneraldetails.ElectricMeterReadingUnitConsumed));
            paremeters.Add(new Parameter("@p_Reason", heatgeneraldetails.HeatTimeReason));
            paremeters.Add(new Parameter("@p_Remarks", heatgeneraldetails.Remarks));
            return dbContext.Update("App_ManageHeatPropertyDetails", paremeters, CommandType.StoredProcedure, "");
        }

        public int UpdateHeatElementsDetails(int tabName, int batchId, string xmlGradeHeatProperty)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("P_Parameter", 5));
            paremeters.Add(new Parameter("P_TabName", tabName));
            paremeters.Add(new Parameter("P_BatchId", batchId));
            paremeters.Add(new Parameter("@GradeHeatPropertyChemMappingTable", xmlGradeHeatProperty));
            return dbContext.Update("App_ManageHeatPropertyDetails", paremeters, CommandType.StoredProcedure, "");
        }
        #endregion

        #region ProductionEntry

        /// <summary>
        /// Reads from App_ManageProduction with selector 8, keyed only by menu ID.
        /// </summary>
        public DataTable GetProcessIdFormMenuId(long menuId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 8));
            paremeters.Add(new Parameter("@P_MenuId", menuId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageProduction", paremeters);
        }

        /// <summary>
        /// Async form of GetProcessIdFormMenuId. GetAsync&lt;T&gt; maps the result into one object
        /// of type T.
        /// </summary>
        public async Task<T> GetProcessIdFormMenuIdAsync<T>(long menuId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 8));
            paremeters.Add(new Parameter("@P_MenuId", menuId));

            return await dbContext.GetAsync<T>("App_ManageProduction", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Reads entries for one production batch with selector 7. Flags such as pst, qc and
        /// isDisplayAllprocess are passed as ints here.
        /// </summary>
        public DataTable GetHeatWiseEntry(long batchId, int printOrderNo, long userId, long menuId, Guid processId, int pst, int qc, int isDisplayAllprocess, long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 7));
            paremeters.Add(new Parameter("@P_ProdBatchID", batchId));
            // Guid.Empty leaves out @P_ProcessID, so the query is not limited to one process.
            if (processId != Guid.Empty)
                paremeters.Add(new Parameter("@P_ProcessID", processId));
            paremeters.Add(new Parameter("@P_PrintOrderNo", printOrderNo));
            paremeters.Add(new Parameter("@P_UserID", userId));
            paremeters.Add(new Parameter("@P_MenuId", menuId));
            paremeters.Add(new Parameter("@PST", pst));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@DisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageProduction", paremeters);
        }

        /// <summary>
        /// Async form of GetHeatWiseEntry. It takes the flags as bools and adds plant, casting ID
        /// and casting name filters.
        /// </summary>
        public async Task<IEnumerable<T>> GetHeatWiseEntryAsync<T>(long batchId, bool printOrderNo, long userId, long menuId, Guid processId, bool pst, bool qc, bool isDisplayAllprocess, long entityId,
            int plantId, Guid castingId, string castingName) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 7));
            paremeters.Add(new Parameter("@P_ProdBatchID", batchId));
            if (processId != Guid.Empty)
                paremeters.Add(new Parameter("@P_ProcessID", processId));
            paremeters.Add(new Parameter("@P_PrintOrderNo", printOrderNo));
            paremeters.Add(new Parameter("@P_UserID", userId));
            paremeters.Add(new Parameter("@P_MenuId", menuId));
            paremeters.Add(new Parameter("@PST", pst));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@DisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@EntityID", entityId));
            // PlantId is always sent, including 0, unlike the PourEntry methods that leave out a
            // plant of 0.
            paremeters.Add(new Parameter("@PlantId", plantId));
            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@castingID", castingId));

            // A null or empty casting name leaves @CastingName out.
            if (castingName != null && castingName != string.Empty)
            {
                paremeters.Add(new Parameter("@CastingName", castingName));
            }

            return await dbContext.GetAllAsync<T>("App_ManageProduction", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads from App_ManageProduction with selector 5. FetchProcessFromProcess sends the same
        /// parameters with selector 4.
        /// </summary>
        public DataTable FetchProcessToProcess(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@p_parameter", 5));
            paremeters.Add(new Parameter("@P_UserId ", userId));
            // castingId is sent even when it is Guid.Empty, so there is no skip-on-empty rule
            // here.
            paremeters.Add(new Parameter("@P_CastingId ", castingId));
            paremeters.Add(new Parameter("@P_MetalId", metalId));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@DisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageProduction", paremeters);
        }

        /// <summary>
        /// Async form of FetchProcessToProcess with the same selector 5 and parameters. It returns
        /// the rows as a sequence of T.
        /// </summary>
        public async Task<IEnumerable<T>> FetchProcessToProcessAsync<T>(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@p_parameter", 5));
            paremeters.Add(new Parameter("@P_UserId ", userId));
            paremeters.Add(new Parameter("@P_CastingId ", castingId));
            paremeters.Add(new Parameter("@P_MetalId", metalId));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@DisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetAllAsync<T>("App_ManageProduction", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads with selector 4 from App_ManageProduction. Apart from the selector, it sends the
        /// same parameters as FetchProcessToProcess.
        /// </summary>
        public DataTable FetchProcessFromProcess(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@p_parameter", 4));
            paremeters.Add(new Parameter("@P_UserId ", userId));
            paremeters.Add(new Parameter("@P_CastingId ", castingId));
            paremeters.Add(new Parameter("@P_MetalId ", metalId));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@DisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@EntityID", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageProduction", paremeters);
        }

        /// <summary>
        /// Async form of FetchProcessFromProcess with selector 4. It returns the rows as a sequence
        /// of T.
        /// </summary>
        public async Task<IEnumerable<T>> FetchProcessFromProcessAsync<T>(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@p_parameter", 4));
            paremeters.Add(new Parameter("@P_UserId ", userId));
            paremeters.Add(new Parameter("@P_CastingId ", castingId));
            paremeters.Add(new Parameter("@P_MetalId ", metalId));
            paremeters.Add(new Parameter("@QC", qc));
            paremeters.Add(new Parameter("@DisplayAllprocess", isDisplayAllprocess));
            paremeters.Add(new Parameter("@EntityID", entityId));

            return await dbContext.GetAllAsync<T>("App_ManageProduction", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Saves a machine shop entry with selector 2 on App_ManageProduction and returns the int
        /// from the ReturnValue parameter. The four XML strings carry child rows for batches, break
        /// times, tool mappings and maintenance.
        /// </summary>
        public int InsertMachineShopEntry(GetMachineShopEntry getmachineshopentry,
            string xmlBatch,
            string xmlBreakTime,
            string xmlToolMapping,
            string xmlMaintenance)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 2));
            paremeters.Add(new Parameter("@PartId", getmachineshopentry.PartId));
            paremeters.Add(new Parameter("@ProcessID", getmachineshopentry.Process_ID));
            paremeters.Add(new Parameter("@ProcessFrom", getmachineshopentry.ProcessFrom));
            paremeters.Add(new Parameter("@MetalID", getmachineshopentry.Metal_ID));
            paremeters.Add(new Parameter("@Transferqty", getmachineshopentry.Transfer_Qty));
            // Every date and time field goes through Convert.ToDateTime. If any of them is text
            // that cannot be parsed, the method throws before the procedure runs.
            paremeters.Add(new Parameter("@ProcessTransfer_Date", Convert.ToDateTime(getmachineshopentry.ProcessTransfer_Date)));
            paremeters.Add(new Parameter("@ProcessTransfer_EndDate", Convert.ToDateTime(getmachineshopentry.ProcessTransfer_EndDate)));
            paremeters.Add(new Parameter("@StartTime", Convert.ToDateTime(getmachineshopentry.StartTime)));
            paremeters.Add(new Parameter("@EndTime", Convert.ToDateTime(getmachineshopentry.EndTime)));
            paremeters.Add(new Parameter("@Weight", getmachineshopentry.Weight));
            paremeters.Add(new Parameter("@ContractorID", getmachineshopentry.ContractorID));
            paremeters.Add(new Parameter("@UserID", getmachineshopentry.UserID));
            paremeters.Add(new Parameter("@EntityID", getmachineshopentry.EntityID));
            // Createdon is set from the application server's local clock at call time, not taken
            // from the entry.
            paremeters.Add(new Parameter("@Createdon", DateTime.Now));
            paremeters.Add(new Parameter("@QC", getmachineshopentry.QC));
            paremeters.Add(new Parameter("@PST", getmachineshopentry.PST));
            paremeters.Add(new Parameter("@CCE", getmachineshopentry.CCE));
            // Guid.Empty leaves out @MachineId.
            if (getmachineshopentry.MachineId != Guid.Empty)
                paremeters.Add(new Parameter("@MachineId", getmachineshopentry.MachineId));
            // Setup times are sent only when a setup is required, so their values are never
            // converted or used when IsSetupNotRequired is true.
            if (!getmachineshopentry.IsSetupNotRequired)
            {
                paremeters.Add(new Parameter("@SetupStartTime", Convert.ToDateTime(getmachineshopentry.SetupStartTime)));
                paremeters.Add(new Parameter("@SetupEndTime", Convert.ToDateTime(getmachineshopentry.SetupEndTime)));
            }
            paremeters.Add(new Parameter("@ConvertToPartId", getmachineshopentry.ConvertToPartId));
            // The flag itself is sent either way, so the procedure knows whether to expect setup
            // times.
            paremeters.Add(new Parameter("@IsSetupNotRequired", getmachineshopentry.IsSetupNotRequired));
            // Each XML block is sent only when the IsNullOrEmpty extension used here reports it as
            // non-empty. Otherwise its parameter is left out.
            if (!xmlBatch.IsNullOrEmpty())
                paremeters.Add(new Parameter("@BatchXMl", xmlBatch));
            if (!xmlBreakTime.IsNullOrEmpty())
                paremeters.Add(new Parameter("@XMLBreakTime", xmlBreakTime));
            if (!xmlToolMapping.IsNullOrEmpty())
                paremeters.Add(new Parameter("@XMLToolMapping", xmlToolMapping));
            if (!xmlMaintenance.IsNullOrEmpty())
                paremeters.Add(new Parameter("@XMLMaintenance", xmlMaintenance));
            // The ReturnValue-direction parameter picks up the procedure's RETURN status, and that
            // status becomes this method's result.
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageProduction", paremeters, CommandType.StoredProcedure);
        }
        #endregion

    }
}
