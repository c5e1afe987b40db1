/*
 * Each method here builds a list of Parameter objects, hands it to the inherited dbContext to run
 * one stored procedure, and returns either the resulting DataTable or an int taken from the
 * procedure's return value. Optional filters are added only when they differ from a skip value: an
 * empty Guid, 0, -1 or a blank string. Flags, entity ids and plant ids are sent on every call.
 * Several procedures (StockReport, ProductionReport, PourEntry, MoldingEntry, BOM,
 * Material_Production_Register) are reached with an @Parameter number, and calls to the same
 * procedure differ by that number. Paged list methods have total-record companions that send the
 * same filters, and CreateSandProduction serializes up to three DataTables to XML strings before
 * calling BOM.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace DAL
{
    internal partial class ProductionRepository : BaseRepository
    {
        public DataTable GetPendingProductionGradeWise(Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));

            if (!dieId.IsNullOrEmpty())
                parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalID", metalId));
            if (!string.IsNullOrWhiteSpace(metalType))
                parameters.Add(new Parameter("@MetalType", metalType));
            if (!string.IsNullOrWhiteSpace(orderNo))
                parameters.Add(new Parameter("@OrderNo", orderNo));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@ItemName", castingName));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerID", customerId));
            if (!patternId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PatternId", patternId));
            if (!moldlineId.IsNullOrEmpty())
                parameters.Add(new Parameter("@MoldlineId", moldlineId));
            // Priority and core skip on -1 rather than 0, so a real value of 0 still reaches the
            // procedure: priority 0 sends @Priority = 0, while priority -1 sends nothing.
            if (priority != -1)
                parameters.Add(new Parameter("@Priority", priority));
            if(sandTypeId != 0)
                parameters.Add(new Parameter("@SandTypeId", sandTypeId));
            if (core != -1)
                parameters.Add(new Parameter("@Core", core));

            // These three booleans are always added, so false is sent as an explicit false rather
            // than being left out like the optional filters above.
            parameters.Add(new Parameter("@AvailPattern", availPattern));
            parameters.Add(new Parameter("@Active", active));
            parameters.Add(new Parameter("@IsIncludeInSafetyStock", includeSaftyStock));
            parameters.Add(new Parameter("@EntityId", entityId));
            // plantId is passed unchanged as @PlantIdString, with no blank check, unlike the text
            // filters above.
            parameters.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StockReport", parameters);
        }

        public DataTable GetproductionReportSand(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, String furnace, String shift, String heatCode, String customerCode, String metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId, bool nonCoreCasting)
        {
            var parameters = new List<Parameter>();

            // The paging values are forwarded unconditionally and unchecked. How pageNumber,
            // pageSize and initialLoad are interpreted is left to the procedure.
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));

            // Both dates are always sent. The code does not check that startDate is on or before
            // endDate.
            parameters.Add(new Parameter("@ProductionDatefrom", startDate));
            parameters.Add(new Parameter("@ProductionDateto", endDate));

            if (!dieId.IsNullOrEmpty())
                parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingId));
            // Operator, metal and batch ids treat 0 as "no filter", so an id whose value is 0
            // cannot be used as a filter here.
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorID", operatorId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalID", metalId));
            if (batchId != 0)
                parameters.Add(new Parameter("@BatchID", batchId));
            if (!string.IsNullOrWhiteSpace(metalType))
                parameters.Add(new Parameter("@MetalType", metalType));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@ItemName", castingName));
            if (!string.IsNullOrWhiteSpace(furnace))
                parameters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift))
                parameters.Add(new Parameter("@Shift", shift));
            if (!string.IsNullOrWhiteSpace(heatCode))
                parameters.Add(new Parameter("@HeatCode", heatCode));
            if (!string.IsNullOrWhiteSpace(customerCode))
                parameters.Add(new Parameter("@CustomerCode", customerCode));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!moldlineId.IsNullOrEmpty())
                parameters.Add(new Parameter("@MoldlineId", moldlineId));
            // Entity, plant and the non-core flag are sent on every call, so a false
            // nonCoreCasting is passed explicitly.
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@NonCoreCasting", nonCoreCasting));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReportSandNew", parameters);
        }

        public DataTable GetPropertyRecordsBatchIdWise(DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, String furnace, String shift, String heatCode, String customerCode, String metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));

            parameters.Add(new Parameter("@ProductionDatefrom", startDate));
            parameters.Add(new Parameter("@ProductionDateto", endDate));
           
            if (!dieId.IsNullOrEmpty())
                parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingId));
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorID", operatorId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalID", metalId));
            if (batchId != 0)
                parameters.Add(new Parameter("@BatchID", batchId));
            if (!string.IsNullOrWhiteSpace(metalType))
                parameters.Add(new Parameter("@MetalType", metalType));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@ItemName", castingName));
            if (!string.IsNullOrWhiteSpace(furnace))
                parameters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift))
                parameters.Add(new Parameter("@Shift", shift));
            if (!string.IsNullOrWhiteSpace(heatCode))
                parameters.Add(new Parameter("@HeatCode", heatCode));
            if (!string.IsNullOrWhiteSpace(customerCode))
                parameters.Add(new Parameter("@CustomerCode", customerCode));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!moldlineId.IsNullOrEmpty())
                parameters.Add(new Parameter("@MoldlineId", moldlineId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", parameters);
        }

        public int GetTotalRecordsProductionReport(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, String furnace, String shift, String heatCode, String customerCode, String metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId, bool nonCoreCasting)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));

            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));

            parameters.Add(new Parameter("@ProductionDatefrom", startDate));
            parameters.Add(new Parameter("@ProductionDateto", endDate));

            if (!dieId.IsNullOrEmpty())
                parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingId));
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorID", operatorId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalID", metalId));
            if (batchId != 0)
                parameters.Add(new Parameter("@BatchID", batchId));
            if (!string.IsNullOrWhiteSpace(metalType))
                parameters.Add(new Parameter("@MetalType", metalType));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@ItemName", castingName));
            if (!string.IsNullOrWhiteSpace(furnace))
                parameters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift))
                parameters.Add(new Parameter("@Shift", shift));
            if (!string.IsNullOrWhiteSpace(heatCode))
                parameters.Add(new Parameter("@HeatCode", heatCode));
            if (!string.IsNullOrWhiteSpace(customerCode))
                parameters.Add(new Parameter("@CustomerCode", customerCode));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!moldlineId.IsNullOrEmpty())
                parameters.Add(new Parameter("@MoldlineId", moldlineId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@NonCoreCasting", nonCoreCasting));
            // A ReturnValue-direction parameter is added last.
            // dbContext.GetResultFromReturnParameter receives the whole list and supplies the int
            // this method returns.
            var returnValue = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnValue);
            return dbContext.GetResultFromReturnParameter("ProductionReport", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Unpaged variant for download, sent to ProductionReportSand (not
        /// ProductionReportSandNew). It adds IsWithheatProperty to the usual date and filter set.
        /// </summary>
        public DataTable GetproductionReportSandDownload(DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, String furnace, String shift, String heatCode, String customerCode, String metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId, int IsWithheatProperty, bool nonCoreCasting)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@ProductionDatefrom", startDate));
            parameters.Add(new Parameter("@ProductionDateto", endDate));

            if (!dieId.IsNullOrEmpty())
                parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingId));
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorID", operatorId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalID", metalId));
            if (batchId != 0)
                parameters.Add(new Parameter("@BatchID", batchId));
            if (!string.IsNullOrWhiteSpace(metalType))
                parameters.Add(new Parameter("@MetalType", metalType));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@ItemName", castingName));
            if (!string.IsNullOrWhiteSpace(furnace))
                parameters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift))
                parameters.Add(new Parameter("@Shift", shift));
            if (!string.IsNullOrWhiteSpace(heatCode))
                parameters.Add(new Parameter("@HeatCode", heatCode));
            if (!string.IsNullOrWhiteSpace(customerCode))
                parameters.Add(new Parameter("@CustomerCode", customerCode));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!moldlineId.IsNullOrEmpty())
                parameters.Add(new Parameter("@MoldlineId", moldlineId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // IsWithheatProperty is an int passed as-is, with no skip value, so 0 is sent like any
            // other number.
            parameters.Add(new Parameter("@IsWithheatProperty", IsWithheatProperty));
            parameters.Add(new Parameter("@NonCoreCasting", nonCoreCasting));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReportSand", parameters);
        }

        /// <summary>
        /// Calls SP_DateWise_ProcessDetail. Only castingId and castingName are optional here. The
        /// process date, order-wise flag, process id, entity, plant, batch, end date and heat code
        /// are always sent.
        /// </summary>
        public DataTable GetDateWiseProcessDetail(DateTime processDate, Guid processId, Guid castingId, string castingName, int entityId, string plantId, bool isOrderWise, string batchId, DateTime toDate, string heatCodeId)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@ProcessDate", processDate));
            parameters.Add(new Parameter("@IsOrderWise", isOrderWise));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", castingId));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@CastingName", castingName));

            // processId, batchId and heatCodeId are added even when empty or blank, so the
            // procedure receives an empty Guid or an empty string rather than a missing parameter.
            // Note that batchId is a string in this method, unlike the numeric batch ids
            // elsewhere.
            parameters.Add(new Parameter("@ProcessId", processId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@BatchId", batchId));
            parameters.Add(new Parameter("@ProcessToDate", toDate));
            parameters.Add(new Parameter("@HeatCodeId", heatCodeId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DateWise_ProcessDetail", parameters);
        }

        public DataTable GetPatternWiseMold(long batchId, Guid patternId, Guid castingId, int entityId,int sandTypeId, int incldPlan, int plantId)
        {
            var parameters = new List<Parameter>();
            // With incldPlan 1, @Parameter is 40, and batchId is sent only when it is above 0. Any
            // other incldPlan sends @Parameter 1 and ignores batchId. Examples: incldPlan 1 with
            // batchId 57 sends @batchId = 57; incldPlan 1 with batchId 0 sends no batch; incldPlan
            // 0 with batchId 57 also sends no batch.
            if(incldPlan == 1)
            {
                parameters.Add(new Parameter("@Parameter", 40));
                if(batchId > 0)
                    parameters.Add(new Parameter("@batchId", batchId));
            }
            else
                parameters.Add(new Parameter("@Parameter", 1));

            // These checks compare directly with Guid.Empty rather than calling IsNullOrEmpty as
            // the report methods do.
            if (patternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", patternId));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", castingId));
            if (sandTypeId != 0)
                parameters.Add(new Parameter("@SandTypeId", sandTypeId));

            // plantId here is an int sent as @PlantId, not the @PlantIdString text used by the
            // report methods.
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantId", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }
        public DataTable GetPatternWiseMoldSand(Guid patternId, int isEdit, long fromPlantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 25));

            if (patternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", patternId));
            // IsEdit is sent only when it equals exactly 1. Values such as 0 or 2 leave the
            // parameter out entirely rather than passing it.
            if (isEdit == 1)
                parameters.Add(new Parameter("@IsEdit", isEdit));
            // fromPlantId, a long, is sent under the name @PlantId only when it is non-zero.
            if (fromPlantId != 0)
                parameters.Add(new Parameter("@PlantId", fromPlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }

        public DataTable GetPatternWiseMoldForTransfer(int batchId, Guid patternId, Guid castingId, int entityId, int sandTypeId, int incldPlan, int plantId, long moldTransferTransId)
        {
            var parameters = new List<Parameter>();
           
             parameters.Add(new Parameter("@Parameter", 32));
             

            if (patternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", patternId));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", castingId));
            if (sandTypeId != 0)
                parameters.Add(new Parameter("@SandTypeId", sandTypeId));
            
            // A transfer transaction id of 0 means "none", and the parameter is left out.
            if (moldTransferTransId != 0)
                parameters.Add(new Parameter("@MoldTransferTrans_Id", moldTransferTransId));
            // Entity and plant are always sent, after the optional filters.
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantId", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }

        public DataTable GetSandProductionItem(long plantId, string boqId, int EntityId, Guid orderTranseId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@EntityId", EntityId));
            parameters.Add(new Parameter("@PlantId", plantId));
            // boqId is a string here and is forwarded without a blank check, while
            // GetBOMProduction takes the BOQ id as a Guid.
            parameters.Add(new Parameter("@BOQId", boqId));
            if (orderTranseId != Guid.Empty)
                parameters.Add(new Parameter("@OrderTranseId", orderTranseId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        public DataTable GetBOMProduction(int isSandProduction, DateTime dateFrom, DateTime dateTo, int operatorId, int shiftId, string plantId, Guid purchaseItemId, Guid boqId, int entityId, int pageNumber, int pageSize, int initialLoad)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            // isSandProduction is always sent, including 0.
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));
            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                parameters.Add(new Parameter("@DateFrom", dateFrom));
                parameters.Add(new Parameter("@DateTo", dateTo));
            }
            // plantId is always sent as @PlantIdString. The purchase item and BOQ Guids are added
            // only when they are not Guid.Empty.
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if(purchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (boqId != Guid.Empty)
                parameters.Add(new Parameter("@BOQId", boqId));
            parameters.Add(new Parameter("@EntityID", entityId));
            // Operator and shift treat 0 as "no filter".
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorId", operatorId));
            if (shiftId != 0)
                parameters.Add(new Parameter("@ShiftId", shiftId));
            // The paging values are the only inputs that differ from the total-records call, and
            // they are sent unconditionally.
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Production_Register", parameters);
        }

        public int GetBOMProductionTotalRecords(int isSandProduction, DateTime dateFrom, DateTime dateTo, int operatorId, int shiftId, string plantId, Guid purchaseItemId, Guid boqId, int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));
            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                parameters.Add(new Parameter("@DateFrom", dateFrom));
                parameters.Add(new Parameter("@DateTo", dateTo));
            }
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if (purchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (boqId != Guid.Empty)
                parameters.Add(new Parameter("@BOQId", boqId));
            parameters.Add(new Parameter("@EntityID", entityId));
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorId", operatorId));
            if (shiftId != 0)
                parameters.Add(new Parameter("@ShiftId", shiftId));
            // The returned int is read by dbContext.GetResultFromReturnParameter through this
            // ReturnValue-direction entry.
            var returnValue = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnValue);
            return dbContext.GetResultFromReturnParameter("Material_Production_Register", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetBOMConsumption(long sandProductionId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 21));
            parameters.Add(new Parameter("@SandProductionId", sandProductionId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        public DataTable GetBOMConsumptionEdit(long sandProductionId, long plantId, int EntityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@SandProductionId", sandProductionId));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@EntityId", EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        public DataTable GetSandProductionById(long sandProductionId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            parameters.Add(new Parameter("@SandProductionId", sandProductionId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        public DataTable GetSandProductionBatchDetail(long bomConsumptionId, long plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@BOMConsumptionID", bomConsumptionId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_BOMConsumptionBatchDetail", parameters);
        }

        public int CreateSandProduction(int isSandProduction, int createdBy, int entityId, int plantId, string entryNo, DateTime productionDate, int operatorId, int shiftId, DateTime startTime, DateTime endTime, Guid purchaseItemId, Guid boqId, decimal qty, bool consumptionMethod, bool isInwardBatchWise, DataTable chargeEntryTable, string batchNo, string sandPlant, bool isBOMAutoIssue, bool isSandAutoIssue, DataTable heatCodeDetails, bool isHeatwise, bool singlePieceCastingTraceability, DataTable castingTable, DateTime endDate, Guid orderTranseId, bool orderWisePouring)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 16));
            if (orderTranseId != Guid.Empty)
                parameters.Add(new Parameter("@OrderTranseId", orderTranseId));
            // Entry number, batch number and sand plant strings are forwarded without blank
            // checks, unlike the report filters.
            parameters.Add(new Parameter("@EntryNo", entryNo));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@ProductionDate", productionDate));
            parameters.Add(new Parameter("@OperatorId", operatorId));
            parameters.Add(new Parameter("@ShiftId", shiftId));
            parameters.Add(new Parameter("@StartTime", startTime));
            parameters.Add(new Parameter("@EndTime", endTime));
            parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            parameters.Add(new Parameter("@BOQId", boqId));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@Qty", qty));
            parameters.Add(new Parameter("@IsSandProduction", isSandProduction));
            parameters.Add(new Parameter("@CreatedBy", createdBy));
            parameters.Add(new Parameter("@sandBatchNo", batchNo));
            parameters.Add(new Parameter("@SandPlant", sandPlant));
            parameters.Add(new Parameter("@IsSandAutoIssue", isSandAutoIssue));
            parameters.Add(new Parameter("@IsBOMAutoIssue", isBOMAutoIssue));
            parameters.Add(new Parameter("@OrderWisePouring", orderWisePouring)); 
            // A null or empty charge table leaves @ChargeTable out entirely, rather than sending
            // an empty XML string.
            if (chargeEntryTable !=null && chargeEntryTable.Rows.Count >0)
            {
                string xmlMessage = "";
                using (var sw = new System.IO.StringWriter())
                {
                    // The table is renamed before WriteXml because DataTable.WriteXml rejects a
                    // table with no name, and row elements are named after TableName. This rename
                    // changes the caller's DataTable and stays in effect after the call returns.
                    chargeEntryTable.TableName = "ChargingTable";
                    // WriteXml with a TextWriter and no mode argument writes the rows without an
                    // inline schema. The resulting text is sent as a plain string parameter.
                    chargeEntryTable.WriteXml(sw);
                    xmlMessage = sw.ToString();
                }
                parameters.Add(new Parameter("@ChargeTable", xmlMessage));
            }
            parameters.Add(new Parameter("@ConsumptionMethod", consumptionMethod));
            parameters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));

            // The heat code table follows the same rule: it is serialized under the name
            // HeatCodeDetails only when it has rows, and otherwise the parameter is omitted.
            if (heatCodeDetails != null && heatCodeDetails.Rows.Count > 0)
            {
                string xmlMessage = "";
                using (var sw = new System.IO.StringWriter())
                {
                    heatCodeDetails.TableName = "HeatCodeDetails";
                    heatCodeDetails.WriteXml(sw);
                    xmlMessage = sw.ToString();
                }
                parameters.Add(new Parameter("@HeatCodeDetails", xmlMessage));
            }if (castingTable != null && castingTable.Rows.Count > 0)
            {
                // The casting table is renamed to CastingInformationTable and serialized the same
                // way. Each XML block is built in its own StringWriter, so the three strings never
                // share content.
                string xmlMessage = "";
                using (var sw = new System.IO.StringWriter())
                {
                    castingTable.TableName = "CastingInformationTable";
                    castingTable.WriteXml(sw);
                    xmlMessage = sw.ToString();
                }
                parameters.Add(new Parameter("@CastingTable", xmlMessage));
            }
            // The heat-wise and traceability flags and the end date are always sent. This happens
            // regardless of whether the matching heat code or casting table was included.
            parameters.Add(new Parameter("@IsHeatwise", isHeatwise));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", singlePieceCastingTraceability));
            parameters.Add(new Parameter("@EndDate", endDate));
            // The ReturnValue parameter must be in the list when GetResultFromReturnParameter
            // runs, because that call supplies the int result of this create.
            var returnValue = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnValue);
            return dbContext.GetResultFromReturnParameter("BOM", parameters, CommandType.StoredProcedure);
        }
    }
}
