/*
 * Handles die-production requests by passing each one to a single DieProductionRepository and
 * awaiting its result, so no filtering, caching or validation happens at this level. The
 * repository is supplied once through the internal constructor and kept in a private field that no
 * shown member reassigns, so every call on one provider goes to the same repository instance. Most
 * methods take a DieProductionRequestContext and return the repository's DataTable, DataSet, int
 * or string unchanged. The insert and update methods take a PouringRequestContext plus four
 * DataTables. This class enforces no order between calls; each method stands alone.
 */
namespace DAL
{
    using DAL.Models.Request;
    using DAL.Repositories;
    using System.Data;

    public sealed class DieProductionDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Only assigned in the constructor and read by every method without a null check, so a
        /// provider built with null fails each later call with a NullReferenceException when the
        /// returned task is awaited.
        /// </summary>
        private DieProductionRepository _DieProductionRepository;
      
        /// <summary>
        ///                 Constructor
        /// </summary>
        /// <param name="_DieProductionRepository"></param>
        internal DieProductionDataProvider(DieProductionRepository _dieProductionRepository)
        {
            // Stores the repository exactly as given; because the constructor is internal, it can
            // be called only from this assembly or one granted access to its internals.
            this._DieProductionRepository = _dieProductionRepository;
        }

        /// <summary>
        /// GetCastingCavityDetailsfromDieID
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> GetCastingCavityDetailsfromDieID(DieProductionRequestContext obj)
        {
            // Hands the context to the repository unchanged and returns its DataTable as is; any
            // exception the repository raises reaches the caller when this task is awaited.
            return await this._DieProductionRepository.GetCastingCavityDetailsfromDieID(obj);
        }

       
        /// <summary>
        /// SaveProduction
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> SaveProduction(DieProductionRequestContext obj,
                                                             bool IsInwardBatchWise,
                                                             bool IsConsumptionMethod,
                                                             bool OrderWisePouring,
                                                             bool SinglePeiceCastingTraceability,
                                                            bool IsHeatwise)
        {
            // The five flags are forwarded by position in the order they are declared here. All
            // are bool, so swapping two arguments at a call site still compiles but silently
            // changes which option the repository sees. The int result is returned without
            // interpretation.
            return await this._DieProductionRepository.SaveProduction(obj, IsInwardBatchWise, IsConsumptionMethod,OrderWisePouring,SinglePeiceCastingTraceability, IsHeatwise);
        }

        /// <summary>
        /// CheckStockByCastingId
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> CheckStockByCastingId(DieProductionRequestContext obj,bool IsHeatwise,bool IsCastCodeEnable)
        {
            // IsHeatwise comes before IsCastCodeEnable both here and in the forwarded call; the
            // repository's int is passed back unchanged, so its meaning is defined there.
            return await this._DieProductionRepository.CheckStockByCastingId(obj, IsHeatwise, IsCastCodeEnable);
        }

        /// <summary>
        /// GetProductionCastingEditData
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> GetProductionCastingEditData(DieProductionRequestContext obj)
        {
            // Returns the repository's DataTable for the given context without changing it or
            // adding rows.
            return await this._DieProductionRepository.GetProductionCastingEditData(obj);
        }

        /// <summary>
        /// FetchReasonDetails
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchReasonDetails(DieProductionRequestContext obj)
        {
            // Like the other lookups, the context goes to the repository untouched and its
            // DataTable comes back as produced; an empty table is returned as empty, not replaced
            // with null.
            return await this._DieProductionRepository.FetchReasonDetails(obj);
        }

        /// <summary>
        /// GetCustomerOrderdetailsPouringForMelting
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> GetCustomerOrderdetailsPouringForMelting(DieProductionRequestContext obj,bool PrintOrderNo)
        {
            // PrintOrderNo is the only input beyond the context and is forwarded beside it; this
            // method does not branch on it, so its effect on the rows is decided in the
            // repository.
            return await this._DieProductionRepository.GetCustomerOrderdetailsPouringForMelting(obj, PrintOrderNo);
        }

        /// <summary>
        /// ProductionEditData
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> ProductionEditData(DieProductionRequestContext obj)
        {
            // Awaits the repository and returns its DataTable; nothing from this call is kept for
            // later calls.
            return await this._DieProductionRepository.ProductionEditData(obj);
        }
       
        /// <summary>
        /// HeatCodeHistory
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> HeatCodeHistory(DieProductionRequestContext obj)
        {
            return await this._DieProductionRepository.HeatCodeHistory(obj);
        }

        /// <summary>
        /// GetTImeOfbatch
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataSet> GetTImeOfbatch(DieProductionRequestContext obj)
        {
            // Returns a DataSet rather than a DataTable, so callers read the repository's result
            // through its Tables collection.
            return await this._DieProductionRepository.GetTImeOfbatch(obj);
        }

        /// <summary>
        /// GetIsTestBarByCastingId
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> GetIsTestBarByCastingId(DieProductionRequestContext obj)
        {
            // Forwards the context and returns the repository's table as is; no row or column is
            // inspected here.
            return await this._DieProductionRepository.GetIsTestBarByCastingId(obj);
        }

        /// <summary>
        /// FetchBOQByCastingID
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchBOQByCastingID(DieProductionRequestContext obj)
        {
            // Same shape as the other casting lookups: one context in, the repository's DataTable
            // out, with no checks at this level.
            return await this._DieProductionRepository.FetchBOQByCastingID(obj);
        }

        /// <summary>
        /// FetchCoreByCastingID
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCoreByCastingID(DieProductionRequestContext obj)
        {
            return await this._DieProductionRepository.FetchCoreByCastingID(obj);
        }

        /// <summary>
        /// FetchConsumptionBatchDetail
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchConsumptionBatchDetail(DieProductionRequestContext obj)
        {
            // Awaits the repository and propagates any exception it raises; there is no try/catch
            // in this class.
            return await this._DieProductionRepository.FetchConsumptionBatchDetail(obj);
        }
        /// <summary>
        /// FetchBatchNoAsync
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<string> FetchBatchNoAsync(DieProductionRequestContext obj)
        {
            // This is the one await in this class that uses ConfigureAwait(false), so the method
            // does not resume on the caller's synchronization context. Nothing after the await
            // depends on that context, so the string is simply handed back.
            return await this._DieProductionRepository.FetchBatchNoAsync(obj).ConfigureAwait(false);
        }


        /// <summary>
        /// FetchDiecodeFromMachineIdAsync
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchDiecodeFromMachineIdAsync(DieProductionRequestContext obj)
        {
            // Forwards the context and returns the repository's DataTable unchanged.
            return await this._DieProductionRepository.FetchDiecodeFromMachineIdAsync(obj);
        }
        /// <summary>
        /// FetchCoreDetailAsync
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCoreDetailAsync(DieProductionRequestContext obj)
        {
            return await this._DieProductionRepository.FetchCoreDetailAsync(obj);
        }

        /// <summary>
        /// CheckStockEditProductionAsync
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> CheckStockEditProductionAsync(DieProductionRequestContext obj)
        {
            // Returns the repository's int as is; this layer does not treat any value, such as
            // zero, as an error.
            return await this._DieProductionRepository.CheckStockEditProductionAsync(obj);
        }

        /// <summary>
        /// InsertProductionEntry
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> InsertProductionEntry(PouringRequestContext obj, DataTable rrEntryTable,DataTable dtHeatCodeDetails,DataTable DtTimeDetail,DataTable dtBOQ)
        {
            // The tables change position on the way through. This method takes dtHeatCodeDetails
            // third and dtBOQ fifth, but it passes dtBOQ third and dtHeatCodeDetails fifth to the
            // repository; rrEntryTable and DtTimeDetail keep their places. Callers must follow
            // this method's parameter order, not the repository's.
            return await this._DieProductionRepository.InsertProductionEntry(obj, rrEntryTable,dtBOQ,DtTimeDetail, dtHeatCodeDetails);
        }

        /// <summary>
        /// UpdateProductionEntry
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="rrEntryTable"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> UpdateProductionEntry(PouringRequestContext obj, System.Data.DataTable rrEntryTable, DataTable dtHeatCodeDetails, DataTable DtTimeDetail, DataTable dtBOQ)
        {
            // This applies the same reordering as InsertProductionEntry: dtBOQ goes in the
            // repository's third slot and dtHeatCodeDetails in its fifth. A signature change to
            // either method must keep both methods consistent.
            return await this._DieProductionRepository.UpdateProductionEntry(obj, rrEntryTable,dtBOQ, DtTimeDetail, dtHeatCodeDetails);
        }
    }
}
