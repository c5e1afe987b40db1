/*
 * Runs the production stored procedures by building a list of named Parameter objects and handing
 * it to the inherited dbContext. Many procedures serve several operations, and a leading numeric
 * selector (@Parameter, @P_Parameter or @p_parameter) picks one inside the procedure. Optional
 * inputs are added only when they hold a value, so the procedure sees those parameters as absent.
 * Write methods mostly return an int read from an @ReturnValue parameter added last, while the
 * generic async variants drop that parameter and let GetAsync or InsertAsync produce the result.
 * Detail rows travel as XML strings, and no state is kept between calls apart from dbContext.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using DAL.Models;
using CommonUtilities;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Microsoft.SqlServer.Server;

namespace DAL
{
    internal partial class ProductionRepository : BaseRepository
    {
        #region Start and End Melting Entry
        /// <summary>
        /// Saves a machine-shop process entry through MSProcessPerform and returns the procedure's
        /// return value. The body never awaits, so the procedure runs to completion on the calling
        /// thread before the finished task is handed back.
        /// </summary>
        public async Task<int> InsertMachineShopEntryAsync(GetMachineShopEntry getmachineshopentry, string xmlConsumption, string xmlBatch, string xmlBreakTime, string xmlToolMapping, string xmlMaintenance, bool IsConsumptionMethod, bool IsInwardBatchWise, bool CCE)
        {
            DataTable Dt_batch = new DataTable();
            DataTable dtConsumption = new DataTable();

            List<Parameter> paremeters = new List<Parameter>();
            // Selector 1 picks the insert operation inside MSProcessPerform.
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@CastingID", getmachineshopentry.Casting_ID));
            paremeters.Add(new Parameter("@ConvertpartID", getmachineshopentry.ConvertToPartId));
            paremeters.Add(new Parameter("@PartId", getmachineshopentry.PartId));
            paremeters.Add(new Parameter("@MetalID", getmachineshopentry.Metal_ID));
            paremeters.Add(new Parameter("@ProcessID", getmachineshopentry.Process_ID));
            paremeters.Add(new Parameter("@ContractorID", getmachineshopentry.ContractorID));
            paremeters.Add(new Parameter("@ShiftId", getmachineshopentry.ShiftId));
            paremeters.Add(new Parameter("@Transferqty", getmachineshopentry.Transfer_Qty));
            paremeters.Add(new Parameter("@Weight", getmachineshopentry.Weight));
            paremeters.Add(new Parameter("@ProcessTransfer_Date", getmachineshopentry.ProcessTransfer_Date));
            paremeters.Add(new Parameter("@ProcessTransfer_EndDate", getmachineshopentry.ProcessTransfer_EndDate));
            paremeters.Add(new Parameter("@StartTime", getmachineshopentry.StartTime));
            paremeters.Add(new Parameter("@EndTime", getmachineshopentry.EndTime));
            paremeters.Add(new Parameter("@Remarks", getmachineshopentry.Remarks));

            // Setup times are sent only when setup is required. Otherwise @SetupStartTime and
            // @SetupEndTime are absent and @IsSetupNotRequired below carries true.
            if (!getmachineshopentry.IsSetupNotRequired)
            {
                paremeters.Add(new Parameter("@SetupStartTime", getmachineshopentry.SetupStartTime));
                paremeters.Add(new Parameter("@SetupEndTime", getmachineshopentry.SetupEndTime));
            }

            paremeters.Add(new Parameter("@UserID", getmachineshopentry.UserID));
            paremeters.Add(new Parameter("@EntityID", getmachineshopentry.EntityID));
            paremeters.Add(new Parameter("@IsCastCodeEnable", CCE));
            // The creation stamp comes from the local clock of the machine running this code, not
            // from the model.
            paremeters.Add(new Parameter("@Createdon", DateTime.Now));

            // A Guid built with new Guid() equals Guid.Empty, so an all-zero machine id leaves
            // @MachineId out, just as a missing one does.
            if (getmachineshopentry.MachineId != null && getmachineshopentry.MachineId != new Guid())
                paremeters.Add(new Parameter("@MachineId", getmachineshopentry.MachineId));
            // Each XML payload is attached only when it is non-empty; a null or "" string omits
            // that parameter entirely.
            if(!xmlBatch.IsNullOrEmpty())
                paremeters.Add(new Parameter("@BatchXMl", xmlBatch));
            if (!xmlConsumption.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ConsumptionDetails", xmlConsumption));
            if (! xmlMaintenance.IsNullOrEmpty())
                paremeters.Add(new Parameter("@XMLMaintenance", xmlMaintenance));

            paremeters.Add(new Parameter("@TargetQty", getmachineshopentry.TargetQty));
            paremeters.Add(new Parameter("@IsSetupNotRequired", getmachineshopentry.IsSetupNotRequired));
            paremeters.Add(new Parameter("@LastFewEntriesForWt", getmachineshopentry.LastFewEntriesForWt));
            paremeters.Add(new Parameter("@PlantId", getmachineshopentry.PlantId));
            paremeters.Add(new Parameter("@ConsumptionMethod", IsConsumptionMethod));
            paremeters.Add(new Parameter("@IsInwardBatchWise", IsInwardBatchWise));
            string parambuilder = GetParameterString(paremeters);
            // The return-value parameter goes last, and GetResultFromReturnParameter reads the
            // procedure's RETURN code from it as the method's result.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("MSProcessPerform", paremeters, CommandType.StoredProcedure);
        }


        public static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder strb = new StringBuilder();

            foreach (var parameter in parameters)
            {
                strb.AppendLine(string.Format("{0}: {1}", parameter.ParameterName, parameter.Value));
            }
            return strb.ToString();
        }

        /// <summary>
        /// Selector 3 on App_ManageProduction checks for a melting record for the plan. The
        /// procedure's return value is read back as a string.
        /// </summary>
        public string CheckMeltingExist(string planMasterId, long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 3));
            paremeters.Add(new Parameter("@PlanMasterID", planMasterId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameterString("App_ManageProduction", paremeters, CommandType.StoredProcedure);
        }

        public async Task<T> CheckMeltingExistAsync<T>(string planMasterId, long entityId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 3));
            paremeters.Add(new Parameter("@PlanMasterID", planMasterId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetAsync<T>("App_ManageProduction", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        #endregion

        /// <summary>
        /// Calls App_HeatGenerate with the batch number and hma, with no selector. The generated
        /// value comes back through the return parameter as a string.
        /// </summary>
        public string GetProductionHeatNo(string batchNo, int hma)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@BatchNo", batchNo));
            paremeters.Add(new Parameter("@HMA", hma));
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameterString("App_HeatGenerate", paremeters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async counterpart without a return parameter; GetAsync maps the procedure's output into
        /// T.
        /// </summary>
        public async Task<T> GetProductionHeatNoAsync<T>(string batchNo, int hma) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@BatchNo", batchNo));
            paremeters.Add(new Parameter("@HMA", hma));
            return await dbContext.GetAsync<T>("App_HeatGenerate", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable SelectedToProcess(Guid processId, Guid castingId, long metalId, long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@p_parameter", 6));
            paremeters.Add(new Parameter("@P_FromProcessID", processId));
            paremeters.Add(new Parameter("@P_CastingId", castingId));
            paremeters.Add(new Parameter("@P_MetalId", metalId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageProduction", paremeters);
        }

        /// <summary>
        /// Same selector and parameters as SelectedToProcess, with the result mapped into T by
        /// GetAsync.
        /// </summary>
        public async Task<T> SelectedToProcessAsync<T>(Guid processId, Guid castingId, long metalId, long entityId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@p_parameter", 6));
            paremeters.Add(new Parameter("@P_FromProcessID", processId));
            paremeters.Add(new Parameter("@P_CastingId", castingId));
            paremeters.Add(new Parameter("@P_MetalId", metalId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetAsync<T>("App_ManageProduction", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Selector 1 on App_ManageProduction inserts a melting entry, the same procedure that
        /// selectors 3 and 6 query. Convert.ToDateTime turns a null into DateTime.MinValue, but
        /// throws on a string it cannot parse.
        /// </summary>
        public int InsertProdMeltingEntry(GetMeltingEntry getMeltingEntry, string xmlTappingDetails, string xmlChargeEntry)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 1));
            paremeters.Add(new Parameter("@CreatedBY", getMeltingEntry.CreatedBy));
            paremeters.Add(new Parameter("@CreatedOn", Convert.ToDateTime(getMeltingEntry.CreatedOn)));
            paremeters.Add(new Parameter("@EntityId", getMeltingEntry.EntityID));
            paremeters.Add(new Parameter("@Furnaceid", getMeltingEntry.Furnaceid));
            paremeters.Add(new Parameter("@NoofHeat", getMeltingEntry.NoofHeat));
            paremeters.Add(new Parameter("@PlantId", getMeltingEntry.PlantId));
            paremeters.Add(new Parameter("@PlanMasterID", getMeltingEntry.PlanMasterID));
            paremeters.Add(new Parameter("@batchno", getMeltingEntry.BatchNo));
            paremeters.Add(new Parameter("@Furnace", getMeltingEntry.Furnace));
            paremeters.Add(new Parameter("@Shift", getMeltingEntry.Shift));
            paremeters.Add(new Parameter("@ProductionDate", Convert.ToDateTime(getMeltingEntry.ProductionDate)));
            paremeters.Add(new Parameter("@MetalID", getMeltingEntry.MetalId));
            paremeters.Add(new Parameter("@EmployeeId", getMeltingEntry.EmployeeId));
            paremeters.Add(new Parameter("@LogsheetNo", getMeltingEntry.LogsheetNo));
            paremeters.Add(new Parameter("@TimeDuration", getMeltingEntry.TimeDuration));
            paremeters.Add(new Parameter("@Reason", getMeltingEntry.Reason));
            paremeters.Add(new Parameter("@FurnaceReadingDiff", getMeltingEntry.FurnaceReadingDiff));
            paremeters.Add(new Parameter("@MeterReadingDiff", getMeltingEntry.MeterReadingDiff));
            paremeters.Add(new Parameter("@FurnaceMultiplicationFactor", getMeltingEntry.FurnaceMultiplicationFactor));
            paremeters.Add(new Parameter("@CM", getMeltingEntry.CM));
            paremeters.Add(new Parameter("@IBW", getMeltingEntry.IBW));
            // Convert.ToString maps null to "", so a null reading leaves its parameter out. A real
            // value such as 0 becomes "0" and is still sent.
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.MeltingTemp)))
                paremeters.Add(new Parameter("@MeltingTemp", getMeltingEntry.MeltingTemp));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FirstBoxPouringTemp)))
                paremeters.Add(new Parameter("@FirstBoxPouringTemp", getMeltingEntry.FirstBoxPouringTemp));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.LastBoxPouringTemp)))
                paremeters.Add(new Parameter("@LastBoxPouringTemp", getMeltingEntry.LastBoxPouringTemp));
            // Start and end times are always sent, unlike the optional readings around them.
            paremeters.Add(new Parameter("@StartTime", Convert.ToDateTime(getMeltingEntry.StartTime)));
            paremeters.Add(new Parameter("@EndTime", Convert.ToDateTime(getMeltingEntry.EndTime)));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FurnaceReadingStart)))
                paremeters.Add(new Parameter("@FurnaceReadingStart", getMeltingEntry.FurnaceReadingStart));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FurnaceReadingEnd)))
                paremeters.Add(new Parameter("@FurnaceReadingEnd", getMeltingEntry.FurnaceReadingEnd));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.MeterReadingStart)))
                paremeters.Add(new Parameter("@MeterReadingStart", getMeltingEntry.MeterReadingStart));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.MeterReadingEnd)))
                paremeters.Add(new Parameter("@MeterReadingEnd", getMeltingEntry.MeterReadingEnd));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.ElectricMeterReadingUnitConsumed)))
                paremeters.Add(new Parameter("@ElectricMeterReadingUnitConsumed", getMeltingEntry.ElectricMeterReadingUnitConsumed));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FurnaceUnitConsumed)))
                paremeters.Add(new Parameter("@FurnaceUnitConsumed", getMeltingEntry.FurnaceUnitConsumed));
            // The tapping and charge XML strings are attached only when non-empty.
            if(!xmlTappingDetails.IsNullOrEmpty())
                paremeters.Add(new Parameter("@TappingDetails", xmlTappingDetails));
            if (!xmlChargeEntry.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ChargeTable", xmlChargeEntry));
            paremeters.Add(new Parameter("@TotalChargingEntry", getMeltingEntry.TotalChargingEntry));
            // The return parameter comes after every input so the procedure's RETURN code can be
            // read back as the int result.
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageProduction", paremeters, CommandType.StoredProcedure);
        }

        public async Task<int> InsertProdMeltingEntryAsync(GetMeltingEntry getMeltingEntry, string xmlTappingDetails, string xmlChargeEntry)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 1));
            paremeters.Add(new Parameter("@CreatedBY", getMeltingEntry.CreatedBy));
            paremeters.Add(new Parameter("@CreatedOn", Convert.ToDateTime(getMeltingEntry.CreatedOn)));
            paremeters.Add(new Parameter("@EntityId", getMeltingEntry.EntityID));
            paremeters.Add(new Parameter("@Furnaceid", getMeltingEntry.Furnaceid));
            paremeters.Add(new Parameter("@NoofHeat", getMeltingEntry.NoofHeat));
            paremeters.Add(new Parameter("@PlantId", getMeltingEntry.PlantId));
            paremeters.Add(new Parameter("@PlanMasterID", getMeltingEntry.PlanMasterID));
            paremeters.Add(new Parameter("@batchno", getMeltingEntry.BatchNo));
            paremeters.Add(new Parameter("@Furnace", getMeltingEntry.Furnace));
            paremeters.Add(new Parameter("@Shift", getMeltingEntry.Shift));
            paremeters.Add(new Parameter("@ProductionDate", Convert.ToDateTime(getMeltingEntry.ProductionDate)));
            paremeters.Add(new Parameter("@MetalID", getMeltingEntry.MetalId));
            paremeters.Add(new Parameter("@EmployeeId", getMeltingEntry.EmployeeId));
            paremeters.Add(new Parameter("@LogsheetNo", getMeltingEntry.LogsheetNo));
            paremeters.Add(new Parameter("@TimeDuration", getMeltingEntry.TimeDuration));
            paremeters.Add(new Parameter("@Reason", getMeltingEntry.Reason));
            paremeters.Add(new Parameter("@FurnaceReadingDiff", getMeltingEntry.FurnaceReadingDiff));
            paremeters.Add(new Parameter("@MeterReadingDiff", getMeltingEntry.MeterReadingDiff));
            paremeters.Add(new Parameter("@FurnaceMultiplicationFactor", getMeltingEntry.FurnaceMultiplicationFactor));
            paremeters.Add(new Parameter("@CM", getMeltingEntry.CM));
            paremeters.Add(new Parameter("@IBW", getMeltingEntry.IBW));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.MeltingTemp)))
                paremeters.Add(new Parameter("@MeltingTemp", getMeltingEntry.MeltingTemp));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FirstBoxPouringTemp)))
                paremeters.Add(new Parameter("@FirstBoxPouringTemp", getMeltingEntry.FirstBoxPouringTemp));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.LastBoxPouringTemp)))
                paremeters.Add(new Parameter("@LastBoxPouringTemp", getMeltingEntry.LastBoxPouringTemp));
            paremeters.Add(new Parameter("@StartTime", Convert.ToDateTime(getMeltingEntry.StartTime)));
            paremeters.Add(new Parameter("@EndTime", Convert.ToDateTime(getMeltingEntry.EndTime)));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FurnaceReadingStart)))
                paremeters.Add(new Parameter("@FurnaceReadingStart", getMeltingEntry.FurnaceReadingStart));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FurnaceReadingEnd)))
                paremeters.Add(new Parameter("@FurnaceReadingEnd", getMeltingEntry.FurnaceReadingEnd));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.MeterReadingStart)))
                paremeters.Add(new Parameter("@MeterReadingStart", getMeltingEntry.MeterReadingStart));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.MeterReadingEnd)))
                paremeters.Add(new Parameter("@MeterReadingEnd", getMeltingEntry.MeterReadingEnd));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.ElectricMeterReadingUnitConsumed)))
                paremeters.Add(new Parameter("@ElectricMeterReadingUnitConsumed", getMeltingEntry.ElectricMeterReadingUnitConsumed));
            if (!string.IsNullOrEmpty(Convert.ToString(getMeltingEntry.FurnaceUnitConsumed)))
                paremeters.Add(new Parameter("@FurnaceUnitConsumed", getMeltingEntry.FurnaceUnitConsumed));
            if (!xmlTappingDetails.IsNullOrEmpty())
                paremeters.Add(new Parameter("@TappingDetails", xmlTappingDetails));
            if (!xmlChargeEntry.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ChargeTable", xmlChargeEntry));
            paremeters.Add(new Parameter("@TotalChargingEntry", getMeltingEntry.TotalChargingEntry));
            return await dbContext.InsertAsync("App_ManageProduction", paremeters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }

        public DataTable CheckHeatNo(string batchNo, long batchId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 6));
            paremeters.Add(new Parameter("@P_BatchNo", batchNo));
            if (batchId != 0)
                paremeters.Add(new Parameter("@P_BatchId", batchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageHeatPropertyDetails", paremeters);
        }

        public async Task<T> CheckHeatNoAsync<T>(string batchNo, long batchId, int entityId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 6));
            parameters.Add(new Parameter("@P_BatchNo", batchNo));
            if (batchId != 0)
                parameters.Add(new Parameter("@P_BatchId", batchId));
            parameters.Add(new Parameter("@EntityId", entityId));
            return await dbContext.GetAsync<T>("App_ManageHeatPropertyDetails", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a DataSet, so every result set the inventory procedure produces is kept. The
        /// month and year integers are passed through unchecked.
        /// </summary>
        public DataSet ForgingReport(int entityId, int month, int year, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Month", month));
            paremeters.Add(new Parameter("@Year", year));
            paremeters.Add(new Parameter("@PlantId", plantId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "FORGING_EXTRUSIONPARTS_INVENTORY", paremeters);
        }
        /// <summary>
        /// Selector 33 on the BOM procedure, with the type code taken from the return value.
        /// </summary>
        public int GetBOMType(Guid boqId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 33));
            paremeters.Add(new Parameter("@BOQId", boqId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("BOM", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Casting and machine filters are sent only when the IsNullOrEmpty extension reports a
        /// value; the remaining filters are always sent, including a null castingName.
        /// </summary>
        public DataTable CoreRejReport(Guid machineId, Guid castingId, string castingName, DateTime fromDate, DateTime toDate, string plantIdString, int entityId, bool shellFlag, bool isUsedForProduction, bool isSummary)
        {
            List<Parameter> paremeters = new List<Parameter>();

            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingId", castingId));
            if (!machineId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@MachineId", machineId));
            paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@FromDate", fromDate));
            paremeters.Add(new Parameter("@ToDate", toDate));
            paremeters.Add(new Parameter("@PlantIdString", plantIdString));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@ShellFlag", shellFlag));
            paremeters.Add(new Parameter("@IsUsedForProduction", isUsedForProduction));
            paremeters.Add(new Parameter("@IsSummary", isSummary));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CoreRejReport", paremeters);
        }

        /// <summary>
        /// Furnace and shift are sent only when they contain non-whitespace text. operatorId and
        /// batchId are always sent, so a 0 reaches the procedure as 0 rather than as an absent
        /// filter.
        /// </summary>
        public async Task<DataTable> MeltingDetailDownload(DateTime fromDate, DateTime toDate, string plantIdString, int entityId,int operatorId, int batchId, string furnace, string shift, bool assemblyNotFetch)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@FromDate", fromDate));
            parameters.Add(new Parameter("@ToDate", toDate));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@OperatorId", operatorId));
           parameters.Add(new Parameter("@BatchId", batchId));
            if (furnace.IsNullOrWhiteSpace() == false)
                parameters.Add(new Parameter("@Furnace", furnace));
            if (shift.IsNullOrWhiteSpace() == false)
                parameters.Add(new Parameter("@Shift", shift));
            parameters.Add(new Parameter("@AssemblyNotFetch", assemblyNotFetch));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MeltingDetailDownload", parameters);
        }

        /// <summary>
        /// Selector 1 on ProductionEntryWithMelting creates a production entry for a heat. The two
        /// DataTables are serialized to XML, and the result is the procedure's return value.
        /// </summary>
        public int CreateProductionEntryWithHeat(string batchNo,int metalId, int entityId, string furnace,string shift, DateTime productionDate, string entryNo, DateTime createdOn, int createdBy, int plantId, System.Data.DataTable castingTable, System.Data.DataTable heatCodeDetails, bool isHeatwise, bool singlePeiceCastingTraceability)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@BatchNo", batchNo));
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@Furnace", furnace));
            paremeters.Add(new Parameter("@Shift", shift));
            paremeters.Add(new Parameter("@ProductionDate", productionDate));
            paremeters.Add(new Parameter("@OurEntryNo", entryNo));
            paremeters.Add(new Parameter("@CreatedOn", createdOn));
            paremeters.Add(new Parameter("@CreatedBy", createdBy));
            paremeters.Add(new Parameter("@PlantId", plantId));
            paremeters.Add(new Parameter("@IsHeatwise", isHeatwise));
            paremeters.Add(new Parameter("@SinglePeiceCastingTraceability", singlePeiceCastingTraceability));

            // A null or row-less table omits @CastingTable. Renaming before WriteXml matters
            // because each row is written as an element named after the table, here
            // CastingInformationTable, inside a DocumentElement root. The rename also changes the
            // caller's table object.
            if (castingTable != null && castingTable.Rows.Count > 0)
            {
                string xmlDataString = "";
                using (StringWriter sw = new StringWriter())
                {
                   castingTable.TableName = "CastingInformationTable";
                    castingTable.WriteXml(sw);
                    xmlDataString = sw.ToString();
                };
                paremeters.Add(new Parameter("@CastingTable", xmlDataString));
            }
            // Same serialization for heat codes: each row becomes a HeatCodeDetails element, and
            // an empty or null table omits @HeatCodeDetails.
            if(heatCodeDetails != null && heatCodeDetails.Rows.Count >0)
            {
                string xmlDataString = "";
                using (StringWriter sw = new StringWriter())
                {
                    heatCodeDetails.TableName = "HeatCodeDetails";
                    heatCodeDetails.WriteXml(sw);
                    xmlDataString = sw.ToString();
                };
                paremeters.Add(new Parameter("@HeatCodeDetails", xmlDataString));
            }

            // The return parameter is added after both optional XML parameters, so it stays last
            // whichever of them were included.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("ProductionEntryWithMelting", paremeters, CommandType.StoredProcedure);
        }
    }
}
