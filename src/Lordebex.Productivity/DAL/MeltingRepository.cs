/*
 * Turns melting, heat, charge and consumption request objects into named stored-procedure
 * parameters and runs each procedure through the dbContext inherited from BaseRepository. Reads
 * return the procedure's result as a DataTable, the two plain inserts return a bool taken from
 * whether a table came back, and the update and insert workflows return the integer RETURN code
 * read through a ReturnValue parameter. Child rows such as charges, RR entries, tapping, lining
 * and image lists arrive as DataTables and are serialized to XML strings under fixed table names
 * before being sent. Each call builds its own parameter list and shares only the context, so no
 * call depends on another having run first. Several methods reach the same multipurpose procedure
 * and differ only in the numeric @Parameter value they send.
 */
using CommonUtilities;
using DAL.Models;
using Dapper;
using Dapper.Contrib.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;


namespace DAL
{
    /// <summary>
    /// Internal, so only code in the same assembly can create or call it. It keeps no fields of its
    /// own, and every method works only from its arguments and the inherited context.
    /// </summary>
    internal class MeltingRepository : BaseRepository
    {
        /// <summary>
        /// Passes the context to BaseRepository. Every method below sends its command through that
        /// one context, read back as dbContext.
        /// </summary>
        public MeltingRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Sends the ten heat properties one-to-one as procedure parameters, with no null or empty
        /// checks, so every property is always included in the call.
        /// </summary>
        public async Task<bool> MeltingHeatProperties_Insert(MeltingHeatProperties meltingHeatProperties)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@HeatNo", meltingHeatProperties.heatNo));
            paremeters.Add(new Parameter("@LogSheetNo", meltingHeatProperties.logSheetNo));
            paremeters.Add(new Parameter("@StartTime", meltingHeatProperties.startTime));
            paremeters.Add(new Parameter("@EndTime", meltingHeatProperties.endTime));
            paremeters.Add(new Parameter("@SuperHeatTime", meltingHeatProperties.superHeatTime));
            paremeters.Add(new Parameter("@StartMeterReading", meltingHeatProperties.startMeterReading));
            paremeters.Add(new Parameter("@EndMeterReading", meltingHeatProperties.endMeterReading));
            paremeters.Add(new Parameter("@MeltingTemp", meltingHeatProperties.meltingTemp));
            paremeters.Add(new Parameter("@FirstBoxPouringTemp", meltingHeatProperties.firstBoxPouringTemp));
            paremeters.Add(new Parameter("@LasttBoxPouringTemp", meltingHeatProperties.lasttBoxPouringTemp));
            // Only whether a table comes back matters here. Its rows and columns are never read.
            DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_MeltingHeatProperties_Insert", paremeters);
            // Returns true when IsNullOrEmpty reports the returned table as holding data, and
            // false when it reports it null or empty.
            if (!dt.IsNullOrEmpty())
                return true;
            return false;
        }
        public async Task<bool> MeltingMasterTransactions_Insert(MeltingMasterEntries meltingMasterEntries,string xmlString)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@MeltingDate", meltingMasterEntries.meltingDate));
            paremeters.Add(new Parameter("@Furnace", meltingMasterEntries.furnace));
            paremeters.Add(new Parameter("@shift", meltingMasterEntries.shift));
            paremeters.Add(new Parameter("@HeatNo", meltingMasterEntries.heatNo));
            paremeters.Add(new Parameter("@Metal", meltingMasterEntries.metal));
            paremeters.Add(new Parameter("@Melter", meltingMasterEntries.melter));
            paremeters.Add(new Parameter("@MetalCharge", meltingMasterEntries.metalCharge));
            paremeters.Add(new Parameter("@XML_String", xmlString));
            // The success test is the same as in MeltingHeatProperties_Insert: any returned
            // content means true.
            DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_MeltingMasterTransactions_Insert", paremeters);
            if (!dt.IsNullOrEmpty())
                return true;
            return false;
        }
        /// <summary>
        /// Calls the Charge procedure with selector 6. Every argument except Chargename is always
        /// sent, and the raw table is returned for the caller to interpret.
        /// </summary>
        public async Task<DataTable> GetChargingEntry(int MetalID, string Chargename, bool ConsumptionMethod, int InitialLoad, int EntityId, long PlantId, long Batchid)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 6));
            paremeters.Add(new Parameter("@MetalID", MetalID));
            // Only a null name leaves @chargename off. An empty string is still added and sent.
            if (Chargename != null)
                paremeters.Add(new Parameter("@chargename", Chargename));

            paremeters.Add(new Parameter("@ConsumptionMethod", ConsumptionMethod));
            paremeters.Add(new Parameter("@initialLoad", InitialLoad));
            paremeters.Add(new Parameter("@EntityId", EntityId));
            paremeters.Add(new Parameter("@PlantId", PlantId));
            paremeters.Add(new Parameter("@batchid", Batchid));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", paremeters);
        }

        public async Task<DataTable> GetLifeofLining(int furnaceid, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 13));

            paremeters.Add(new Parameter("@Furnaceid", furnaceid));
            paremeters.Add(new Parameter("@EntityId", entityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        public async Task<DataTable> GetHeatLineNumber(int furnaceid)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 11));
            paremeters.Add(new Parameter("@Furnaceid", furnaceid));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// Selector 34 with furnace and entity, both always sent, even when zero.
        /// </summary>
        public async Task<DataTable> GetAvgHeatTimeFurnaceWise(int furnaceid, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 34));

            paremeters.Add(new Parameter("@Furnaceid", furnaceid));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// Uses ConfigurationSetting with selector 18, filtered only by entity.
        /// </summary>
        public async Task<DataTable> GetFinancialYearMonth(int entityID)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 18));
            paremeters.Add(new Parameter("@EntityID", entityID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", paremeters);
        }

        public async Task<DataTable> GetEntryNo(string module, string moduleCode, string paddingZeros, DateTime date, int entityId, int month)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Module", module));
            paremeters.Add(new Parameter("@ModuleCode", moduleCode));
            paremeters.Add(new Parameter("@PaddingZeros", paddingZeros));
            paremeters.Add(new Parameter("@Date", date));
            // These null values are added explicitly rather than left out, so the procedure
            // receives the parameters themselves.
            paremeters.Add(new Parameter("@DateOldForTC", null));
            paremeters.Add(new Parameter("@EditMode", false));
            paremeters.Add(new Parameter("@EditID", null));
            paremeters.Add(new Parameter("@EditIDGuid", null));
            paremeters.Add(new Parameter("@EditIDString", null));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@Month", month));
            paremeters.Add(new Parameter("@CheckDuplicate", false));
            paremeters.Add(new Parameter("@SeriesId", 0));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchEntryNo", paremeters);
        }

        public async Task<DataTable> GetMeltingStartTime(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 33));

            // Only a positive furnace ID is sent. With zero or a negative ID the parameter is
            // absent, so no furnace filter is passed.
            if (obj.FurnaceId > 0) paremeters.Add(new Parameter("@Furnaceid", obj.FurnaceId));

            // The time of day is dropped before sending. A ProductionDate at 14:30 becomes only
            // its yyyy-MM-dd text, so the procedure receives a day string, not a DateTime.
            if (obj.ProductionDate != null)
            {
                DateTime vartodate3 = obj.ProductionDate;
                vartodate3 = vartodate3.Date;

                string thisDay3 = vartodate3.ToString("yyyy-MM-dd");
                DateTime dts = Convert.ToDateTime(thisDay3);
                // The formatted string, not a DateTime, is what goes into @ProductionDate.
                paremeters.Add(new Parameter("@ProductionDate", thisDay3));
            }
            if (obj.ProductionDate != null)
            {

                // NextProductionDate is trimmed and formatted the same way and sent as
                // @NextProductionDate, so both dates reach the procedure as day strings.
                DateTime vartodate3 = obj.NextProductionDate;
                vartodate3 = vartodate3.Date;
                string thisDay3 = vartodate3.ToString("yyyy-MM-dd");
                DateTime dts = Convert.ToDateTime(thisDay3);
                paremeters.Add(new Parameter("@NextProductionDate", thisDay3));
            }
            paremeters.Add(new Parameter("@EntityID", obj.EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// PourEntry selector 51. Entity is always sent, and furnace follows the same positive-only
        /// rule as GetMeltingStartTime.
        /// </summary>
        public async Task<DataTable> GetFurnaceAvgMin(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 51));

            paremeters.Add(new Parameter("@EntityID", obj.EntityId));
            if (obj.FurnaceId > 0) paremeters.Add(new Parameter("@Furnaceid", obj.FurnaceId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// ManageDailyMPPlanConsumption selector 2. All six values are added without checks, so
        /// ChargeName is sent even when null, unlike GetChargingEntry and
        /// GetDataForConsumptionEditqtyCTYPE, which leave a null name off.
        /// </summary>
        public async Task<DataTable> FetchConsumptionPlanWise(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));

            paremeters.Add(new Parameter("@PlanMasterID", obj.PLANMASTERID));
            paremeters.Add(new Parameter("@MetalID", obj.MetalID));
            paremeters.Add(new Parameter("@ChargeName", obj.ChargeName));
            paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            paremeters.Add(new Parameter("@initialLoad", obj.InitialLoad));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageDailyMPPlanConsumption", paremeters);
        }

        /// <summary>
        /// Same procedure with selector 3. It narrows by plan, purchase item and plant only.
        /// </summary>
        public async Task<DataTable> FetchConsumptionBatchPlanItemWise(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));

            paremeters.Add(new Parameter("@PlanMasterID", obj.PLANMASTERID));
            paremeters.Add(new Parameter("@PurchaseItemId", obj.PURCHASEITEMID));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageDailyMPPlanConsumption", paremeters);
        }

        /// <summary>
        /// FetchLastMelting_BatchID takes no selector. Entity and plant are always sent, and the
        /// remaining three filters are added only when set.
        /// </summary>
        public async Task<DataTable> GetBatchID(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            // NotInBatchId is included only when the IsNullOrEmpty extension reports it as having
            // a value.
            if (!obj.NotInBatchId.IsNullOrEmpty())
            {
                paremeters.Add(new Parameter("@NotInBatchId", obj.NotInBatchId));
            }
            // Here the furnace check is the IsNullOrEmpty extension, not the > 0 test used by
            // GetMeltingStartTime and GetFurnaceAvgMin.
            if (!obj.FurnaceId.IsNullOrEmpty()) {
                paremeters.Add(new Parameter("@FurnaceId", obj.FurnaceId));
            }
            // Only a true flag is sent. A false flag leaves the parameter off entirely instead of
            // sending false.
            if (obj.ISPREVIOUSCONSUMPTION)
            {
                paremeters.Add(new Parameter("@IsPreviousConsumption", obj.ISPREVIOUSCONSUMPTION));
            }

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchLastMelting_BatchID", paremeters);
        }

        /// <summary>
        /// PourEntry selector 17, narrowed by entity and batch.
        /// </summary>
        public async Task<DataTable> GetConsumptionDataProduction(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 17));

            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@BatchId", obj.Batchid));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// PourEntry selector 27. Batch, metal, method, initial load and plant are always sent,
        /// while charge name and the correction flag are optional.
        /// </summary>
        public async Task<DataTable> GetDataForConsumptionEditqtyCTYPE(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 27));

            paremeters.Add(new Parameter("@BatchId", obj.Batchid));
            paremeters.Add(new Parameter("@MetalID", obj.MetalID));
            // A null ChargeName is left off. An empty string is still sent.
            if (obj.ChargeName != null)
                paremeters.Add(new Parameter("@ChargeName", obj.ChargeName));
            paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            paremeters.Add(new Parameter("@initialLoad", obj.InitialLoad));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            // As in GetBatchID, only a true flag is added, so a false flag never reaches the
            // procedure.
            if (obj.ISCORRECTIONWISE)
                paremeters.Add(new Parameter("@IsCorrectionWise", obj.ISCORRECTIONWISE));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);
        }

        /// <summary>
        /// FetchDateWiseHeatDtl has no selector. The plant list string, entity and both dates are
        /// sent unconditionally, default DateTime values included.
        /// </summary>
        public async Task<DataTable> GetDateWiseHeatDtl(MeltingMasterEntries obj)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@StartDate", obj.StartDate));
            paremeters.Add(new Parameter("@EndDate", obj.EndDate));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchDateWiseHeatDtl", paremeters);
        }


        /// <summary>
        /// Production procedure with selector 90 for one batch. The integer result is the
        /// procedure's RETURN code, obtained through the return-value parameter added below.
        /// </summary>
        public async Task<int> CheckMakePouringForMelting(Models.Request.GetUpdateMeltingEntryWeb obj)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 90));

                paremeters.Add(new Parameter("@batchid", obj.BatchID));

                // A ReturnValue-direction parameter carries no input. It receives the stored
                // procedure's integer RETURN code, and every int-returning method in this class
                // names it @RETURN_VALUE.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                // GetResultFromReturnParameterAsync takes the procedure name first and the command
                // type last, the reverse of GetTabularResultAsync's order.
                return await dbContext.GetResultFromReturnParameterAsync("Production", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the database error unchanged.
                throw;
            }
        }


        /// <summary>
        /// Full edit of a melting entry through PourEntry selector 14. It sends header fields,
        /// optional readings and temperatures, and up to six child tables as XML, then returns the
        /// procedure's RETURN code. Each child table is serialized only here and is not otherwise
        /// read.
        /// </summary>
        public async Task<int> UpdateMeltingEntry(Models.Request.GetUpdateMeltingEntryWeb obj, DataTable dtTappingDetail, DataTable DTLiningDetails, DataTable Dt_RR, DataTable Dt_chargeEntry,DataTable dt_Image , DataTable dtDeleteImage)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                // InsertProductionSandPouringAsync sends selector 12 to the same procedure for a
                // new entry. Keep the two numbers distinct.
                paremeters.Add(new Parameter("@Parameter", 14));
                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                paremeters.Add(new Parameter("@CreatedON", obj.CreatedON));
                paremeters.Add(new Parameter("@EntityId", obj.EntityId));
                paremeters.Add(new Parameter("@Furnaceid", obj.Furnaceid));
                paremeters.Add(new Parameter("@NoofHeat", obj.NoofHeat));
                paremeters.Add(new Parameter("@ModifiedDateTime", obj.ModifiedDateTime));
                paremeters.Add(new Parameter("@OurEntryNo", obj.OurEntryNo));
                paremeters.Add(new Parameter("@batchno", obj.BatchNo));
                paremeters.Add(new Parameter("@Furnace", obj.Furnace));
                paremeters.Add(new Parameter("@Shift", obj.Shift));
                paremeters.Add(new Parameter("@ProductionDate", obj.ProductionDate));
                paremeters.Add(new Parameter("@MetalID", obj.MetalID));
                paremeters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                paremeters.Add(new Parameter("@TotallossKG", obj.TotallossKG));
                paremeters.Add(new Parameter("@TotallossPER", obj.TotallossPER));
                paremeters.Add(new Parameter("@LogsheetNo", obj.LogsheetNo));
                paremeters.Add(new Parameter("@TimeDuration", obj.TimeDuration));
                paremeters.Add(new Parameter("@Reason", obj.Reason));
                paremeters.Add(new Parameter("@FurnaceReadingDiff", obj.FurnaceReadingDiff));
                paremeters.Add(new Parameter("@MeterReadingDiff", obj.MeterReadingDiff));
                paremeters.Add(new Parameter("@FurnaceMultiplicationFactor", obj.FurnaceMultiplicationFactor));
                paremeters.Add(new Parameter("@MeterMultiplicationFactor", obj.MeterMultiplicationFactor));
                // These three checks compare only against the empty string. An empty value leaves
                // the parameter off, but a null string passes the test and is still added.
                if (obj.MeltingTemp != "") paremeters.Add(new Parameter("@MeltingTemp", obj.MeltingTemp));
                if (obj.FirstBoxPouringTemp != "") paremeters.Add(new Parameter("@FirstBoxPouringTemp", obj.FirstBoxPouringTemp));
                if (obj.LastBoxPouringTemp != "") paremeters.Add(new Parameter("@LastBoxPouringTemp", obj.LastBoxPouringTemp));
                // DateTime.MinValue is the default for an unset DateTime. Such a time is left off
                // rather than sent as that year-1 value.
                if (obj.StartTime != DateTime.MinValue) paremeters.Add(new Parameter("@StartTime", obj.StartTime));
                if (obj.EndTime != DateTime.MinValue) paremeters.Add(new Parameter("@EndTime", obj.EndTime));
                if (obj.SuperHeatTime != DateTime.MinValue) paremeters.Add(new Parameter("@SuperHeatTime", obj.SuperHeatTime));
                // These readings are skipped when null or empty, unlike the temperature checks
                // above, which test for empty only.
                if (obj.FurnaceReadingStart != null && obj.FurnaceReadingStart != "")
                    paremeters.Add(new Parameter("@FurnaceReadingStart", obj.FurnaceReadingStart));
                if (obj.FurnaceReadingEnd != null && obj.FurnaceReadingEnd != "")
                    paremeters.Add(new Parameter("@FurnaceReadingEnd", obj.FurnaceReadingEnd));
                if (obj.MeterReadingStart != null && obj.MeterReadingStart != "")
                    paremeters.Add(new Parameter("@MeterReadingStart", obj.MeterReadingStart));
                // MeterReadingEnd uses only the empty-string test, so a null value is still added,
                // as with the temperatures.
                if (obj.MeterReadingEnd != "") paremeters.Add(new Parameter("@MeterReadingEnd", obj.MeterReadingEnd));
                if (obj.ElectricMeterReadingUnitConsumed != null && obj.ElectricMeterReadingUnitConsumed != "") paremeters.Add(new Parameter("@ElectricMeterReadingUnitConsumed", obj.ElectricMeterReadingUnitConsumed));
                if (obj.FurnaceUnitConsumed != null && obj.FurnaceUnitConsumed != "") paremeters.Add(new Parameter("@FurnaceUnitConsumed", obj.FurnaceUnitConsumed));
                // Tapping rows are sent only when the table exists and has rows. Otherwise
                // @TappingDetails is absent, not sent as an empty string.
                if (dtTappingDetail != null && dtTappingDetail.Rows.Count > 0)
                {
                    string XMLTapping = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        // WriteXml names each row element after TableName, so this fixed name is
                        // what the procedure's XML reading depends on. The caller's table keeps
                        // the new name after the call.
                        dtTappingDetail.TableName = "TappingDetails";
                        dtTappingDetail.WriteXml(sw);
                        XMLTapping = sw.ToString();
                    }
                    paremeters.Add(new Parameter("@TappingDetails", XMLTapping));
                }

                // Charge rows follow the same rule and use the name ChargingTable. Without rows,
                // @ChargeTable is omitted.
                if (Dt_chargeEntry != null && Dt_chargeEntry.Rows.Count > 0)
                {
                    string XML = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        Dt_chargeEntry.TableName = "ChargingTable";
                        Dt_chargeEntry.WriteXml(sw);
                        XML = sw.ToString();
                    }
                    paremeters.Add(new Parameter("@ChargeTable", XML));
                }
                // The object's TotalChargingQnty property is what fills @TotalChargingEntry here.
                // UpdateConsumptionDetails fills the same parameter from TotalChargingEntry
                // instead.
                paremeters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingQnty));
                paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
                paremeters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
                paremeters.Add(new Parameter("@IsCastLyt", obj.IsCastLyt));
                // Unlike tapping and charge data, @RR is always sent: XML when Dt_RR has rows, and
                // an empty string when it is null or has none.
                string XML_RR = "";
                if (Dt_RR != null && Dt_RR.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        Dt_RR.TableName = "RRTable";
                        Dt_RR.WriteXml(sw);
                        XML_RR = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@RR", XML_RR));
                paremeters.Add(new Parameter("@isPouring", obj.isPouring));
                // Lining rows are omitted when absent, like tapping, and are serialized under the
                // name LiningDetails.
                if (DTLiningDetails != null && DTLiningDetails.Rows.Count > 0)
                {
                    string XMLTapping = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        DTLiningDetails.TableName = "LiningDetails";
                        DTLiningDetails.WriteXml(sw);
                        XMLTapping = sw.ToString();
                    }
                    paremeters.Add(new Parameter("@LiningDetails", XMLTapping));
                }
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));

                // Image paths are always sent, as an empty string when there are none.
                string XMLImagePathDetails = "";
                if (dt_Image != null && dt_Image.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        dt_Image.TableName = "ImagePath";
                        dt_Image.WriteXml(sw);
                        XMLImagePathDetails = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));

                string XMLDeleteImage = "";
                // The writer is created even when there is nothing to delete. In that case
                // XMLDeleteImage keeps its empty value and @ImageDelete is sent as an empty
                // string.
                using (StringWriter sw = new StringWriter())
                {
                    if (dtDeleteImage!=null && dtDeleteImage.Rows.Count > 0)
                    {
                        dtDeleteImage.TableName = "ImageDelete";
                        dtDeleteImage.WriteXml(sw);
                        XMLDeleteImage = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImageDelete", XMLDeleteImage));

                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                // The returned int is the RETURN code that the procedure sets for this selector.
                return await dbContext.GetResultFromReturnParameterAsync("PourEntry", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        public async Task<int> UpdateConsumptionDetails(Models.Request.GetUpdateMeltingEntryWeb obj, DataTable Dt_chargeEntry, DataTable Dt_RR , DataTable dt_Image)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 1));

                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                // Both timestamps come from DateTime.Now, the application host's local clock. The
                // CreatedON value carried on obj is not used by this method.
                paremeters.Add(new Parameter("@CreatedON", DateTime.Now));
                paremeters.Add(new Parameter("@EntityId", obj.EntityId));
                paremeters.Add(new Parameter("@ModifiedDateTime", DateTime.Now));
                paremeters.Add(new Parameter("@MetalID", obj.MetalID));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                paremeters.Add(new Parameter("@TotallossKG", obj.TotallossKG));
                paremeters.Add(new Parameter("@TotallossPER", obj.TotallossPER));

                // The charge XML is omitted when there are no rows, the same rule as in
                // UpdateMeltingEntry.
                if (Dt_chargeEntry != null && Dt_chargeEntry.Rows.Count > 0)
                {
                    string XML = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        Dt_chargeEntry.TableName = "ChargingTable";
                        Dt_chargeEntry.WriteXml(sw);
                        XML = sw.ToString();
                    }
                    paremeters.Add(new Parameter("@ChargeTable", XML));
                }
                paremeters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingEntry));
                paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
                paremeters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
                // RR and image XML are always sent, empty when there are no rows, so the procedure
                // always receives both parameters.
                string XML_RR = "";
                if (Dt_RR != null && Dt_RR.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        Dt_RR.TableName = "RRTable";
                        Dt_RR.WriteXml(sw);
                        XML_RR = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@RR", XML_RR));

                string XMLImagePathDetails = "";
                if (dt_Image != null && dt_Image.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        dt_Image.TableName = "ImagePath";
                        dt_Image.WriteXml(sw);
                        XMLImagePathDetails = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));
                // IsMeltConvertToRR and isPouring are always sent, whatever their value.
                paremeters.Add(new Parameter("@IsMeltConvertToRR", obj.IsMeltConvertToRR));
                paremeters.Add(new Parameter("@isPouring", obj.isPouring));
                // The correction flag is added only when true, matching the read methods that send
                // it.
                if (obj.ISCORRECTIONWISE)
                    paremeters.Add(new Parameter("@IsCorrectionWise", obj.ISCORRECTIONWISE));
                paremeters.Add(new Parameter("@IsCastLyt", obj.IsCastLyt));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        public async Task<DataTable> GetStdVsActualConsumption(MeltingMasterEntries obj)
        {
            try
            {
                List<Parameter> paremeters = new List<Parameter>();

                paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                paremeters.Add(new Parameter("@EntityId", obj.EntityId));
                paremeters.Add(new Parameter("@ProductionDateFrom", obj.StartDate));
                paremeters.Add(new Parameter("@ProductionDateTo", obj.EndDate));
                paremeters.Add(new Parameter("@Furnace", obj.furnace));
                paremeters.Add(new Parameter("@MetalID", obj.MetalID));
                paremeters.Add(new Parameter("@BatchId", obj.Batchid));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "StdVsActualConsumption", paremeters);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// ManageMeltShop selector 10. Every filter is optional, so a request object with only
        /// defaults sends just the selector.
        /// </summary>
        public async Task<DataTable> GetHeatDateWise(Models.Request.GetUpdateMeltingEntryWeb obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));

            // A date is sent only when it is neither MinValue nor MaxValue. A default DateTime
            // therefore means no lower or upper bound is passed.
            if (Convert.ToString(obj.StartDate) != string.Empty
                && obj.StartDate != DateTime.MinValue && obj.StartDate != DateTime.MaxValue)
            {
                parameters.Add(new Parameter("@StartDate", obj.StartDate));
            }
            if (Convert.ToString(obj.EndDate) != string.Empty
                 && obj.EndDate != DateTime.MinValue && obj.EndDate != DateTime.MaxValue)
            {
                parameters.Add(new Parameter("@EndDate", obj.EndDate));
            }
            // Zero means the ID is not set, so @EntityId and @PlantID are left off instead of
            // being sent as 0.
            if (obj.EntityId != 0)
            {
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
            }
            if (obj.PlantId != 0)
            {
                parameters.Add(new Parameter("@PlantID", obj.PlantId));
            }
            // The plant list string is sent only when it is non-null and non-empty.
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageMeltShop", parameters);
        }


        /// <summary>
        /// PourEntry selector 46 for a single batch, returned as a raw table.
        /// </summary>
        public async Task<DataTable> GetRRValueMeltingConvertToRR(MeltingMasterEntries obj)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 46));
                paremeters.Add(new Parameter("@batchid", obj.Batchid));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", paremeters);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 5 updates a heat's header and its images. Start time and start meter reading
        /// are the only optional scalar fields, and the end-of-heat values go through
        /// HeatCompletionDetails.
        /// </summary>
        public async Task<int> UpdateHeatDetails(Models.Request.GetUpdateMeltingEntryWeb obj, DataTable dt_Image, DataTable dtDeleteImage)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 5));
                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                paremeters.Add(new Parameter("@CreatedON", obj.CreatedON));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                paremeters.Add(new Parameter("@Shift", obj.Shift));
                paremeters.Add(new Parameter("@Furnace", obj.Furnace));
                paremeters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                paremeters.Add(new Parameter("@LogsheetNo", obj.LogsheetNo));
                // NoOfLinings on the object feeds the singular @NoOfLining parameter.
                paremeters.Add(new Parameter("@NoOfLining", obj.NoOfLinings));
                paremeters.Add(new Parameter("@BatchNo", obj.BatchNo));
                paremeters.Add(new Parameter("@ProductionDate", obj.ProductionDate));
                
                // The start time is left off when unset (MinValue). The start reading is left off
                // when null or empty.
                if (obj.StartTime != DateTime.MinValue) paremeters.Add(new Parameter("@StartTime", obj.StartTime));
                if (obj.MeterReadingStart != null && obj.MeterReadingStart != "") paremeters.Add(new Parameter("@MeterReadingStart", obj.MeterReadingStart));

                // Image paths and deletions are always sent, as empty strings when their tables
                // are null or have no rows.
                string XMLImagePathDetails = "";
                if (dt_Image != null && dt_Image.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        dt_Image.TableName = "ImagePath";
                        dt_Image.WriteXml(sw);
                        XMLImagePathDetails = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));

                string XMLDeleteImage = "";
                using (StringWriter sw = new StringWriter())
                {
                    if (dtDeleteImage != null && dtDeleteImage.Rows.Count > 0)
                    {
                        dtDeleteImage.TableName = "ImageDelete";
                        dtDeleteImage.WriteXml(sw);
                        XMLDeleteImage = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImageDelete", XMLDeleteImage));

                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 6 touches only the reference images of one batch. With both tables empty it
        /// still runs, sending empty strings for both image parameters.
        /// </summary>
        public async Task<int> UpdateRefDoc(Models.Request.GetUpdateMeltingEntryWeb obj,DataTable dt_Image, DataTable dtDeleteImage)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 6));
                
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
               
                string XMLImagePathDetails = "";
                if (dt_Image != null && dt_Image.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        dt_Image.TableName = "ImagePath";
                        dt_Image.WriteXml(sw);
                        XMLImagePathDetails = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));

                string XMLDeleteImage = "";
                using (StringWriter sw = new StringWriter())
                {
                    if (dtDeleteImage != null && dtDeleteImage.Rows.Count > 0)
                    {
                        dtDeleteImage.TableName = "ImageDelete";
                        dtDeleteImage.WriteXml(sw);
                        XMLDeleteImage = sw.ToString();
                    }
                }
                paremeters.Add(new Parameter("@ImageDelete", XMLDeleteImage));

                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 7 records the end of a heat. Unlike UpdateMeltingEntry, the times, temperatures
        /// and readings are sent without any empty or MinValue checks.
        /// </summary>
        public async Task<int> HeatCompletionDetails(Models.Request.GetUpdateMeltingEntryWeb obj)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 7));
                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                paremeters.Add(new Parameter("@CreatedON", obj.CreatedON));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                paremeters.Add(new Parameter("@TimeDuration", obj.TimeDuration));
                paremeters.Add(new Parameter("@Reason", obj.Reason));
                paremeters.Add(new Parameter("@StartTime", obj.StartTime));
                paremeters.Add(new Parameter("@EndTime", obj.EndTime));
                paremeters.Add(new Parameter("@SuperHeatTime", obj.SuperHeatTime));
                paremeters.Add(new Parameter("@MeltingTemp", obj.MeltingTemp));
                paremeters.Add(new Parameter("@FirstBoxPouringTemp", obj.FirstBoxPouringTemp));
                paremeters.Add(new Parameter("@LastBoxPouringTemp", obj.LastBoxPouringTemp));

                paremeters.Add(new Parameter("@MeterMultiplicationFactor", obj.MeterMultiplicationFactor));  

                paremeters.Add(new Parameter("@MeterReadingStart", obj.MeterReadingStart));
                paremeters.Add(new Parameter("@MeterReadingEnd", obj.MeterReadingEnd));
                paremeters.Add(new Parameter("@ElectricMeterReadingUnitConsumed", obj.ElectricMeterReadingUnitConsumed));


                // The meter difference is computed here instead of being read from
                // obj.MeterReadingDiff. For start "1200.5" and end "1250" it gives 49.5, and an
                // end below the start gives a negative result. If either text fails to parse, the
                // value stays 0.
                double ElectricMeterReadingStart = 0, ElectricMeterReadingEnd = 0, ElectricMeterReadingDiffrence = 0;
                // TryParse uses the current culture, so a reading written with a different decimal
                // separator may fail to parse and leave the difference at 0.
                if (double.TryParse(obj.MeterReadingStart, out ElectricMeterReadingStart) &&
                    double.TryParse(obj.MeterReadingEnd, out ElectricMeterReadingEnd))
                {
                    ElectricMeterReadingDiffrence = ElectricMeterReadingEnd - ElectricMeterReadingStart;
                }
                paremeters.Add(new Parameter("@MeterReadingDiff", ElectricMeterReadingDiffrence));

                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 8 lists pending heats for an entity and a plant list. The production date
        /// filter is optional.
        /// </summary>
        public async Task<DataTable> GetPendingHeatDetails(MeltingMasterEntries obj)
        {
            try
            {
                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 8));
                paremeters.Add(new Parameter("@EntityId", obj.EntityId));
                paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

                // A default (MinValue) date leaves @ProductionDate off, so the call then carries
                // no date filter.
                if (obj.ProductionDate != null && obj.ProductionDate != DateTime.MinValue)
                {
                    paremeters.Add(new Parameter("@ProductionDate", obj.ProductionDate));
                }

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "App_ManageMeltingEntryUpdate", paremeters);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 10 returns the correction rows for one batch.
        /// </summary>
        public async Task<DataTable> GetBatchWiseCorrection(MeltingMasterEntries obj)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 10));
                paremeters.Add(new Parameter("@BatchId", obj.Batchid));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "App_ManageMeltingEntryUpdate", paremeters);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 12 narrows the corrections by type, charge, metal, method and plant. ChargeName
        /// is sent without a null check here.
        /// </summary>
        public async Task<DataTable> GetBatchWiseCorrectionDetails(MeltingMasterEntries obj)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 12));
                paremeters.Add(new Parameter("@BatchId", obj.Batchid));
                paremeters.Add(new Parameter("@IsType", obj.ISTYPE));
                paremeters.Add(new Parameter("@ChargeName", obj.ChargeName));
                paremeters.Add(new Parameter("@MetalId", obj.MetalID));
                paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "App_ManageMeltingEntryUpdate", paremeters);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 9 inserts correction charges for a batch. Both timestamps use DateTime.Now, as
        /// in UpdateConsumptionDetails.
        /// </summary>
        public async Task<int> InsertCorrectionDetails(Models.Request.GetUpdateMeltingEntryWeb obj, DataTable Dt_chargeEntry)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 9));

                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                paremeters.Add(new Parameter("@CreatedON", DateTime.Now));
                paremeters.Add(new Parameter("@EntityId", obj.EntityId));
                paremeters.Add(new Parameter("@ModifiedDateTime", DateTime.Now));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                // Without charge rows, @ChargeTable is left off and only the batch-level flags are
                // sent.
                if (Dt_chargeEntry != null && Dt_chargeEntry.Rows.Count > 0)
                {
                    string XML = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        Dt_chargeEntry.TableName = "ChargingTable";
                        Dt_chargeEntry.WriteXml(sw);
                        XML = sw.ToString();
                    }
                    paremeters.Add(new Parameter("@ChargeTable", XML));
                }
                paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
                paremeters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));
                if (obj.ISCORRECTIONWISE)
                    paremeters.Add(new Parameter("@IsCorrectionWise", obj.ISCORRECTIONWISE));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }


        public async Task<int> UpdateCorrectionDetails(Models.Request.GetUpdateMeltingEntryWeb obj, DataTable Dt_chargeEntry)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 11));

                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                paremeters.Add(new Parameter("@CreatedON", DateTime.Now));
                paremeters.Add(new Parameter("@EntityId", obj.EntityId));
                paremeters.Add(new Parameter("@ModifiedDateTime", DateTime.Now));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                if (Dt_chargeEntry != null && Dt_chargeEntry.Rows.Count > 0)
                {
                    string XML = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        Dt_chargeEntry.TableName = "ChargingTable";
                        Dt_chargeEntry.WriteXml(sw);
                        XML = sw.ToString();
                    }
                    paremeters.Add(new Parameter("@ChargeTable", XML));
                }
                paremeters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
                paremeters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));
                if (obj.ISCORRECTIONWISE)
                    paremeters.Add(new Parameter("@IsCorrectionWise", obj.ISCORRECTIONWISE));
                paremeters.Add(new Parameter("@IsType", obj.ISTYPE));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }
        /// <summary>
        /// Selector 13 sends only the user and batch. The answer is the procedure's RETURN code.
        /// </summary>
        public async Task<int> CheckConsumption(Models.Request.GetUpdateMeltingEntryWeb obj)
        {
            try
            {

                List<Parameter> paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Parameter", 13));

                paremeters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                paremeters.Add(new Parameter("@BatchId", obj.BatchID));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                paremeters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("App_ManageMeltingEntryUpdate", paremeters, CommandType.StoredProcedure);

            }
            catch (Exception E)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a new melting and pouring entry through PourEntry selector 12. It shares most
        /// fields with UpdateMeltingEntry but differs in its empty-value rules and in two extra
        /// flags.
        /// </summary>
        public async Task<int> InsertProductionSandPouringAsync(Models.Request.GetUpdateMeltingEntryWeb obj,DataTable dt_Image,DataTable chargeEntry_Table,DataTable RREntry_Table, DataTable dtTappingDetail, DataTable DTLiningDetails)
        {
            var productionParameters = new List<Parameter>
            {
                new Parameter("@Parameter", 12),
                new Parameter("@CreatedBY", obj.CreatedBY),
                new Parameter("@CreatedOn", obj.CreatedON),
                new Parameter("@EntityId", obj.EntityId),
                new Parameter("@Furnaceid", obj.Furnaceid),
                new Parameter("@NoofHeat", obj.NoofHeat),
                new Parameter("@OurEntryNo", obj.OurEntryNo),
                new Parameter("@batchno", obj.BatchNo),
                new Parameter("@Furnace", obj.Furnace),
                new Parameter("@Shift", obj.Shift),
                new Parameter("@ProductionDate", obj.ProductionDate),
                new Parameter("@MetalID", obj.MetalID),
                new Parameter("@EmployeeId", obj.EmployeeId),
                new Parameter("@LogsheetNo", obj.LogsheetNo),
                new Parameter("@TimeDuration", obj.TimeDuration),
                new Parameter("@Reason", obj.Reason),
                new Parameter("@FurnaceReadingDiff", obj.FurnaceReadingDiff),
                new Parameter("@MeterReadingDiff", obj.MeterReadingDiff),
                new Parameter("@FurnaceMultiplicationFactor", obj.FurnaceMultiplicationFactor),
                new Parameter("@MeterMultiplicationFactor", obj.MeterMultiplicationFactor)
             };

            
            // string.IsNullOrEmpty skips both null and empty text. UpdateMeltingEntry's
            // temperature checks skip only the empty string.
            if (!string.IsNullOrEmpty(obj.MeltingTemp)) productionParameters.Add(new Parameter("@MeltingTemp", obj.MeltingTemp));
            if (!string.IsNullOrEmpty(obj.FirstBoxPouringTemp)) productionParameters.Add(new Parameter("@FirstBoxPouringTemp", obj.FirstBoxPouringTemp));
            if (!string.IsNullOrEmpty(obj.LastBoxPouringTemp)) productionParameters.Add(new Parameter("@LastBoxPouringTemp", obj.LastBoxPouringTemp));
            // The three times are always sent here, MinValue included. UpdateMeltingEntry leaves
            // an unset time off.
            productionParameters.Add(new Parameter("@StartTime", obj.StartTime));
            productionParameters.Add(new Parameter("@EndTime", obj.EndTime));
            productionParameters.Add(new Parameter("@SuperHeatTime", obj.SuperHeatTime));

            if (!string.IsNullOrEmpty(obj.FurnaceReadingStart))
                productionParameters.Add(new Parameter("@FurnaceReadingStart", obj.FurnaceReadingStart));
            if (!string.IsNullOrEmpty(obj.FurnaceReadingEnd))
                productionParameters.Add(new Parameter("@FurnaceReadingEnd", obj.FurnaceReadingEnd));
            if (!string.IsNullOrEmpty(obj.MeterReadingStart))
                productionParameters.Add(new Parameter("@MeterReadingStart", obj.MeterReadingStart));
            if (!string.IsNullOrEmpty(obj.MeterReadingEnd))
                productionParameters.Add(new Parameter("@MeterReadingEnd", obj.MeterReadingEnd));
            if (!string.IsNullOrEmpty(obj.ElectricMeterReadingUnitConsumed))
                productionParameters.Add(new Parameter("@ElectricMeterReadingUnitConsumed", obj.ElectricMeterReadingUnitConsumed));

            if (!string.IsNullOrEmpty(obj.FurnaceUnitConsumed))
                productionParameters.Add(new Parameter("@FurnaceUnitConsumed", obj.FurnaceUnitConsumed));

            // Tapping and lining rows are omitted when their tables are null or empty, the same as
            // in the update path.
            if (dtTappingDetail != null && dtTappingDetail.Rows.Count > 0)
            {
                string XMLTapping = "";
                using (StringWriter sw = new StringWriter())
                {
                    dtTappingDetail.TableName = "TappingDetails";
                    dtTappingDetail.WriteXml(sw);
                    XMLTapping = sw.ToString();
                }
                productionParameters.Add(new Parameter("@TappingDetails", XMLTapping));
            }
            
            if (DTLiningDetails != null && DTLiningDetails.Rows.Count > 0)
            {
                string XMLTapping = "";
                using (StringWriter sw = new StringWriter())
                {
                    DTLiningDetails.TableName = "LiningDetails";
                    DTLiningDetails.WriteXml(sw);
                    XMLTapping = sw.ToString();
                }
                productionParameters.Add(new Parameter("@LiningDetails", XMLTapping));
            }

            // The charge XML is added inside the using block, before the writer is disposed,
            // because ToString is read straight into the parameter.
            if (chargeEntry_Table != null && chargeEntry_Table.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    chargeEntry_Table.TableName = "ChargingTable";
                    chargeEntry_Table.WriteXml(sw);
                    productionParameters.Add(new Parameter("@ChargeTable", sw.ToString()));
                }
            }

            productionParameters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingQnty));
            productionParameters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            productionParameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
            productionParameters.Add(new Parameter("@IsCastLyt", obj.IsCastLyt));

            // @RR is always sent, as an empty string without rows, so its presence does not depend
            // on the table.
            string xmlRR = string.Empty;
            if (RREntry_Table != null && RREntry_Table.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    RREntry_Table.TableName = "RRTable";
                    RREntry_Table.WriteXml(sw);
                    xmlRR = sw.ToString();
                }
            }
            productionParameters.Add(new Parameter("@RR", xmlRR));
            productionParameters.Add(new Parameter("@isPouring", obj.isPouring));
            productionParameters.Add(new Parameter("@PlantId", obj.PlantId));
            // @PlanMasterID is sent only by this PourEntry write. UpdateMeltingEntry does not
            // include it.
            productionParameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            productionParameters.Add(new Parameter("@IsMeltConvertToRR", obj.IsMeltConvertToRR));

            // Unlike the update methods, image paths are left off entirely when there are no rows,
            // instead of being sent as an empty string.
            if (dt_Image != null && dt_Image.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt_Image.TableName = "ImagePath";
                    dt_Image.WriteXml(sw);
                    productionParameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                }
            }

            // Same @RETURN_VALUE parameter as the other int-returning methods, built with an
            // object initializer.
            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            productionParameters.Add(returnParameter);

            // No try/catch here, so any database exception propagates to the caller directly.
            return await dbContext.GetResultFromReturnParameterAsync("PourEntry", productionParameters, CommandType.StoredProcedure);
        }
    }
}
