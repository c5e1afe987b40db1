/*
 * Wraps calls to stored procedures about processes behind methods that each build a fresh list of
 * named Parameter objects and pass it to the inherited dbContext. Most methods pass a fixed
 * integer in @Parameter to one of a few shared procedures, so the same procedure serves many
 * methods that differ only in that integer and the extra parameters they add. Reads return a
 * DataTable, or a typed sequence for GetProcessAsync. Checks and inserts return an int, either
 * from GetResultFromReturnParameter after adding a ReturnValue parameter, or from InsertAsync.
 * Batch and route rows are sent to the database as XML text written from a caller's DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using Dapper;
using DAL.Models;
using CommonUtilities;
using StoredProcedures = DAL.Models.StoredProcedure;

namespace DAL
{
    /// <summary>
    /// Repository Class for database operation related to Process
    /// </summary>
    class ProcessRepository : BaseRepository
    {
        /// <summary>
        /// dbContext, used by every method below, is not declared in this class, so it is inherited
        /// from BaseRepository, which receives the context here.
        /// </summary>
        public ProcessRepository(DbContext dbContext) : base(dbContext)
        {

        }



        /// <summary>
        /// Get Process based on Parameters
        /// </summary>
        /// <param name="isAutoProcess"></param>
        /// <param name="isDefault"></param>
        /// <returns></returns>
        public DataTable GetProcess(bool isAutoProcess, bool isDefault, bool IsInspection, bool isForging)
        {
            // All four flags are always sent, false ones included, and FetchProcessName gets no
            // @Parameter value, unlike most other calls in this class.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@AutoProcess", isAutoProcess));
            paremeters.Add(new Parameter("@IsDefault", isDefault));
            paremeters.Add(new Parameter("@IsInspProcess", IsInspection));
            paremeters.Add(new Parameter("@IsForging", isForging));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchProcessName", paremeters);
        }

        public async Task<IEnumerable<T>> GetProcessAsync<T>(bool isAutoProcess, bool isDefault) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@AutoProcess", isAutoProcess));
            paremeters.Add(new Parameter("@IsDefault", isDefault));
            return await dbContext.GetAllAsync<T>("FetchProcessName", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable GetAllCompletedInspectionProcess(int isMachineShop)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Uses 38 against InHouseProcess_stockTransfer; CheckInspProcessIsUsed uses the same
            // number against Process_Master. The machine-shop flag is taken as an int here, while
            // FetchPocessNameInhouseOrMachineShop takes it as a bool.
            paremeters.Add(new Parameter("@Parameter", 38));
            paremeters.Add(new Parameter("@IsMachineShop", isMachineShop));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.InHouseProcess_stockTransfer, paremeters);
        }

        public DataTable GetProcessForRateContract()
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Only the selector is sent, so the result depends on nothing the caller supplies.
            paremeters.Add(new Parameter("@Parameter", 10));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", paremeters);

        }

        public DataTable FetchPocessNameInhouseOrMachineShop(Boolean IsMachineShop, Int32 cycleId, Int32 MachineShopType)
        {
            // All three filters are always sent, so a cycleId or MachineShopType of 0 reaches the
            // procedure as 0 rather than being left out.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 22));
            paremeters.Add(new Parameter("@IsMachineShop", IsMachineShop));
            paremeters.Add(new Parameter("@CycleID", cycleId));
            paremeters.Add(new Parameter("@MachineShopType", MachineShopType));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", paremeters);
            
        }

        public int InsertInhouseProcessPerformHeatWise(Guid processId, long contractorId, string processTransferDate,
            string startTime, string endTime, long userId, long entityId, bool isCastCodeEnable, Guid machineId,
            DataTable dtBatch)
        {
            // The three date and time strings are parsed with Convert.ToDateTime before any
            // database call. Text that cannot be parsed in the current culture throws
            // FormatException, and a null string becomes DateTime.MinValue.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 54));
            paremeters.Add(new Parameter("@ProcessID", processId));
            paremeters.Add(new Parameter("@ContractorID", contractorId));
            paremeters.Add(new Parameter("@ProcessTransfer_Date", Convert.ToDateTime(processTransferDate)));
            paremeters.Add(new Parameter("@StartTime", Convert.ToDateTime(startTime)));
            paremeters.Add(new Parameter("@EndTime", Convert.ToDateTime(endTime)));
            paremeters.Add(new Parameter("@UserID", userId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@IsCastCodeEnable", isCastCodeEnable));
            // The creation stamp is taken from the local clock of the machine running this code,
            // not from the caller.
            paremeters.Add(new Parameter("@Createdon", DateTime.Now));
            // Rework is always 0 on this path; the asynchronous variant sends the same fixed
            // value.
            paremeters.Add(new Parameter("@IsRework", 0));
            // When machineId equals Guid.Empty, @MachineId is left out of the call entirely rather
            // than sent.
            if (machineId != Guid.Empty)
                paremeters.Add(new Parameter("@MachineId", machineId));

            String XMLBatch = "";
            DataTable Dt_batch = dtBatch;
            // A null or row-less batch table means @BatchXMl is not sent at all, so the procedure
            // runs without batch data.
            if (Dt_batch != null && Dt_batch.Rows.Count > 0)
            {
                using (var stringWriter = new System.IO.StringWriter())
                {
                    // Dt_batch refers to the caller's table, not a copy, so the caller's table
                    // keeps the name "BatchTable" after this call. The name matters because
                    // WriteXml uses it as the element name for each row.
                    Dt_batch.TableName = "BatchTable";
                    // WriteXml with a TextWriter writes the data only, with no schema. Each row
                    // becomes a BatchTable element holding one child element per column, inside a
                    // single root element.
                    Dt_batch.WriteXml(stringWriter);
                    XMLBatch = stringWriter.ToString();
                }
                paremeters.Add(new Parameter("@BatchXMl", XMLBatch));
            }

            // The ReturnValue parameter must be in the list before the call so that
            // GetResultFromReturnParameter has a slot to return.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            // The procedure name is a string literal here, while other methods name
            // InHouseProcess_stockTransfer through the StoredProcedures constant.
            return dbContext.GetResultFromReturnParameter("InHouseProcess_stockTransfer", paremeters,
                CommandType.StoredProcedure);
        }

        public async Task<Int32> InsertInhouseProcessPerformHeatWiseAsync(Guid processId, long contractorId, string processTransferDate,string ProcessTransferEnd_Date,
            string startTime, string endTime, long userId, long entityId, bool isCastCodeEnable, Guid machineId,
            DataTable dtBatch, int plantId, String ProcessRemarks, Int64 ShiftId, Boolean InspAgainstFinalRej)
        {
            // Same selector 54 as the synchronous version, but it also sends an end date, remarks,
            // plant, shift and final-rejection flag.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 54));
            paremeters.Add(new Parameter("@ProcessID", processId));
            paremeters.Add(new Parameter("@ContractorID", contractorId));
            // Unlike the synchronous version, the date and time strings are passed through
            // unparsed, so their format is whatever the caller supplies.
            paremeters.Add(new Parameter("@ProcessTransfer_Date", processTransferDate));
            paremeters.Add(new Parameter("@ProcessTransferEnd_Date", ProcessTransferEnd_Date));
            paremeters.Add(new Parameter("@StartTime", startTime));
            paremeters.Add(new Parameter("@EndTime", endTime));
            paremeters.Add(new Parameter("@UserID", userId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@IsCastCodeEnable", isCastCodeEnable));
            DateTime date = DateTime.Now;
            // The creation stamp is sent as text in month-day-year order with a 24-hour time, so
            // the afternoon hour 14 appears as "14", not "02".
            string formattedDate = date.ToString("MM-dd-yyyy HH:mm:ss"); 
            paremeters.Add(new Parameter("@Createdon", formattedDate));
            paremeters.Add(new Parameter("@IsRework", 0));
            paremeters.Add(new Parameter("@ProcessRemarks", ProcessRemarks));
            // A ShiftId of 0 means no shift: @ShiftId is omitted rather than sent as 0.
            if (ShiftId != 0)
                paremeters.Add(new Parameter("@ShiftId", ShiftId));
            // PageType is always 0 on this path.
            paremeters.Add(new Parameter("@PageType", 0));
            paremeters.Add(new Parameter("@PlantId", plantId));
            paremeters.Add(new Parameter("@InspAgainstFinalRej", InspAgainstFinalRej));

            if (machineId != Guid.Empty)
                paremeters.Add(new Parameter("@MachineId", machineId));

            String XMLBatch = "";
            DataTable Dt_batch = dtBatch;
            // Same serialization as the synchronous insert: it renames the caller's table to
            // "BatchTable" and skips @BatchXMl when the table is null or has no rows.
            if (Dt_batch != null && Dt_batch.Rows.Count > 0)
            {
                using (var stringWriter = new System.IO.StringWriter())
                {
                    Dt_batch.TableName = "BatchTable";
                    Dt_batch.WriteXml(stringWriter);
                    XMLBatch = stringWriter.ToString();
                }
                paremeters.Add(new Parameter("@BatchXMl", XMLBatch));
            }            

            // No ReturnValue parameter is added on this path, so the int comes straight from
            // InsertAsync.
            return await dbContext.InsertAsync("InHouseProcess_stockTransfer", paremeters,
                CommandType.StoredProcedure).ConfigureAwait(false);
        }



        public int ProcessStockTransfer(Guid castingId, Guid partId, long metalId, Guid transferFromProcessId, Guid transferToProcessId, int transferQty,
            string processTransferDate, string transferStartTime, string transferEndTime, long userId, long entityId, long contractorId, DataTable dtBatch)
        {
            // @ProcessID carries the source process and @ProcessIDTransferTo the destination, with
            // the quantity moved in @Transferqty.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 7));
            paremeters.Add(new Parameter("@CastingId", castingId));
            paremeters.Add(new Parameter("@PartId", partId));
            paremeters.Add(new Parameter("@MetalID", metalId));
            paremeters.Add(new Parameter("@ProcessID", transferFromProcessId));
            paremeters.Add(new Parameter("@ProcessIDTransferTo", transferToProcessId));
            paremeters.Add(new Parameter("@Transferqty", transferQty));
            // The parsing rules match the heat-wise insert: unparseable text throws
            // FormatException, and a null string becomes DateTime.MinValue.
            paremeters.Add(new Parameter("@ProcessTransfer_Date", Convert.ToDateTime(processTransferDate)));
            paremeters.Add(new Parameter("@StartTime", Convert.ToDateTime(transferStartTime)));
            paremeters.Add(new Parameter("@EndTime", Convert.ToDateTime(transferEndTime)));
            paremeters.Add(new Parameter("@UserID", userId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@Createdon", DateTime.Now));
            paremeters.Add(new Parameter("@ContractorID", contractorId));

            // Unlike the heat-wise insert, there is no null or row check here. dtBatch must be
            // non-null, or the TableName assignment throws NullReferenceException. An empty table
            // is still written and sent as XML.
            String XMLBatch = "";
            DataTable Dt_batch = dtBatch;
            using (var stringWriter = new System.IO.StringWriter())
            {
                Dt_batch.TableName = "BatchTable";
                Dt_batch.WriteXml(stringWriter);
                XMLBatch = stringWriter.ToString();
            }
            paremeters.Add(new Parameter("@BatchXMl", XMLBatch));

            // The result is the procedure's return value, read through the ReturnValue parameter.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter(StoredProcedures.InHouseProcess_stockTransfer, paremeters, CommandType.StoredProcedure);
        }

        public async Task<Int32> ProcessStockTransferAsync(Guid castingId, Guid partId, long metalId, Guid transferFromProcessId, Guid transferToProcessId, int transferQty,
            string processTransferDate, string transferStartTime, string transferEndTime, long userId, long entityId, long contractorId, DataTable dtBatch)
        {
            // Builds the same parameter list as ProcessStockTransfer, including the parsed dates
            // and the unconditional batch serialization, so dtBatch must also be non-null here.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 7));
            paremeters.Add(new Parameter("@CastingId", castingId));
            paremeters.Add(new Parameter("@PartId", partId));
            paremeters.Add(new Parameter("@MetalID", metalId));
            paremeters.Add(new Parameter("@ProcessID", transferFromProcessId));
            paremeters.Add(new Parameter("@ProcessIDTransferTo", transferToProcessId));
            paremeters.Add(new Parameter("@Transferqty", transferQty));
            paremeters.Add(new Parameter("@ProcessTransfer_Date", Convert.ToDateTime(processTransferDate)));
            paremeters.Add(new Parameter("@StartTime", Convert.ToDateTime(transferStartTime)));
            paremeters.Add(new Parameter("@EndTime", Convert.ToDateTime(transferEndTime)));
            paremeters.Add(new Parameter("@UserID", userId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@Createdon", DateTime.Now));
            paremeters.Add(new Parameter("@ContractorID", contractorId));

            string XMLBatch = "";
            DataTable Dt_batch = dtBatch;
            using (var stringWriter = new StringWriter())
            {
                Dt_batch.TableName = "BatchTable";
                Dt_batch.WriteXml(stringWriter);
                XMLBatch = stringWriter.ToString();
            }

            paremeters.Add(new Parameter("@BatchXMl", XMLBatch));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            // The ReturnValue parameter is kept on this path, so the list handed to InsertAsync
            // matches the synchronous call exactly.
            paremeters.Add(returnParameter);
            return await dbContext.InsertAsync(StoredProcedures.InHouseProcess_stockTransfer, paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable GetInspectionSeq()
        {
            // Selector 36 alone, with no filter, against Process_Master.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 36));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", paremeters);

        }

        public DataTable CheckProcessIsInspection(Guid processID)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Sends the id unconditionally, unlike CheckInspProcessIsUsed, which leaves it out
            // when the id is unset.
            paremeters.Add(new Parameter("@Parameter", 37));
            paremeters.Add(new Parameter("@ProcessId", processID ));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", paremeters);

        }

        public int CheckInspProcessIsUsed(Guid processId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter",38));
            // The id is sent only when the CommonUtilities extension does not report it as null or
            // empty; otherwise Process_Master runs with just the selector.
            if(!processId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ProcessId", processId));

            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Process_Master", paremeters, CommandType.StoredProcedure);


        }

        public int CheckInspectionProcessIsInseq(DataTable dtRouteProcess)
        {

            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 39));
            String XMLBatch = "";
            DataTable Dt_RouteProcess = dtRouteProcess;
            // A null or row-less route table leaves out @ProcessXML, so only the selector and the
            // return slot are sent.
            if (Dt_RouteProcess != null && Dt_RouteProcess.Rows.Count > 0)
            {
                using (var stringWriter = new System.IO.StringWriter())
                {
                    // The caller's table is renamed, so the XML row elements are named
                    // ProcessTable, and the caller sees the new name afterwards.
                    Dt_RouteProcess.TableName = "ProcessTable";
                    Dt_RouteProcess.WriteXml(stringWriter);
                    XMLBatch = stringWriter.ToString();
                }
                paremeters.Add(new Parameter("@ProcessXML", XMLBatch));
            }

            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Process_Master", paremeters, CommandType.StoredProcedure);

        }

        public int CheckSeqAlreadyExistSameAsBlockProcess(Guid processId, int seq)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 40));
            paremeters.Add(new Parameter("@ProcessId", processId));
            // The integer seq is sent under the name @IsInspSeq.
            paremeters.Add(new Parameter("@IsInspSeq", seq));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Process_Master", paremeters, CommandType.StoredProcedure);

        }


        public DataTable GetSubProcess(Guid castingID, int metalId, Guid processId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Uses selector 152 against Casting_Master. All three ids are always sent, including
            // an empty processId.
            paremeters.Add(new Parameter("@Parameter", 152));
            paremeters.Add(new Parameter("@CastingId", castingID));
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@ProcessId", processId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", paremeters);

        }

        public DataTable MachiningTargetVSActual(Guid castingId, String castingName, DateTime fromDate, DateTime toDate, string plantIdString, Int32 entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Report procedures take no @Parameter selector. CastingId is optional, while the
            // name, date range, plant string and entity are always added.
            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingId", castingId));
            paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@FromDate", fromDate));
            paremeters.Add(new Parameter("@ToDate", toDate));
            paremeters.Add(new Parameter("@PlantIdString", plantIdString));
            paremeters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.MachiningTragetVSActualReport, paremeters);
        }

        public DataTable ProductionTargetVSActual(Guid castingId, String castingName, DateTime fromDate, DateTime toDate, string plantIdString, Int32 entityId, Guid processId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Both ids are optional and are each left out when the extension reports them as null
            // or empty; the remaining filters are always added.
            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingId", castingId));
            if (!processId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ProcessId", processId));
            paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@FromDate", fromDate));
            paremeters.Add(new Parameter("@ToDate", toDate));
            paremeters.Add(new Parameter("@PlantIdString", plantIdString));
            paremeters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.ProductionTargetVSActualReport, paremeters);
        }

        public DataTable MachiningConsumableReport(Guid machineId, Guid castingId, string castingName, DateTime fromDate, DateTime toDate, string plantIdString, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // The casting and machine filters are each optional in the same way; the name, dates,
            // plant string and entity are always sent.
            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingId", castingId));
            if (!machineId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@MachineId", machineId));


            paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@FromDate", fromDate));
            paremeters.Add(new Parameter("@ToDate", toDate));
            paremeters.Add(new Parameter("@PlantIdString", plantIdString));
            paremeters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.MachiningConsumableReport, paremeters);
        }


        public DataTable FetchProcessToProcess()
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Selectors 27 here and 26 in FetchProcessFromProcess form a to/from pair on the same
            // procedure, and neither takes any filter.
            paremeters.Add(new Parameter("@Parameter", 27));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.InHouseProcess_stockTransfer, paremeters);

        }

        public DataTable FetchProcessFromProcess()
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 26));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.InHouseProcess_stockTransfer, paremeters);

        }
        public DataTable FetchPocessNameAutoProcessOff()
        {
            List<Parameter> paremeters = new List<Parameter>();
            // An empty list means FetchProcessName is called with no arguments at all, unlike
            // GetProcess, which always sends four flags.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchProcessName", paremeters);
        }
        public DataTable FetchPocessInsepectionOrDefault()
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Selector 42 alone against Process_Master.
            paremeters.Add(new Parameter("@Parameter", 42));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", paremeters);
        }

        public DataTable FetchToProcessNameAccrdingUser(Int32 userId, bool autoProcess, int isStockTransReq, int cycleID, String userType)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 21));
            // userType must not be null, since ToLower is called on it. The comparison ignores
            // case, so "Admin" or "ADMIN" also leaves out @UserID, and the procedure receives no
            // user filter.
            if (userType.ToLower() != "admin")
            {
                paremeters.Add(new Parameter("@UserID", userId));
            }
            paremeters.Add(new Parameter("@AutoProcess", autoProcess));

            // Convert.ToString of an int never returns null, so only the non-zero test has any
            // effect: a value of 0 leaves @IsStockTransReq out.
            if (Convert.ToString(isStockTransReq) != null  && isStockTransReq != 0)
            {
                paremeters.Add(new Parameter("@IsStockTransReq", isStockTransReq));
            }

            paremeters.Add(new Parameter("@CycleID", cycleID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.InHouseProcess_stockTransfer, paremeters);
        }

        public DataTable GetPageCode(Guid processId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Page code and short code (33, below) are fetched separately from Process_Master,
            // each by the same single process id.
            paremeters.Add(new Parameter("@Parameter", 32));
            paremeters.Add(new Parameter("@ProcessId", processId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", paremeters);
        }

        public DataTable GetShortCode(Guid processId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 33));
            paremeters.Add(new Parameter("@ProcessId", processId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", paremeters);
        }

        public DataTable GetPrevProcessProcessPerform(Int32 fetchAll, bool autoProcess, int cycleID)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // FetchAll is an int flag sent as given, alongside the auto-process flag and the
            // cycle.
            paremeters.Add(new Parameter("@Parameter", 5));
            paremeters.Add(new Parameter("@FetchAll", fetchAll));
            paremeters.Add(new Parameter("@AutoProcess", autoProcess));
            paremeters.Add(new Parameter("@CycleID", cycleID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.InHouseProcess_stockTransfer, paremeters);

        }

        public DataTable GetFromProcessNameOfAllFlag(Guid castingID, int metalID, int cycleID)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 35));
            // An empty casting id leaves out @CastingID, while the metal and cycle ids are always
            // sent, even when they are 0.
            if (castingID != Guid.Empty)
                paremeters.Add(new Parameter("@CastingID", castingID));
            paremeters.Add(new Parameter("@MetalID", metalID));
            paremeters.Add(new Parameter("@CycleID", cycleID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, StoredProcedures.InHouseProcess_stockTransfer, paremeters);

        }

    }
}
