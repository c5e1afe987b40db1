/*
 * Supplies the mold production register with lookups, checks, a delete and reports by delegating
 * each call to a MoldProductionRegisterRepository set at construction. Every method forwards its
 * MoldProductionRegisterRequestContext, plus any bool flags, unchanged and awaits the matching
 * repository method. Results come back as DataTable, DataSet or int exactly as produced. No state
 * is shared across calls, and any needed sequence of checks before a delete is left to the caller.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;
namespace DAL
{
    public class MoldProductionRegisterDataProvider : BaseDataProvider
    {
        private MoldProductionRegisterRepository _MoldProductionRegisterRepository;
        /// <summary>
        /// Internal, so only code in this assembly can build the provider; the repository is stored
        /// without a null check, so a null one fails on the first call.
        /// </summary>
        internal MoldProductionRegisterDataProvider(MoldProductionRegisterRepository moldProductionRegisterRepository)
        {
            _MoldProductionRegisterRepository = moldProductionRegisterRepository;
        }
        public async Task<DataTable> FetchCastingNameAllDistinct(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchCastingNameAllDistinct(obj);
        }
        /// <summary>
        /// Returns a DataSet rather than a single table, so one call can bring back several result
        /// tables; they are passed on untouched.
        /// </summary>
        public async Task<DataSet> FetchMethodNo(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMethodNo(obj);
        }
        public async Task<DataTable> FetchMoldboxName(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMoldboxName(obj);
        }
        public async Task<DataTable> HeatCodeByMoldingCastingHeatCode(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.HeatCodeByMoldingCastingHeatCode(obj);
        }
        public async Task<int> LostFoamMoldLastProcess(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.LostFoamMoldLastProcess(obj);
        }
        /// <summary>
        /// Also returns a DataSet, handed back exactly as the repository fills it.
        /// </summary>
        public async Task<DataSet> FetchInspectionEntryReport(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchInspectionEntryReport(obj);
        }
        /// <summary>
        /// The ProcessEntryStartFromMolding flag is not read here; it is passed beside the context
        /// so the repository can use it.
        /// </summary>
        public async Task<int> EditTimeCheckMoldingCastingHeatCodeEntry(MoldProductionRegisterRequestContext obj, bool ProcessEntryStartFromMolding)
        {
            return await _MoldProductionRegisterRepository.EditTimeCheckMoldingCastingHeatCodeEntry(obj, ProcessEntryStartFromMolding);
        }
        public async Task<DataTable> FetchMoldType(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMoldType(obj);
        }
        /// <summary>
        /// PrintOrderNo travels unchanged to the repository; this method does not alter the list it
        /// returns.
        /// </summary>
        public async Task<DataTable> FetchMoldProductionEntryDeleteList(MoldProductionRegisterRequestContext obj, bool PrintOrderNo)
        {
            return await _MoldProductionRegisterRepository.FetchMoldProductionEntryDeleteList(obj, PrintOrderNo);
        }
        /// <summary>
        /// Three flags accompany the context and are forwarded in the same order. Swapping
        /// arguments would change the repository's behaviour without any compile error, since all
        /// three are bool.
        /// </summary>
        public async Task<int> DeleteMoldingEntryDetails(MoldProductionRegisterRequestContext obj, bool IsInwardBatchWise, bool IsConsumptionMethod, bool ProcessEntryStartFromMolding)
        {
            return await _MoldProductionRegisterRepository.DeleteMoldingEntryDetails(obj, IsInwardBatchWise, IsConsumptionMethod, ProcessEntryStartFromMolding);
        }
        public async Task<DataTable> FetchMoldingHelperDetails(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMoldingHelperDetails(obj);
        }
        public async Task<DataTable> FetcheditlogMoldingEntry(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetcheditlogMoldingEntry(obj);
        }
        public async Task<DataTable> FetchMoldingEntryTrans(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMoldingEntryTrans(obj);
        }
        public async Task<DataTable> FetchCastingCodeAllDistinct(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchCastingCodeAllDistinct(obj);
        }
        public async Task<DataTable> FetchMoldingEntryDetailsForRegister(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMoldingEntryDetailsForRegister(obj);
        }
        /// <summary>
        /// Returns the repository's int directly; any zero or missing-row handling happens there,
        /// not here.
        /// </summary>
        public async Task<int> FetchMoldQty(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchMoldQty(obj);
        }
        /// <summary>
        /// Like FetchMoldQty, this gives back a plain int from the repository with no conversion or
        /// checks.
        /// </summary>
        public async Task<int> FetchPlanMasterIdByMolding(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchPlanMasterIdByMolding(obj);
        }
        public async Task<DataTable> FetchCastingAllDetailsById(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchCastingAllDetailsById(obj);
        }
        public async Task<DataTable> FetchRejectionReasonForMolding(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.FetchRejectionReasonForMolding(obj);
        }

        public async Task<DataTable> GetShiftForMold(MoldProductionRegisterRequestContext obj)
        {
            return await _MoldProductionRegisterRepository.GetShiftForMold(obj);
        }
    }
}
