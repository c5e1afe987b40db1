/*
 * Wraps the production stored procedures for bill-of-materials and sand mixing entries, stock
 * lookups, core and mold inventory, pour and mold completion, production reports, and cutting for
 * forging. Each method builds a fresh list of Parameter objects and passes it to dbContext. Most
 * procedures serve several operations, so most methods first add an "@Parameter" operation code
 * and then the arguments that operation reads. Write methods add a ReturnValue-direction parameter
 * and return the procedure's integer status through GetResultFromReturnParameter. Lookups and
 * reports return a DataTable or DataSet from GetTabularResult. Tables of rows travel as XML text
 * from DataTable.WriteXml, and optional filters are sent only when they carry a value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CommonUtilities;
using DAL.Models;
using Dapper;

namespace DAL
{
    internal partial class ProductionRepository : BaseRepository
    {
        #region BOM Entry & Sand Mixing Entry

        /// <summary>
        /// This method calls BOM to save bom and sand entry.
        /// @OrderWisePouring - separate Production report for each order and date
        /// </summary>
        public int UpdateSandProduction(int isSandProduction, long sandProductionId, int modifiedBy, int entityId, int plantId, DateTime productionDate, int operatorId,
            int shiftId, DateTime startTime, DateTime endTime, Guid purchaseItemId, Guid boqId, Decimal qty, bool consumptionMethod,
            bool isInwardBatchWise, DataTable chargeEntryTable, string batchNo, string sandPlant, bool isBOMAutoIssue, bool isSandAutoIssue, DataTable heatCodeDetails, bool isHeatwise, bool singlePieceCastingTraceability, DataTable castingTable, string modifieddatetime, DateTime endDate,
                                            bool orderWisePouring)
        {
            // The BOM procedure handles BOM entry, sand mixing, stock lookups and sand plant
            // lookups, so the InsertBomEntry code in @Parameter selects the save path. Every other
            // argument is sent unconditionally except the three XML tables further down.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMOperations.InsertBomEntry));
            parameters.Add(new Parameter("@SandProductionId", sandProductionId));
            parameters.Add(new Parameter("@ProductionDate", productionDate));
            parameters.Add(new Parameter("@OperatorId", operatorId));
            parameters.Add(new Parameter("@ShiftId", shiftId));
            parameters.Add(new Parameter("@StartTime", startTime));
            parameters.Add(new Parameter("@EndTime", endTime));
            parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            parameters.Add(new Parameter("@BOQId", boqId));
            // qty stays a decimal all the way to @Qty, so fractional quantities reach the
            // procedure without rounding here.
            parameters.Add(new Parameter("@Qty", qty));            
            parameters.Add(new Parameter("@ModifiedBy", modifiedBy));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantId", plantId)); //for bom entry plant entry should be 0 & for sand mixing entry it is current plant id
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction)); //0 = bom entry, 1 = sand mixing entry
            parameters.Add(new Parameter("@sandBatchNo", batchNo));
            parameters.Add(new Parameter("@SandPlant", sandPlant));
            // The modified timestamp is passed as the caller's string, not as a DateTime, so its
            // text format is whatever the caller produced.
            parameters.Add(new Parameter("@ModifiedDateTime", modifieddatetime));

            // Both auto-issue flags are sent on every save whatever isSandProduction says, so the
            // procedure receives them side by side for either kind of entry.
            parameters.Add(new Parameter("@IsSandAutoIssue", isSandAutoIssue));
            parameters.Add(new Parameter("@IsBOMAutoIssue", isBOMAutoIssue));
                       

            // The charge table is serialized only when it exists and has at least one row. For a
            // null or empty table, @ChargeTable is left out of the call entirely instead of being
            // sent as an empty XML document.
            if (chargeEntryTable != null && chargeEntryTable.Rows.Count > 0)
            {
                string elementTable = "";
                using (StringWriter sw = new StringWriter())
                {
                    // WriteXml cannot serialize a DataTable without a name, and the name also
                    // becomes the element wrapping each row, so every row is written as a
                    // ChargingTable element. Assigning TableName renames the caller's own
                    // DataTable, and it keeps this name after the call.
                    chargeEntryTable.TableName = "ChargingTable";
                    chargeEntryTable.WriteXml(sw);
                    elementTable = sw.ToString();
                }
                parameters.Add(new Parameter("@ChargeTable", elementTable));
            }

            // The consumption method and batch-wise inward flags are always sent, unlike the
            // tables around them.
            parameters.Add(new Parameter("@ConsumptionMethod", consumptionMethod));
            parameters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));

            // Same pattern as the charge table: heat code rows are sent only when present, with
            // each row written under the element name HeatCodeDetails.
            if (heatCodeDetails != null && heatCodeDetails.Rows.Count > 0)
            {
                string heatCodeTable = "";
                using (StringWriter sw = new StringWriter())
                {
                    heatCodeDetails.TableName = "HeatCodeDetails";
                    heatCodeDetails.WriteXml(sw);
                    heatCodeTable = sw.ToString();
                }
                parameters.Add(new Parameter("@HeatCodeDetails", heatCodeTable));
            }

            // Casting rows follow the same rule and are written under CastingInformationTable.
            // Without rows, @CastingTable is not sent at all.
            if (castingTable != null && castingTable.Rows.Count > 0)
            {
                string elementCasting = "";
                using (StringWriter sw = new StringWriter())
                {
                    castingTable.TableName = "CastingInformationTable";
                    castingTable.WriteXml(sw);
                    elementCasting = sw.ToString();
                }
                parameters.Add(new Parameter("@CastingTable", elementCasting));
            }

            parameters.Add(new Parameter("@IsHeatwise", isHeatwise));
            // The parameter name is kept exactly as spelled because SQL Server binds stored
            // procedure parameters by name. A name the procedure does not declare makes the call
            // fail.
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", singlePieceCastingTraceability));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@OrderWisePouring", orderWisePouring));
            // The ReturnValue parameter gives GetResultFromReturnParameter a place to read the
            // procedure's RETURN status. That integer becomes this method's result.
            Parameter returnValueParameter = new Parameter();
            returnValueParameter.ParameterName = "@ReturnValue";
            returnValueParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnValueParameter);

            return dbContext.GetResultFromReturnParameter("BOM", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method calls BOM to delete the bom entry or sand mixing entry
        /// @OrderWisePouring - separate Production report for each order and date
        /// </summary>
        public int DeleteSandProduction(int isSandProduction, long sandProductionId, int deletedBy, int entityId, int plantId, bool consumptionMethod, 
            bool isInwardBatchWise, string batchNo, decimal qty, string purchaseItemId, bool isBOMAutoIssue, bool isSandAutoIssue, bool isHeatwise, bool singlePeiceCastingTraceability,bool orderWisePouring)
        {
            // Runs the DeleteBomEntry operation of the same BOM procedure. sandProductionId
            // identifies the entry, and the batch, quantity, item and configuration flags are sent
            // alongside it.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMOperations.DeleteBomEntry));
            parameters.Add(new Parameter("@SandProductionId", sandProductionId));
            parameters.Add(new Parameter("@DeletedBy", deletedBy));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantId", plantId));
            // The batch goes to @BatchNo here, whereas the save method sends it as @sandBatchNo,
            // so the two calls use different parameter names for the batch.
            parameters.Add(new Parameter("@BatchNo", batchNo));
            parameters.Add(new Parameter("@Qty", qty));                      
            parameters.Add(new Parameter("@ConsumptionMethod", consumptionMethod));
            parameters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));
            // purchaseItemId arrives as a string here, unlike the Guid taken by the save method,
            // and is passed through unchanged.
            parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));

            parameters.Add(new Parameter("@IsSandAutoIssue", isSandAutoIssue));
            parameters.Add(new Parameter("@IsBOMAutoIssue", isBOMAutoIssue));

            parameters.Add(new Parameter("@IsHeatwise", isHeatwise));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", singlePeiceCastingTraceability));
            parameters.Add(new Parameter("@OrderWisePouring", orderWisePouring));
            Parameter returnValueParameter = new Parameter();
            returnValueParameter.ParameterName = "@ReturnValue";
            returnValueParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnValueParameter);

            // The result is the procedure's RETURN status, read through the ReturnValue parameter
            // added just above.
            return dbContext.GetResultFromReturnParameter("BOM", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method calls BOM to get the BOM details.
        /// </summary>
        /// <param name="boqId"></param>
        /// <param name="purchaseItemId"></param>
        /// <returns></returns>
        public DataTable GetBOMQty(Guid boqId, Guid purchaseItemId)
        {
            // Both Guids are always sent, even when they equal Guid.Empty, unlike the optional
            // filters in the report methods below.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMOperations.GetBOMQty));
            parameters.Add(new Parameter("@BOQId", boqId));
            parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            // GetTabularResult takes the command type first and the procedure name second, the
            // reverse of GetResultFromReturnParameter's argument order.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        /// <summary>
        /// This method calls BOM to get the on floor stock qty
        /// </summary>
        /// <param name="plantId"></param>
        /// <param name="entityId"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="isSandProduction"></param>
        /// <param name="isBOMAutoIssue"></param>
        /// <param name="isSandAutoIssue"></param>
        /// <param name="rawBatchNo"></param>
        /// <param name="isInwardBatchWise"></param>
        /// <returns></returns>
        public DataTable GetOnFloorStock(long plantId, int entityId, Guid purchaseItemId, int isSandProduction,
            bool isBOMAutoIssue, bool isSandAutoIssue, string rawBatchNo, bool isInwardBatchWise)
        {
            // All eight arguments are always sent under the GetOnFloorStockQty operation. plantId
            // is a long here, while the save method takes an int.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMOperations.GetOnFloorStockQty));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));
            parameters.Add(new Parameter("@IsBOMAutoIssue", isBOMAutoIssue));
            parameters.Add(new Parameter("@IsSandAutoIssue", isSandAutoIssue));
            parameters.Add(new Parameter("@BatchNo", rawBatchNo));
            parameters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        /// <summary>
        /// This method calls BOM to get the inventory stock qty
        /// </summary>
        /// <param name="plantId"></param>
        /// <param name="stockQty"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="isSandProduction"></param>
        /// <param name="isBOMAutoIssue"></param>
        /// <param name="isSandAutoIssue"></param>
        /// <param name="rawBatchNo"></param>
        /// <param name="isInwardBatchWise"></param>
        /// <returns></returns>
        public DataTable GetInventoryStock(long plantId, decimal stockQty, Guid purchaseItemId,  int isSandProduction,
            bool isBOMAutoIssue, bool isSandAutoIssue, string rawBatchNo, bool isInwardBatchWise)
        {
            // Has the same shape as the on-floor stock lookup, but runs the GetInventoryStockQty
            // operation and adds stockQty as @stockqty instead of the entity id.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMOperations.GetInventoryStockQty));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@stockqty", stockQty));
            parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));
            parameters.Add(new Parameter("@IsBOMAutoIssue", isBOMAutoIssue));
            parameters.Add(new Parameter("@IsSandAutoIssue", isSandAutoIssue));
            parameters.Add(new Parameter("@BatchNo", rawBatchNo));
            parameters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        /// <summary>
        /// This method calls Material_Production_Register to get the BOM Register.
        /// </summary>
        /// <param name="isSandProduction"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="operatorId"></param>
        /// <param name="shiftId"></param>
        /// <param name="plantId"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="boqId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetBOMProductionDownload(int isSandProduction, DateTime dateFrom, DateTime dateTo, int operatorId, int shiftId, string plantId, Guid purchaseItemId, Guid boqId, int entityId, bool isAssembly)
        {
            // The register comes from Material_Production_Register rather than BOM, and its
            // operation code comes from the BOMReport enum. plantId is a string, sent as text in
            // @PlantIdString rather than as a number.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMReport.GetReportBOM));
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));

            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                parameters.Add(new Parameter("@DateFrom", dateFrom));
                parameters.Add(new Parameter("@DateTo", dateTo));
            }

            parameters.Add(new Parameter("@PlantIdString", plantId));

            // Guid.Empty means "no filter", so the item and BOQ parameters are left out of the
            // call rather than sent as empty Guids.
            if (purchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            if (boqId != Guid.Empty) parameters.Add(new Parameter("@BOQId", boqId));
            
                        // @IsAssembly and @EntityID are sent on every call, whatever filters are
                        // chosen.
                        parameters.Add(new Parameter("@IsAssembly", isAssembly));

            parameters.Add(new Parameter("@EntityID", entityId));
            // A zero operator or shift id is likewise treated as unset and omitted. For example,
            // operatorId 0 with shiftId 2 sends only @ShiftId.
            if (operatorId != 0) parameters.Add(new Parameter("@OperatorId", operatorId));
            if (shiftId != 0) parameters.Add(new Parameter("@ShiftId", shiftId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Production_Register", parameters);
        }

        #endregion BOM Entry & Sand Mixing Entry

        /// <summary>
        /// This method Calls CoreInventory Store procedure to get Core detail data
        /// </summary>
        /// <param name="patternId"></param>
        /// <param name="castingId"></param>
        /// <param name="castingName"></param>
        /// <param name="includeZero"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable FetchCoreInventoryData(Guid patternId, Guid castingId, string castingName, bool includeZero, int entityId, int usedForProduction)
        {
            // Runs the SearchData operation of CoreInventory. Pattern id, casting id and casting
            // name are sent only when set; String.IsNullOrEmpty skips both a null and an empty
            // name.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)CoreSearch.SearchData));
            if (patternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", patternId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingId));
            if (!String.IsNullOrEmpty(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@IncludeZero", includeZero));
            parameters.Add(new Parameter("@EntityID", entityId));
            // includeZero, the entity and usedForProduction are always sent. usedForProduction is
            // an int, not a bool.
            parameters.Add(new Parameter("@UsedForProduction", usedForProduction));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CoreInventory", parameters);
        }

        public DataTable FetchCoreInventoryByPlantId(Guid coreId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)CoreSearch.SearchDetailDataByPlantId));
            if (coreId != Guid.Empty) parameters.Add(new Parameter("@CoreId", coreId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CoreInventory", parameters);
        }

        /// <summary>
        ///  This method Calls SP_MoldingInventory Store procedure to get Molding detail data
        /// </summary>
        /// <param name="patternId"></param>
        /// <param name="castingId"></param>
        /// <param name="castingName"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <param name="processEntryStartFromMolding"> to show molding inventory if process not entry from molding ,We are showing moulds in which Process entry is started from pour using  flag</param>
        /// <returns></returns>
        public DataTable FetchMoldingInventoryData(Guid patternId, Guid castingId, string castingName, int entityId,
            string plantId, bool processEntryStartFromMolding)
        {
            // Uses the same optional pattern, casting id and casting name filters as the core
            // search. Entity, plant text and processEntryStartFromMolding are always sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)MoldingInventory.SearchDetailData));
            if (patternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", patternId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingId));
            if (!String.IsNullOrEmpty(castingName)) parameters.Add(new Parameter("@CastingName", castingName));

            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", processEntryStartFromMolding));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MoldingInventory", parameters);
        }

        /// <summary>
        /// This method Calls SP_MoldingInventory Store procedure to get Mold inventory Details by Plant
        /// </summary>
        /// <param name="patternId"></param>
        /// <param name="sandTypeId"></param>
        /// <param name="moldingTypeId"></param>
        /// <param name="plantId"></param>
        /// <param name="processEntryStartFromMolding">to show molding inventory if process not entry from molding ,We are showing moulds in which Process entry is started from pour using  flag</param>
        /// <returns></returns>
        public DataTable FetchMoldInventoryByPlantId(Guid patternId, long sandTypeId, Guid moldingTypeId, string plantId, bool processEntryStartFromMolding)
        {
            // A zero sandTypeId and empty pattern or molding type Guids are omitted. plantId is
            // always sent as text, whereas the moldline report below skips a blank plant string.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)MoldingInventory.SearchDetailDataByPlant));
            if (patternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", patternId));
            if (sandTypeId != 0) parameters.Add(new Parameter("@SandTypeId", sandTypeId));
            if (moldingTypeId != Guid.Empty) parameters.Add(new Parameter("@MoldingTypeID", moldingTypeId));

            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", processEntryStartFromMolding));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MoldingInventory", parameters);
        }

        /// <summary>
        /// This method Calls PourEntry Store procedure to get mold inventory qty is decayed as per knockout qty
        /// </summary>
        /// <param name="knockoutId"></param>
        /// <returns></returns>
        public int CastingFurtherProcessDone(long knockoutId, long batchId, long metalId, bool isHeatwise, bool isAssembly)
        {
            // Sends the knockout, heat-wise flag, batch, metal and assembly values to PourEntry.
            // Like the other write methods, it returns the procedure's RETURN status through
            // @ReturnValue.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 45));
            parameters.Add(new Parameter("@knockout_ID", knockoutId));
            parameters.Add(new Parameter("@isHeatwise", isHeatwise));
            parameters.Add(new Parameter("@batchid", batchId));
            parameters.Add(new Parameter("@Metal_ID", metalId));
            parameters.Add(new Parameter("@IsAssembly", isAssembly));
            Parameter returnValueParameter = new Parameter();
            returnValueParameter.ParameterName = "@ReturnValue";
            returnValueParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnValueParameter);
            return dbContext.GetResultFromReturnParameter("PourEntry", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Runs the MoldFurtherProcessDone operation of the MoldingEntry procedure for one molding
        /// casting heat code. The Guid is sent even when empty, and the integer RETURN status is
        /// the result.
        /// </summary>
        public int MoldFurtherProcessDone(Guid MoldingCastingHeatCodeID)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)ManageMoldEntry.MoldFurtherProcessDone));
            parameters.Add(new Parameter("@MoldingCastingHeatCodeID", MoldingCastingHeatCodeID));
            Parameter returnValueParameter = new Parameter();
            returnValueParameter.ParameterName = "@ReturnValue";
            returnValueParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnValueParameter);
            return dbContext.GetResultFromReturnParameter("MoldingEntry", parameters, CommandType.StoredProcedure);
        }

        #region Report

        public DataTable GetMoldlineWiseProductionAnalysis(Guid dieId, Guid castingId, int operatorId, int metalId, string castingName, int batchId, Guid customerId, string furnace, string shift, string heatCode, string customerCode, Guid moldLineId,
                                                                                                    string metalType, DateTime productionDataFrom, DateTime productionDataTo, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            // Guid filters pass through the IsNullOrEmpty extension, ints are sent only when
            // non-zero, and strings only when not null, empty or whitespace. For example, metalId
            // 3 with operatorId 0, batchId 0 and blank strings sends @MetalID but no @OperatorID,
            // @BatchID or string filters.
            if (!dieId.IsNullOrEmpty()) parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", castingId));
            if (operatorId != 0) parameters.Add(new Parameter("@OperatorID", operatorId));
            if (metalId != 0) parameters.Add(new Parameter("@MetalID", metalId));
            if (!string.IsNullOrWhiteSpace(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            if (batchId != 0) parameters.Add(new Parameter("@BatchID", batchId));
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(furnace)) parameters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift)) parameters.Add(new Parameter("@Shift", shift));
            if (!string.IsNullOrWhiteSpace(heatCode)) parameters.Add(new Parameter("@HeatCode", heatCode));
            if (!string.IsNullOrWhiteSpace(customerCode)) parameters.Add(new Parameter("@CustomerCode", customerCode));
            if (!moldLineId.IsNullOrEmpty()) parameters.Add(new Parameter("@MoldlineId", moldLineId));

            if (!string.IsNullOrWhiteSpace(metalType)) parameters.Add(new Parameter("@MetalType", metalType));
            // The date range and entity are always sent, so every call to this report is bounded
            // by productionDataFrom and productionDataTo.
            parameters.Add(new Parameter("@ProductionDatefrom", productionDataFrom));
            parameters.Add(new Parameter("@ProductionDateto", productionDataTo));
            parameters.Add(new Parameter("@EntityId", entityId));


            // The plant list is added only when it has visible characters; a null, empty or
            // whitespace-only plantId is left out.
            if (!string.IsNullOrWhiteSpace(plantId)) parameters.Add(new Parameter("@PlantIdString", plantId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MoldlineWiseProductionAnalysis", parameters);
        }

        public DataTable GetProductionDifferanceReport(Guid castingId, string castingName, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();

            // Only an exact empty string skips the casting-name and plant filters. A null
            // castingName or plantId is not equal to string.Empty, so it is still added, unlike
            // the whitespace checks in the moldline report.
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", castingId));
            if (castingName != string.Empty) parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (plantId != string.Empty) parameters.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionDifferance", parameters);
        }

        /// <summary>
        /// Asks for a DataSet rather than a DataTable, so every result set the procedure returns is
        /// kept as its own table. Only the date and entity are sent.
        /// </summary>
        public DataSet DailyProfitLogSheetReport(DateTime date, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Date", date));
            parameters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DailyProfitLogSheetReport", parameters);
        }

        public DataSet DailyProductionReport(DateTime fromDate, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ProductionDateFrom", fromDate));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DailyProductionReport", parameters);
        }

        #endregion Report

        /// <summary>
        /// Reuses the BOM procedure with the GetSandPlant operation and only the entity id.
        /// </summary>
        public DataTable GetSandPlant(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)BOMOperations.GetSandPlant));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }
        #region To get DataTable For Cutting Entry

        /// <summary>
        /// A Guid.Empty item and a zero metal id (default(long)) are omitted, so a call with both
        /// unset sends only the SearchConsumeItem code to ManageCuttingEntry.
        /// </summary>
        public DataTable GetCuttingConsumeItem(Guid itemId, long metalId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)Cutting.SearchConsumeItem));
            if (itemId != Guid.Empty) parameters.Add(new Parameter("@ItemId", itemId));
            if (metalId != default(long)) parameters.Add(new Parameter("@MetalId", metalId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageCuttingEntry", parameters);
        }
        /// <summary>
        /// Same optional-filter pattern as the consume item lookup, adding the consumed item id.
        /// Each of the three cutting lookups accepts one more filter than the one before it.
        /// </summary>
        public DataTable GetCuttingItemTools(Guid itemId, long metalId, Guid consumeItemId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)Cutting.SearchCutterTool));
            if (itemId != Guid.Empty) parameters.Add(new Parameter("@ItemId", itemId));
            if (metalId != default(long)) parameters.Add(new Parameter("@MetalId", metalId));
            if (consumeItemId != Guid.Empty) parameters.Add(new Parameter("@ConsumeItemId", consumeItemId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageCuttingEntry", parameters);
        }
        public DataTable GetCuttingOtherDetails(Guid itemId, long metalId, Guid consumeItemId, Guid cuttingToolId, long plantId, long batchId, long EntityID)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", (int)Cutting.SearchOtherDetailsCutterTool));
            if (itemId != Guid.Empty) parameters.Add(new Parameter("@ItemId", itemId));
            if (metalId != default(long)) parameters.Add(new Parameter("@MetalId", metalId));
            if (consumeItemId != Guid.Empty) parameters.Add(new Parameter("@ConsumeItemId", consumeItemId));
            if (cuttingToolId != Guid.Empty) parameters.Add(new Parameter("@CuttingToolId", cuttingToolId));
            if (plantId != default(long)) parameters.Add(new Parameter("@PlantId", plantId));
            if (batchId != default(long)) parameters.Add(new Parameter("@BatchId", batchId));
            if (EntityID != default(long)) parameters.Add(new Parameter("@EntityId", EntityID));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageCuttingEntry", parameters);
        }

        #endregion

        #region Production Entry Common : Cutting

        /// <summary>
        /// Saves one cutting entry for forging from a request context through ManageCuttingEntry
        /// and returns the procedure's RETURN status. The context must not be null, because its
        /// members are read directly.
        /// </summary>
        public int InsertUpdateCuttingForForging(CuttingEntryRequestContext cuttingEntryRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            // Batch_Id chooses the operation. For example, Batch_Id 0 sends
            // InsertCuttingForForging, while Batch_Id 57 sends InsertEditCuttingForForging, and
            // the same id is also sent as @BatchId further down.
            if (cuttingEntryRequestContext.Batch_Id != 0)
                parameters.Add(new Parameter("@Parameter", (int)Cutting.InsertEditCuttingForForging));
            else
                parameters.Add(new Parameter("@Parameter", (int)Cutting.InsertCuttingForForging));
            parameters.Add(new Parameter("@PlantId", cuttingEntryRequestContext.PlantId));
            parameters.Add(new Parameter("@ProductionDate", cuttingEntryRequestContext.ProductionDate));
            parameters.Add(new Parameter("@ProductionEndDate", cuttingEntryRequestContext.ProductionEndDate));
            parameters.Add(new Parameter("@Batchno", cuttingEntryRequestContext.Batch_No));
            parameters.Add(new Parameter("@OurEntryNo", cuttingEntryRequestContext.OurEntryNo));
            parameters.Add(new Parameter("@Shift", cuttingEntryRequestContext.Shift));
            parameters.Add(new Parameter("@StartTime", cuttingEntryRequestContext.StartTime));
            parameters.Add(new Parameter("@EndTime", cuttingEntryRequestContext.EndTime));
            parameters.Add(new Parameter("@OperatorId", cuttingEntryRequestContext.OperatorID));
            parameters.Add(new Parameter("@CastingId", cuttingEntryRequestContext.CastingID));
            parameters.Add(new Parameter("@MetalId", cuttingEntryRequestContext.Metal_Id));
            // @CuttingToolId is filled from the context's Machine_Id member, not from a member
            // named after the tool.
            parameters.Add(new Parameter("@CuttingToolId", cuttingEntryRequestContext.Machine_Id));
            parameters.Add(new Parameter("@HeatCode", cuttingEntryRequestContext.HeatCode));
            parameters.Add(new Parameter("@TargetQty", cuttingEntryRequestContext.targetQty));
            // The charge table is attached only when the IsNullOrEmpty extension reports data. Its
            // rows are written under the element name ChargingTable, the same name the BOM save
            // uses.
            if (!cuttingEntryRequestContext.chargeEntry_Table.IsNullOrEmpty())
            {
                string elementTable = "";
                using (StringWriter sw = new StringWriter())
                {
                    cuttingEntryRequestContext.chargeEntry_Table.TableName = "ChargingTable";
                    cuttingEntryRequestContext.chargeEntry_Table.WriteXml(sw);
                    elementTable = sw.ToString();
                }
                parameters.Add(new Parameter("@ChargeTable", elementTable));
            }
            if (!cuttingEntryRequestContext.dtTimeDetail.IsNullOrEmpty())
            {
                string xmltable = "";
                using (StringWriter sw = new StringWriter())
                {
                    // Naming the table XMLMaintenance gives its row elements the same name as the
                    // parameter they are sent in. As with the other tables, the context's
                    // DataTable keeps this name after the call.
                    cuttingEntryRequestContext.dtTimeDetail.TableName = "XMLMaintenance";
                    cuttingEntryRequestContext.dtTimeDetail.WriteXml(sw);
                    xmltable = sw.ToString();
                }
                parameters.Add(new Parameter("@XMLMaintenance", xmltable));
            }
            parameters.Add(new Parameter("@stockqty", cuttingEntryRequestContext.stockqty));
            parameters.Add(new Parameter("@PerPcWt", cuttingEntryRequestContext.PerPcWt));
            parameters.Add(new Parameter("@TotalWt", cuttingEntryRequestContext.TotalWt));
            parameters.Add(new Parameter("@EndPieceItemId", cuttingEntryRequestContext.EndPieceItemId));
            // Batch_Id is sent even when zero, so the insert path also receives @BatchId.
            parameters.Add(new Parameter("@BatchId", cuttingEntryRequestContext.Batch_Id));
            parameters.Add(new Parameter("@CreatedBy", cuttingEntryRequestContext.UserId));
            parameters.Add(new Parameter("@EntityId", cuttingEntryRequestContext.EntityID));

            // The configuration switches are always sent: batch-wise inward, consumption method,
            // order-wise pouring, single piece traceability, heat-wise and cast code, plus the
            // quantity per bar.
            parameters.Add(new Parameter("@IsInwardBatchWise", cuttingEntryRequestContext.IsInwardBatchWise));
            parameters.Add(new Parameter("@ConsumptionMethod", cuttingEntryRequestContext.IsConsumptionMethod));
            parameters.Add(new Parameter("@OrderWisePouring", cuttingEntryRequestContext.OrderWisePouring));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", cuttingEntryRequestContext.SinglePieceCastingTraceability));
            parameters.Add(new Parameter("@IsHeatwise", cuttingEntryRequestContext.IsHeatwise));
            parameters.Add(new Parameter("@IsCastCodeEnable", cuttingEntryRequestContext.IsCastCodeEnable));
            parameters.Add(new Parameter("@QtyPerBar", cuttingEntryRequestContext.QtyPerBar));

            // As in the other write methods, the ReturnValue parameter carries the procedure's
            // RETURN status back as this method's int result.
            Parameter returnValueParameter = new Parameter();
            returnValueParameter.ParameterName = "@ReturnValue";
            returnValueParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnValueParameter);
            return dbContext.GetResultFromReturnParameter("ManageCuttingEntry", parameters, CommandType.StoredProcedure);
        }

        #endregion

    }
}
