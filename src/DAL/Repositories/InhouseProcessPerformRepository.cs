/*
 * Wraps the stored procedures behind in-house process work (stock transfer, batches, shifts,
 * reasons, floor inventory and machine-shop booking time) and returns their output as DataTables,
 * counts, typed objects or a return code. Each method builds its own parameter list, usually led
 * by an @Parameter value that tells a shared procedure such as InHouseProcess_stockTransfer which
 * query to run. It then adds the required filters and only those optional ids or flags that are
 * set. Most requests arrive as one InhouseProcessPerformRequestContext, and each method reads only
 * the fields it needs; nothing is kept between calls beyond the context from BaseRepository.
 */
using System;
using DAL.Entities;
using DAL.Models;
using DAL.Models.Request;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace DAL
{
    internal class InhouseProcessPerformRepository : BaseRepository
    {
        public InhouseProcessPerformRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Counts stock through InHouseProcess_stockTransfer, sending the casting id as a quoted
        /// string and the process string with its first character removed.
        /// </summary>
        public async Task<int> GetCastingGradeprocessStock(DAL.Models.Request.InhouseProcessPerformRequestContext obj)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 4));
            // The casting id is wrapped in single quotes, so a value X is sent as 'X';
            // GetBatchDetails builds the same string.
            paremeters.Add(new Parameter("@CastingIDString", "'" + obj.CastingID + "'"));
            paremeters.Add(new Parameter("@MetalID", obj.MetalID));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            paremeters.Add(new Parameter("@EntityID", obj.EntityId));
            // Process ids are sent only when the string is non-empty. Substring(1, Length - 1)
            // keeps everything after the first character, so ",A,B" becomes "A,B" and a
            // one-character string becomes empty.
            if(obj.ProcessIdstring != null && obj.ProcessIdstring != string.Empty)
            {
                var processstring = obj.ProcessIdstring.Substring(1, obj.ProcessIdstring.Length - 1);
                paremeters.Add(new Parameter("@ProcessIDString", processstring));
            }
            
           

            // The procedure's count is returned as is; ConfigureAwait(false) lets the continuation
            // run without going back to the caller's context.
            var result = await dbContext.CountAsync("InHouseProcess_stockTransfer", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Get The Casting Stock
        /// </summary>
        /// <typeparam name="T">Response Class</typeparam>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<T> GetCastingStockAsync<T>(InhouseProcessPerformRequestContext obj) where T:class
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            // The casting id is optional here: an empty Guid leaves @CastingID out, so the
            // procedure gets no casting filter, while plant and entity are always sent.
            if(obj.CastingID != null && obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            // T is the caller's response type; GetAsync maps the procedure's result into it.
            var stockList = await dbContext.GetAsync<T>("InHouseProcess_stockTransfer", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            return stockList;
        }
        /// <summary>
        /// Get the batch details
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <param name="MethodFlag">Get/Save Method</param>
        /// <param name="IsCastCodeEnable">IsFWM</param>
        /// <returns></returns>
        public async Task<DataTable> GetBatchDetails(InhouseProcessPerformRequestContext obj, int MethodFlag, bool IsCastCodeEnable , bool PrintOrderNo)
        {
            // Uses the same casting-id quoting and process-string trimming as
            // GetCastingGradeprocessStock, then adds the caller's method flag, cast-code and
            // print-order switches, and the request's edit flag.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@CastingIDString", "'" + obj.CastingID + "'"));
            parameters.Add(new Parameter("@MetalID", obj.MetalID));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            if(obj.ProcessIdstring != null &&  obj.ProcessIdstring != string.Empty)
            {
                var processstring = obj.ProcessIdstring.Substring(1, obj.ProcessIdstring.Length - 1);
                parameters.Add(new Parameter("@ProcessIDString", processstring));
            }
            parameters.Add(new Parameter("@MethodFlag", MethodFlag));
            parameters.Add(new Parameter("@IsCastCodeEnable", IsCastCodeEnable));
            parameters.Add(new Parameter("@IsEdit", obj.IsEdit));
            parameters.Add(new Parameter("@PrintOrderNo", PrintOrderNo));
            // Runs through the synchronous GetTabularResult, so the query has finished before the
            // task is returned.
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);

            return dt;
        }

        /// <summary>
        /// Get The Rejection and Rework Details
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetRejectionReworkProcess(InhouseProcessPerformRequestContext obj)
        {
            var parameters = new List<Parameter>();
            // Unlike most calls here, process, entity and plant are all sent unconditionally.
            parameters.Add(new Parameter("@Parameter", 49));
            parameters.Add(new Parameter("@ProcessID", obj.ProcessId));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));

            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
            return dt;
        }

        /// <summary>
        /// Get The Shift Details
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetShift(InhouseProcessPerformRequestContext obj)
        {
            // Shift lookups go to SP_EmployeeDetails rather than the stock-transfer procedure;
            // GetShiftStartEndTime calls the same procedure with a shift id.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 20));
            parameters.Add(new Parameter("@ShiftType", obj.ShiftType));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // Process, equipment and forging filters are each added only when set; empty Guids and
            // an IsForgingProc of 0 are left out.
            if(obj.ProcessId != null && obj.ProcessId != Guid.Empty)
                parameters.Add(new Parameter("@ProcessId", obj.ProcessId));

            if (obj.EquipmentId != null && obj.EquipmentId != Guid.Empty)
                parameters.Add(new Parameter("@EquipmentId", obj.EquipmentId));

            if (obj.IsForgingProc != 0)
                parameters.Add(new Parameter("@IsForging", obj.IsForgingProc));

            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
            return dt;
        }

        /// <summary>
        /// Get the casting process weight
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<T> GetCastingProcessWeight<T>(InhouseProcessPerformRequestContext obj) where T:class
        {
            var paremeters = new List<Parameter>();
            // Casting, process and metal are all sent even when empty, and no plant or entity
            // filter is passed.
            paremeters.Add(new Parameter("@Parameter", 37));
            paremeters.Add(new Parameter("@CastingID", obj.CastingID));
            paremeters.Add(new Parameter("@ProcessID", obj.ProcessId));
            paremeters.Add(new Parameter("@MetalId", obj.MetalID));
            var casting = await dbContext.GetAsync<T>("InHouseProcess_stockTransfer", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
            return casting;
        }

        /// <summary>
        /// Get the Default Inspection from Earlier Process
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetRouteCardEarlierProcessDefaultInspection(InhouseProcessPerformRequestContext obj)
        {
            var parameters = new List<Parameter>();
            // Reads the default inspection from the earlier process of a route card, passing
            // casting, part, process and metal together.
            parameters.Add(new Parameter("@Parameter", 40));
            parameters.Add(new Parameter("@CastingID", obj.CastingID));
            parameters.Add(new Parameter("@PartId", obj.PartId));
            parameters.Add(new Parameter("@ProcessID", obj.ProcessId));
            parameters.Add(new Parameter("@MetalID", obj.MetalID));
            var rclist = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
            return rclist;
        }

        /// <summary>
        /// Get the casting and batch details for selected process and heat details
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetAllCastingDetailsForSelectedProcessAndHeat(InhouseProcessPerformRequestContext obj,bool PrintOrderNo , int MethodFlag)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 53));
            // A BatchId of 0 means no batch filter, so @ProductionBatchID is left out; casting id
            // and casting name are likewise optional and skipped when empty.
            if (obj.BatchId != 0)
                parameters.Add(new Parameter("@ProductionBatchID", obj.BatchId));
            parameters.Add(new Parameter("@PrintOrderNo", PrintOrderNo));
            parameters.Add(new Parameter("@CycleID", obj.CycleID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdstring));
            
            if (obj.CastingID != null && obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));
            if (obj.CastingName != null && obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            // The request's IsQCInspection value is what the procedure receives as @PageType.
            parameters.Add(new Parameter("@PageType", obj.IsQCInspection));
            // The date range and method flag are passed as given, with no check here that DateFrom
            // comes before DateTo.
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@MethodFlag", MethodFlag));

            var castingList = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
            return castingList;
        }

        /// <summary>
        /// Get the Shift Start and End Time
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetShiftStartEndTime(InhouseProcessPerformRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            // Looks up one shift's start and end time by shift id and entity, using the same
            // SP_EmployeeDetails procedure as GetShift.
            parameters.Add(new Parameter("@ShiftId", obj.ShiftId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            
            var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
            return dt;
        }
        /// <summary>
        /// Get the Drawing Number
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetDrawingNo(InhouseProcessPerformRequestContext obj)
        {
            var parameters = new List<Parameter>();
            // Drawing numbers come from the Casting_Master procedure; the casting id is optional,
            // but the metal id is always sent.
            parameters.Add(new Parameter("@Parameter", 137));
            if(obj.CastingID != null && obj.CastingID != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", obj.CastingID));
            }
                parameters.Add(new Parameter("@MetalID", obj.MetalID));
           var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            return dt;
        }

        /// <summary>
        /// Get the Reasons
        /// </summary>
        /// <param name="EntityId">Entity ID</param>
        /// <param name="ProcessId">Process ID</param>
        /// <param name="Molding">Molding Process</param>
        /// <param name="Core">Core Process</param>
        /// <param name="CastRejection">Casting Rejection Process</param>
        /// <param name="Machining">Machining Process</param>
        /// <returns></returns>
        public async Task<DataTable> GetReason(int EntityId, Guid ProcessId,int Molding , int Core , int CastRejection , int Machining)
        {
            // Each process-type flag uses 2 to mean leave this filter out, and any other value,
            // such as 0 or 1, is passed to the Production procedure. For example, Molding 1, Core
            // 2, CastRejection 2 and Machining 0 send only @Molding 1 and @Machining 0.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
            parameters.Add(new Parameter("@EntityID", EntityId));
            if(Molding != 2)
                parameters.Add(new Parameter("@Molding", Molding));

            if (Core != 2)
                parameters.Add(new Parameter("@Core", Core));

            if (CastRejection != 2)
                parameters.Add(new Parameter("@CastRejection", CastRejection));

            if (Machining != 2)
                parameters.Add(new Parameter("@Machining", Machining));

            // An empty process id is left out, so the reasons are not narrowed by process.
            if (ProcessId != null && ProcessId != Guid.Empty)
                parameters.Add(new Parameter("@ProcessID", ProcessId));
            // @IsMachiningWithDelay is always sent as true, and callers cannot change it.
            parameters.Add(new Parameter("@IsMachiningWithDelay", true));
            var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            return dt;
        }

        /// <summary>
        /// Get the Floor inventory details
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<DataTable> GetFloorInventoryDet(InhouseProcessPerformRequestContext obj , bool IsInwardBatchWise)
        {
            // Fetch_FloorInventoryDet takes no @Parameter selector; the item, plant, entity and
            // batch-wise flag make up the whole call.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@IsInwardBachWise", IsInwardBatchWise));
            var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_FloorInventoryDet", parameters);
            return dt;
        }

        /// <summary>
        /// Checkbook time
        /// </summary>
        /// <param name="obj">Request Model</param>
        /// <returns></returns>
        public async Task<int> CheckBookTime(GetMachineShopEntry obj)
        {
            // Checks a machine-shop booking's time window through MSProcessPerform, sending the
            // contractor, the transfer start and end dates, and both the run and setup start and
            // end times.
            try
            {
                var Parameters = new List<Parameter>();
                Parameters.Add(new Parameter("@Parameter", 14));
                Parameters.Add(new Parameter("@ContractorID", obj.ContractorID));
                Parameters.Add(new Parameter("@ProcessTransfer_Date", obj.ProcessTransfer_Date));
                Parameters.Add(new Parameter("@ProcessTransfer_EndDate", obj.ProcessTransfer_EndDate));
                Parameters.Add(new Parameter("@StartTime", obj.StartTime));
                Parameters.Add(new Parameter("@EndTime", obj.EndTime));
                Parameters.Add(new Parameter("@SetupStartTime", obj.SetupStartTime));
                Parameters.Add(new Parameter("@SetupEndTime", obj.SetupEndTime));
                // The perform id and machine id are added only when they are non-empty Guids.
                if (obj.MSProcessPerformID != null && obj.MSProcessPerformID != Guid.Empty)
                {
                    Parameters.Add(new Parameter("@MSProcessPerformID", obj.MSProcessPerformID));
                }
                Parameters.Add(new Parameter("@IsSetupNotRequired", obj.IsSetupNotRequired));
                if (obj.MachineId != null && obj.MachineId != Guid.Empty)
                {
                    Parameters.Add(new Parameter("@MachineId", obj.MachineId));
                }
                // The answer comes back as the procedure's RETURN value rather than a result set,
                // so a parameter with ReturnValue direction must be in the list for
                // GetResultFromReturnParameterAsync to read it.
                var ReturnParameter = new Parameter();
                ReturnParameter.ParameterName = "@RETURN_VALUE";
                ReturnParameter.Direction = ParameterDirection.ReturnValue;
                Parameters.Add(ReturnParameter);
                var result = await dbContext.GetResultFromReturnParameterAsync("MSProcessPerform"
                    , Parameters, CommandType.StoredProcedure);

                return result;
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the caught exception with its original stack trace, so
                // errors reach the caller unchanged.
                throw;
            }
        }

    }
}
