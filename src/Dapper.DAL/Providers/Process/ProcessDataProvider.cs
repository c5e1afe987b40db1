/*
 * Supplies process lists, inspection sequence checks, in-house process postings, stock transfers
 * between processes and target-versus-actual reports by delegating to a ProcessRepository set in
 * the internal constructor. Every method forwards its arguments to the repository member of the
 * same name in the same order and returns the result unchanged. Synchronous and async pairs exist
 * for process lists, heat-wise postings and stock transfers, but the pairs do not all take the
 * same parameters. Apart from the repository reference there is no state, so calls need no set
 * order.
 */
using System;
using Dapper;

using System.Threading.Tasks;
using CommonUtilities;
using System.Data;
using System.Collections.Generic;

namespace DAL
{
    public class ProcessDataProvider : BaseDataProvider
    {
        private ProcessRepository processRepository;
        internal ProcessDataProvider(ProcessRepository processRepository)
        {
            this.processRepository = processRepository;
        }
        /// <summary>
        /// All four filters default to false and are forwarded as given.
        /// </summary>
        public DataTable GetProcess(bool isAutoProcess = false, bool isDefault = false, bool IsInspProcess = false, bool isForging = false)
        {
            return processRepository.GetProcess(isAutoProcess, isDefault, IsInspProcess, isForging);
        }
        /// <summary>
        /// Accepts only isAutoProcess and isDefault, so the inspection and forging filters of
        /// GetProcess cannot be set through this async form.
        /// </summary>
        public async Task<IEnumerable<T>> GetProcessAsync<T>(bool isAutoProcess = false, bool isDefault = false) where T : class
        {
            return await processRepository.GetProcessAsync<T>(isAutoProcess, isDefault).ConfigureAwait(false);
        }

        public DataTable GetAllCompletedInspectionProcess(int isMachineShop)
        {
            return processRepository.GetAllCompletedInspectionProcess(isMachineShop);
        }

        public DataTable GetProcessForRateContract()
        {
            return processRepository.GetProcessForRateContract();
        }

        /// <summary>
        /// cycleId and MachineShopType default to 0.
        /// </summary>
        public DataTable FetchPocessNameInhouseOrMachineShop(bool IsMachineShop, int cycleId = 0, int MachineShopType = 0)
        {
            return processRepository.FetchPocessNameInhouseOrMachineShop(IsMachineShop, cycleId, MachineShopType);
        }
        /// <summary>
        /// Dates and times arrive as strings and reach the repository unparsed, and dtBatch is
        /// passed whole. This sync form lacks the end date, plant, remarks, shift and
        /// final-rejection values that the async form carries.
        /// </summary>
        public int InsertInhouseProcessPerformHeatWise(Guid processId, long contractorId, string processTransferDate, string startTime, string endTime, long userId, long entityId,
         bool isCastCodeEnable, Guid machineId, DataTable dtBatch)
        {
            return processRepository.InsertInhouseProcessPerformHeatWise(processId, contractorId, processTransferDate, startTime, endTime, userId, entityId, isCastCodeEnable, machineId, dtBatch);
        }

        /// <summary>
        /// ProcessTransferEnd_Date sits directly after processTransferDate, and both are strings,
        /// as are startTime and endTime. Swapping any of them still compiles, so keep the order
        /// matched to the repository call below.
        /// </summary>
        public async Task<int> InsertInhouseProcessPerformHeatWiseAsync(Guid processId, long contractorId,
         string processTransferDate,string ProcessTransferEnd_Date, string startTime, string endTime, long userId, long entityId,
         bool isCastCodeEnable, Guid machineId, DataTable dtBatch, int plantId, string ProcessRemarks, long ShiftId, bool InspAgainstFinalRej)
        {
            return await processRepository.InsertInhouseProcessPerformHeatWiseAsync(processId, contractorId,processTransferDate, ProcessTransferEnd_Date, startTime, endTime, userId, entityId,
                isCastCodeEnable, machineId, dtBatch, plantId, ProcessRemarks, ShiftId, InspAgainstFinalRej).ConfigureAwait(false);
        }

        /// <summary>
        /// All thirteen values are forwarded in order. transferFromProcessId and
        /// transferToProcessId are both Guids, so reversing them would compile unnoticed.
        /// </summary>
        public int ProcessStockTransfer(Guid castingId, Guid partId, long metalId, Guid transferFromProcessId, Guid transferToProcessId, int transferQty,
         string processTransferDate, string transferStartTime, string transferEndTime, long userId, long entityId, long contractorId, DataTable dtBatch)
        {
            return processRepository.ProcessStockTransfer(castingId, partId, metalId, transferFromProcessId, transferToProcessId, transferQty, processTransferDate,
             transferStartTime, transferEndTime, userId, entityId, contractorId, dtBatch);
        }

        /// <summary>
        /// Takes the same thirteen parameters as ProcessStockTransfer and awaits with
        /// ConfigureAwait(false), so the continuation does not return to the caller's context.
        /// </summary>
        public async Task<int> ProcessStockTransferAsync(Guid castingId, Guid partId, long metalId, Guid transferFromProcessId, Guid transferToProcessId, int transferQty,
         string processTransferDate, string transferStartTime, string transferEndTime, long userId, long entityId, long contractorId, DataTable dtBatch)
        {
            return await processRepository.ProcessStockTransferAsync(castingId, partId, metalId, transferFromProcessId, transferToProcessId, transferQty, processTransferDate, transferStartTime, transferEndTime, userId, entityId, contractorId, dtBatch).ConfigureAwait(false);
        }

        public DataTable GetInspectionSeq()
        {
            return processRepository.GetInspectionSeq();
        }

        public DataTable CheckProcessIsInspection(Guid processID)
        {
            return processRepository.CheckProcessIsInspection(processID);
        }

        /// <summary>
        /// The Check methods return the repository's value unchanged; this class gives no meaning
        /// to particular results.
        /// </summary>
        public int CheckInspProcessIsUsed(Guid processId)
        {
            return processRepository.CheckInspProcessIsUsed(processId);
        }

        /// <summary>
        /// The whole process table is sent in one call rather than row by row.
        /// </summary>
        public int CheckInspectionProcessIsInseq(DataTable dtProcess)
        {
            return processRepository.CheckInspectionProcessIsInseq(dtProcess);
        }

        public int CheckSeqAlreadyExistSameAsBlockProcess(Guid processId, int seq)
        {
            return processRepository.CheckSeqAlreadyExistSameAsBlockProcess(processId, seq);
        }

        public DataTable GetSubProcess(Guid castingID,int metalId,Guid processID)
        {
            return processRepository.GetSubProcess(castingID,metalId,processID);
        }

        /// <summary>
        /// Unlike the posting methods, these report methods take DateTime ranges and a plant id
        /// string, and forward them without range checks.
        /// </summary>
        public DataTable MachiningTargetVSActual(Guid castingId,  string castingName,DateTime fromDate,DateTime toDate,string plantIdString,int entityId)
        {
            return processRepository.MachiningTargetVSActual(castingId, castingName, fromDate, toDate, plantIdString, entityId);
        }

        /// <summary>
        /// Adds processId as the last argument compared with MachiningTargetVSActual.
        /// </summary>
        public DataTable ProductionTargetVSActual(Guid castingId, string castingName,DateTime fromDate,DateTime toDate,string plantIdString,int entityId, Guid processId)
        {
            return processRepository.ProductionTargetVSActual(castingId, castingName,fromDate,toDate,plantIdString,entityId, processId);
        }

        /// <summary>
        /// machineId leads the argument list here, ahead of the casting filters.
        /// </summary>
        public DataTable MachiningConsumableReport(Guid machineId, Guid castingId, string castingName,DateTime fromDate,DateTime toDate,string plantIdString,int entityId)
        {
            return processRepository.MachiningConsumableReport(machineId ,castingId, castingName,fromDate,toDate,plantIdString,entityId);
        }

        public DataTable FetchProcessToProcess()
        {
            return processRepository.FetchProcessToProcess();
        }

        public DataTable FetchProcessFromProcess()
        {
            return processRepository.FetchProcessFromProcess();
        }

        public DataTable FetchPocessNameAutoProcessOff()
        {
            return processRepository.FetchPocessNameAutoProcessOff();
        }

        public DataTable FetchPocessInsepectionOrDefault()
        {
            return processRepository.FetchPocessInsepectionOrDefault();
        }

        /// <summary>
        /// userType is a string while the other filters are ints and a bool; all five reach the
        /// repository unchanged.
        /// </summary>
        public DataTable FetchToProcessNameAccrdingUser(int userId, bool autoProcess, int isStockTransReq, int cycleID, string userType)
        {
            return processRepository.FetchToProcessNameAccrdingUser(userId, autoProcess, isStockTransReq, cycleID, userType);
        }

        public DataTable GetPageCode(Guid processId)
        {
            return processRepository.GetPageCode(processId);
        }

        public DataTable GetShortCode(Guid processId)
        {
            return processRepository.GetShortCode(processId);
        }

        public DataTable GetPrevProcessProcessPerform(int fetchAll,bool autoProcess,int cycleID)
        {
            return processRepository.GetPrevProcessProcessPerform(fetchAll, autoProcess, cycleID);
        }

        public DataTable GetFromProcessNameOfAllFlag(Guid castingID, int metalID, int cycleID)
        {
            return processRepository.GetFromProcessNameOfAllFlag(castingID, metalID, cycleID);
        }
       
     }
}
