/*
 * Serves melting-shop operations: heat properties and master transactions, charging entries,
 * furnace lining life and heat timing, and entry numbers. It also covers consumption plan and
 * batch reads, updates to melting entries, heats, reference documents and corrections, and
 * sand-pouring issue. Apart from GetDataForConsumptionEdit, every method awaits the matching
 * MeltingRepository method and returns its result. GetDataForConsumptionEdit builds a
 * PouringRequestContext and reads through PouringRepository instead. Both repositories are set by
 * the internal constructor and are the only state. No await here uses ConfigureAwait(false), so
 * continuations resume on any captured synchronization context.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class MeltingDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Named with a leading underscore, unlike the pouring field; both are assigned once and
        /// never replaced.
        /// </summary>
        private MeltingRepository _meltingRepository;
        /// <summary>
        /// No access modifier, so private; only GetDataForConsumptionEdit uses it.
        /// </summary>
        PouringRepository pouringRepository;

        /// <summary>
        /// melltingRepository fills _meltingRepository, and pouringRepository fills the field of
        /// the same name through this.
        /// </summary>
        internal MeltingDataProvider(MeltingRepository melltingRepository, PouringRepository pouringRepository)
        {
            _meltingRepository = melltingRepository;
            this.pouringRepository = pouringRepository;
        }

        #region Insert Melting Details
        /// <summary>
        /// Returns the repository's Boolean as is.
        /// </summary>
        public async Task<Boolean> MeltingHeatProperties_Insert(MeltingHeatProperties meltingHeatProperties)
        {
            return await _meltingRepository.MeltingHeatProperties_Insert(meltingHeatProperties);
        }


        /// <summary>
        /// xmlString is passed alongside the entries object unchanged; it is neither built nor
        /// checked here.
        /// </summary>
        public async Task<Boolean> MeltingMasterTransactions_Insert(MeltingMasterEntries meltingMasterEntries, string xmlString)
        {
            return await _meltingRepository.MeltingMasterTransactions_Insert(meltingMasterEntries, xmlString);
        }

        /// <summary>
        /// Seven scalar arguments go through in order; EntityId is an int while PlantId and Batchid
        /// are long, so callers convert to match.
        /// </summary>
        public async Task<DataTable> GetChargingEntry(int MetalID, string Chargename, bool ConsumptionMethod, int InitialLoad, int EntityId, long PlantId, long Batchid)
        {
            return await _meltingRepository.GetChargingEntry(MetalID, Chargename, ConsumptionMethod, InitialLoad, EntityId, PlantId, Batchid);
        }

        public async Task<DataTable> GetLifeofLining(int furnaceid, int entityId)
        {
            return await _meltingRepository.GetLifeofLining(furnaceid, entityId);
        }

        /// <summary>
        /// Unlike the lining-life and average-time reads, this takes only the furnace id, with no
        /// entity id.
        /// </summary>
        public async Task<DataTable> GetHeatLineNumber(int furnaceid)
        {
            return await _meltingRepository.GetHeatLineNumber(furnaceid);
        }

        public async Task<DataTable> GetAvgHeatTimeFurnaceWise(int furnaceid, int entityId)
        {
            return await _meltingRepository.GetAvgHeatTimeFurnaceWise(furnaceid, entityId);
        }

        public async Task<DataTable> GetFinancialYearMonth(int entityId)
        {
            return await _meltingRepository.GetFinancialYearMonth(entityId);
        }

        /// <summary>
        /// paddingZeros is a string, and both a full date and a separate month int are sent; how
        /// they combine into a number is left to the repository.
        /// </summary>
        public async Task<DataTable> GetEntryNo(string module, string moduleCode, string paddingZeros, DateTime date, int entityId, int month)
        {
            return await _meltingRepository.GetEntryNo(module, moduleCode, paddingZeros, date, entityId, month);

        }

        public async Task<DataTable> GetMeltingStartTime(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetMeltingStartTime(obj);
        }

        public async Task<DataTable> GetFurnaceAvgMin(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetFurnaceAvgMin(obj);
        }
        #endregion

        #region Get Consumption
        public async Task<DataTable> FetchConsumptionPlanWise(MeltingMasterEntries obj)
        {
            return await _meltingRepository.FetchConsumptionPlanWise(obj);
        }

        public async Task<DataTable> FetchConsumptionBatchPlanItemWise(MeltingMasterEntries obj)
        {
            return await _meltingRepository.FetchConsumptionBatchPlanItemWise(obj);
        }

        public async Task<DataTable> GetBatchID(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetBatchID(obj);
        }

        public async Task<DataTable> GetConsumptionDataProduction(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetConsumptionDataProduction(obj);
        }

        public async Task<DataTable> GetDataForConsumptionEditqtyCTYPE(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetDataForConsumptionEditqtyCTYPE(obj);
        }

        public async Task<DataTable> GetDataForConsumptionEdit(MeltingMasterEntries obj)
        {
            // A new PouringRequestContext is made per call, and only BatchId is copied from
            // obj.Batchid. Every other field keeps its default, so the pouring query sees nothing
            // else from the melting entry.
            PouringRequestContext pouringRequestContext = new PouringRequestContext();

            pouringRequestContext.BatchId = obj.Batchid;

            return await pouringRepository.GetDataForConsumptionEdit(pouringRequestContext);
        }

        public async Task<DataTable> GetDateWiseHeatDtl(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetDateWiseHeatDtl(obj);
        }

        public async Task<int> CheckMakePouringForMelting(GetUpdateMeltingEntryWeb obj)
        {
            return await _meltingRepository.CheckMakePouringForMelting(obj);
        }

        /// <summary>
        /// The DataTables share one type and are positional, so swapping two still compiles but
        /// sends the wrong rows; keep this exact order.
        /// </summary>
        public async Task<int> UpdateMeltingEntry(GetUpdateMeltingEntryWeb obj, DataTable dtTappingDetail, DataTable DTLiningDetails, DataTable Dt_RR, DataTable Dt_chargeEntry, DataTable dt_Image, DataTable dtDeleteImage)
        {
            return await _meltingRepository.UpdateMeltingEntry(obj, dtTappingDetail, DTLiningDetails, Dt_RR, Dt_chargeEntry, dt_Image, dtDeleteImage);
        }

        /// <summary>
        /// Charge entry comes before RR here, the reverse of UpdateMeltingEntry's order.
        /// </summary>
        public async Task<int> UpdateConsumptionDetails(GetUpdateMeltingEntryWeb obj, DataTable Dt_chargeEntry, DataTable Dt_RR, DataTable dt_Image)
        {
            return await _meltingRepository.UpdateConsumptionDetails(obj, Dt_chargeEntry, Dt_RR, dt_Image);
        }

        public async Task<DataTable> GetStdVsActualConsumption(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetStdVsActualConsumption(obj);
        }

        public async Task<DataTable> GetHeatDateWise(GetUpdateMeltingEntryWeb obj)
        {
            return await _meltingRepository.GetHeatDateWise(obj);
        }

        public async Task<DataTable> GetRRValueMeltingConvertToRR(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetRRValueMeltingConvertToRR(obj);
        }

        //Update Heat Details
        public async Task<int> UpdateHeatDetails(GetUpdateMeltingEntryWeb obj, DataTable dt_Image, DataTable dtDeleteImage)
        {
            // Images to add and images to delete arrive as two separate tables.
            return await _meltingRepository.UpdateHeatDetails(obj, dt_Image, dtDeleteImage);
        }

        // Update RefDoc
        public async Task<int> UpdateRefDoc(GetUpdateMeltingEntryWeb obj, DataTable dt_Image, DataTable dtDeleteImage)
        {
            return await _meltingRepository.UpdateRefDoc(obj, dt_Image, dtDeleteImage);
        }

        //Heat Completion Details
        public async Task<int> HeatCompletionDetails(GetUpdateMeltingEntryWeb obj)
        {
            return await _meltingRepository.HeatCompletionDetails(obj);
        }

        public async Task<DataTable> GetPendingHeatDetails(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetPendingHeatDetails(obj);
        }


        //batchWise Correction
        public async Task<DataTable> GetBatchWiseCorrection(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetBatchWiseCorrection(obj);
        }

        public async Task<DataTable> GetBatchWiseCorrectionDetails(MeltingMasterEntries obj)
        {
            return await _meltingRepository.GetBatchWiseCorrectionDetails(obj);
        }

        /// <summary>
        /// Insert and update of corrections share the same signature; the caller chooses which one
        /// runs.
        /// </summary>
        public async Task<int> InsertCorrectionDetails(GetUpdateMeltingEntryWeb obj, DataTable Dt_chargeEntry)
        {
            return await _meltingRepository.InsertCorrectionDetails(obj, Dt_chargeEntry);
        }

        public async Task<int> UpdateCorrectionDetails(GetUpdateMeltingEntryWeb obj, DataTable Dt_chargeEntry)
        {
            return await _meltingRepository.UpdateCorrectionDetails(obj, Dt_chargeEntry);
        }

        //Issue Material in sand pouring in melting
        public async Task<int> InsertProductionSandPouringAsync(GetUpdateMeltingEntryWeb obj, DataTable dt_Image, DataTable chargeEntry_Table, DataTable RREntry_Table, DataTable dtTappingDetail, DataTable DTLiningDetails)
        {
            // The table order differs again from UpdateMeltingEntry: images come first, then
            // charge, RR, tapping and lining.
            return await _meltingRepository.InsertProductionSandPouringAsync(obj, dt_Image, chargeEntry_Table, RREntry_Table, dtTappingDetail, DTLiningDetails);
        }

        public async Task<int> CheckConsumption(GetUpdateMeltingEntryWeb obj)
        {
            // Returns the repository's int; what its value means is set there.
            return await _meltingRepository.CheckConsumption(obj);
        }

        #endregion
    }
}
