/*
 * Serves molding-entry data needs by handing a MoldingEntryContext to the matching method of one
 * MoldingEntryRepository and awaiting the result. This class adds no logic beyond that call.
 * Lookups return a DataTable, or a DataSet for the entry details, weight density and
 * patterns-casting calls, and only the master insert and update return an int. Both repositories
 * are given to the internal constructor and kept unchanged. Every public method reads only the
 * molding repository field, and the provider itself never modifies the context, so callers can
 * reuse one context across calls.
 */
namespace DAL
{
    using DAL.Models.Request;
    using DAL.Repositories;
    using System.Data;

    public sealed class MoldingEntryDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Every method in this class calls through this field; it is set only by the constructor
        /// and never null-checked, so a null here shows up as a NullReferenceException from the
        /// awaited task.
        /// </summary>
        private MoldingEntryRepository objMoldingEntryRepository;
        private PlantRepository plantRepository;        
        /// <summary>
        ///                 Constructor
        /// </summary>
        /// <param name="_MoldingEntryRepository"></param>
        internal MoldingEntryDataProvider(MoldingEntryRepository _MoldingEntryRepository, PlantRepository plantRepository)
        {
            // Both repositories are stored exactly as passed; because the constructor is internal,
            // it can be reached only from this assembly or one granted access to its internals.
            this.objMoldingEntryRepository = _MoldingEntryRepository;
            this.plantRepository = plantRepository;
        }
        /// <summary>
        /// Fetch Mold Box Name
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldboxNameAsync(MoldingEntryContext context)
        {
            // Returns the repository's DataTable as is; an empty table is passed through rather
            // than turned into null or an error.
            return await this.objMoldingEntryRepository.FetchMoldboxNameAsync(context);
        }
        /// <summary>
        /// FetchMoldingEntryDetailsByDate
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldingEntryDetailsByDateAsync(MoldingEntryContext context)
        {
            // Any date filtering happens in the repository; this method only forwards the context
            // and awaits.
            return await this.objMoldingEntryRepository.FetchMoldingEntryDetailsByDateAsync(context);
        }
        /// <summary>
        /// FetchMoldingEntryDetails
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataSet> FetchMoldingEntryDetailsAsync(MoldingEntryContext context)
        {
            // This is one of the three DataSet-returning calls in this class, so callers index
            // into its Tables instead of reading rows directly.
            return await this.objMoldingEntryRepository.FetchMoldingEntryDetailsAsync(context);
        }
        /// <summary>
        /// FetchMoldType
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldTypeAsync(MoldingEntryContext context)
        {
            // Forwards the context unchanged; the DataTable comes back exactly as the repository
            // built it.
            return await this.objMoldingEntryRepository.FetchMoldTypeAsync(context);
        }
        /// <summary>
        /// FetchEditTimeReasonMasterForMolding
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchEditTimeReasonMasterForMoldingAsync(MoldingEntryContext context)
        {
            // Awaited without ConfigureAwait, as is every await in this class, so the method
            // resumes on the caller's captured context when one exists.
            return await this.objMoldingEntryRepository.FetchEditTimeReasonMasterForMoldingAsync(context);
        }
        /// <summary>
        /// FetchPatternCastingDetailForMolding
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchPatternCastingDetailForMoldingAsync(MoldingEntryContext context)
        {
            // This is a pattern and casting lookup handed straight to the repository; nothing is
            // merged or filtered at this level.
            return await this.objMoldingEntryRepository.FetchPatternCastingDetailForMoldingAsync(context);
        }
        /// <summary>
        /// FetchMoldingHeatCodeHistoryEdit
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldingHeatCodeHistoryEditAsync(MoldingEntryContext context)
        {
            // Exceptions from the repository are not caught here and reach the caller through the
            // awaited task.
            return await this.objMoldingEntryRepository.FetchMoldingHeatCodeHistoryEditAsync(context);
        }
        /// <summary>
        /// FetchCustomerOrderDetailsForMolding
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCustomerOrderDetailsForMoldingAsync(MoldingEntryContext context)
        {
            // Returns the repository's DataTable untouched; the context is its only input.
            return await this.objMoldingEntryRepository.FetchCustomerOrderDetailsForMoldingAsync(context);
        }
        /// <summary>
        /// FetchMoldingImage
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldingImageAsync(MoldingEntryContext context)
        {
            // Whatever the repository places in the image table is returned without conversion.
            return await this.objMoldingEntryRepository.FetchMoldingImageAsync(context);
        }
        /// <summary>
        /// FetchCastingNameAllDistinct
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastingNameAllDistinctAsync(MoldingEntryContext context)
        {
            // Casting names can come from here or from FetchCastingNameFromMoldPlanAsync. The
            // provider never chooses between the two, so the caller must pick the source that
            // fits.
            return await this.objMoldingEntryRepository.FetchCastingNameAllDistinctAsync(context);
        }
        /// <summary>
        /// FetchCastingNameFromMoldPlan
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastingNameFromMoldPlanAsync(MoldingEntryContext context)
        {
            // The mold-plan alternative to FetchCastingNameAllDistinctAsync; it uses the same
            // context type and the same DataTable result shape.
            return await this.objMoldingEntryRepository.FetchCastingNameFromMoldPlanAsync(context);
        }
        /// <summary>
        /// FetchWeightDensity
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataSet> FetchWeightDensityAsync(MoldingEntryContext context)
        {
            // Returns a DataSet, so weight and density may arrive in separate tables that the
            // caller must pick out.
            return await this.objMoldingEntryRepository.FetchWeightDensityAsync(context);
        }
        /// <summary>
        /// FetchPatternsCasting
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataSet> FetchPatternsCastingAsync(MoldingEntryContext context)
        {
            // Also returns a DataSet, and it is the third and last DataSet-returning method in
            // this class.
            return await this.objMoldingEntryRepository.FetchPatternsCastingAsync(context);
        }
        /// <summary>
        /// FetchPatternBOQDetail
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchPatternBOQDetailAsync(MoldingEntryContext context)
        {
            // The pattern-based lookups from here on receive the whole context rather than single
            // ids, so which context properties matter is decided by the repository.
            return await this.objMoldingEntryRepository.FetchPatternBOQDetailAsync(context);
        }
        /// <summary>
        /// FetchPatternsQty
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchPatternsQtyAsync(MoldingEntryContext context)
        {
            // Forwards the context and returns the repository's quantity table unchanged.
            return await this.objMoldingEntryRepository.FetchPatternsQtyAsync(context);
        }
        /// <summary>
        /// FetchCoreNoOfCorePerCastingByPatternId
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCoreNoOfCorePerCastingByPatternIdAsync(MoldingEntryContext context)
        {
            // Returns the repository's DataTable as built; no per-casting calculation is done
            // here.
            return await this.objMoldingEntryRepository.FetchCoreNoOfCorePerCastingByPatternIdAsync(context);
        }
        /// <summary>
        /// FetchMoldingEntryTrans
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldingEntryTransAsync(MoldingEntryContext context)
        {
            // Awaits the repository and returns its DataTable; no state is kept for later calls.
            return await this.objMoldingEntryRepository.FetchMoldingEntryTransAsync(context);
        }
        /// <summary>
        /// FetchMoldboxVolume
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldboxVolumeAsync(MoldingEntryContext context)
        {
            // Volume values are returned exactly as the repository supplies them, with no unit
            // conversion at this level.
            return await this.objMoldingEntryRepository.FetchMoldboxVolumeAsync(context);
        }
        /// <summary>
        /// FetchMatchPlateCodeByPattern
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMatchPlateCodeByPatternAsync(MoldingEntryContext context)
        {
            // Forwards the context and returns the repository's match-plate rows as is.
            return await this.objMoldingEntryRepository.FetchMatchPlateCodeByPatternAsync(context);
        }
        /// <summary>
        /// FetchPatternCodeQty
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchPatternCodeQtyAsync(MoldingEntryContext context)
        {
            return await this.objMoldingEntryRepository.FetchPatternCodeQtyAsync(context);
        }
        /// <summary>
        /// FetchMoldlineByPattern
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldlineByPatternAsync(MoldingEntryContext context)
        {
            // This is the pattern-based form of the mold-line lookup, and
            // FetchMoldlineByMatchplateAsync is its match-plate counterpart. Both take the same
            // context type, so the caller chooses which applies.
            return await this.objMoldingEntryRepository.FetchMoldlineByPatternAsync(context);
        }
        /// <summary>
        /// FetchMoldboxByPattern
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldboxByPatternAsync(MoldingEntryContext context)
        {
            // The pattern-based form of the mold-box lookup, paired with
            // FetchMoldboxByMatchplateAsync further down.
            return await this.objMoldingEntryRepository.FetchMoldboxByPatternAsync(context);
        }
        /// <summary>
        /// FetchMoldBoxDetails
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldBoxDetailsAsync(MoldingEntryContext context)
        {
            // Returns the repository's DataTable unchanged; an empty result is not treated as an
            // error.
            return await this.objMoldingEntryRepository.FetchMoldBoxDetailsAsync(context);
        }
        /// <summary>
        /// FetchSandWeightByPattern
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchSandWeightByPatternAsync(MoldingEntryContext context)
        {
            // Sand weight is looked up by the repository; this method only awaits and returns the
            // table.
            return await this.objMoldingEntryRepository.FetchSandWeightByPatternAsync(context);
        }
        /// <summary>
        /// FetchAvailableStock
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchAvailableStockAsync(MoldingEntryContext context)
        {
            // Stock figures are returned as the repository reports them; this class makes no
            // comparison against a requested quantity.
            return await this.objMoldingEntryRepository.FetchAvailableStockAsync(context);
        }
        /// <summary>
        /// FetchSandtypeByPattern
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchSandtypeByPatternAsync(MoldingEntryContext context)
        {
            return await this.objMoldingEntryRepository.FetchSandtypeByPatternAsync(context);
        }
        /// <summary>
        /// FetchSandDensityAndConsumption
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchSandDensityAndConsumptionAsync(MoldingEntryContext context)
        {
            // Density and consumption come back together in one DataTable, exactly as the
            // repository produces it.
            return await this.objMoldingEntryRepository.FetchSandDensityAndConsumptionAsync(context);
        }
        /// <summary>
        /// FetchMoldlineByMatchplate
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldlineByMatchplateAsync(MoldingEntryContext context)
        {
            // The match-plate counterpart of FetchMoldlineByPatternAsync, with the same context
            // type and result shape.
            return await this.objMoldingEntryRepository.FetchMoldlineByMatchplateAsync(context);
        }
        /// <summary>
        /// FetchMoldboxByMatchplate
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldboxByMatchplateAsync(MoldingEntryContext context)
        {
            // The match-plate counterpart of FetchMoldboxByPatternAsync.
            return await this.objMoldingEntryRepository.FetchMoldboxByMatchplateAsync(context);
        }
        /// <summary>
        /// FetchPlanningRecordMoldProduction
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchPlanningRecordMoldProductionAsync(MoldingEntryContext context)
        {
            // Planning records can come from here or from FetchPlanningRecordFromMoldPlanAsync
            // below; the provider does not decide between them.
            return await this.objMoldingEntryRepository.FetchPlanningRecordMoldProductionAsync(context);
        }
        /// <summary>
        /// FetchPlanningRecordFromMoldPlan
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchPlanningRecordFromMoldPlanAsync(MoldingEntryContext context)
        {
            // The mold-plan source of planning records; it is forwarded and awaited like its
            // sibling above.
            return await this.objMoldingEntryRepository.FetchPlanningRecordFromMoldPlanAsync(context);
        }
        /// <summary>
        /// FetchOnFloorStock
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchOnFloorStockAsync(MoldingEntryContext context)
        {
            // Returns the repository's on-floor stock table unchanged.
            return await this.objMoldingEntryRepository.FetchOnFloorStockAsync(context);
        }
        /// <summary>
        /// FetchMoldPlanDetailsByMolderAndShiftAndPlantDate
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMoldPlanDetailsByMolderAndShiftAndPlantDateAsync(MoldingEntryContext context)
        {
            // The criteria named in the method name travel inside the context, not as separate
            // arguments, so the caller must set them on the context.
            return await this.objMoldingEntryRepository.FetchMoldPlanDetailsByMolderAndShiftAndPlantDateAsync(context);
        }
        /// <summary>
        /// GetMoldingRejection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<System.Data.DataTable> GetMoldingRejection(MoldingEntryContext context)
        {
            // The return type is written as the fully qualified System.Data.DataTable, which is
            // the same type the other methods return through the using directive.
            return await this.objMoldingEntryRepository.GetMoldingRejection(context);
        }
        /// <summary>
        /// GetMoldPlanPattern
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> GetMoldPlanPatternAsync(MoldingEntryContext context)
        {
            // Forwards the context and returns the repository's pattern table as is.
            return await this.objMoldingEntryRepository.GetMoldPlanPatternAsync(context);
        }
        /// <summary>
        /// InsertMoldingEntryMaster
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> InsertMoldingEntryMasterAsync(MoldingEntryContext context)
        {
            // Returns the repository's int unchanged; what a zero or negative value means is
            // defined by the repository, not checked here.
            return await this.objMoldingEntryRepository.InsertMoldingEntryMasterAsync(context);
        }
        /// <summary>
        /// UpdateMoldingEntryMaster
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> UpdateMoldingEntryMasterAsync(MoldingEntryContext context)
        {
            // The update counterpart of the insert above, with the same context type and the same
            // unchecked int result.
            return await this.objMoldingEntryRepository.UpdateMoldingEntryMasterAsync(context);
        }
        /// <summary>
        /// FetchMaxAndDuplicateHeatCode
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMaxAndDuplicateHeatCodeAsync(MoldingEntryContext context)
        {
            // Like every lookup in this class, it keeps no cache, so each call goes to the
            // repository again.
            return await this.objMoldingEntryRepository.FetchMaxAndDuplicateHeatCodeAsync(context);
        }
    }
}
