/*
 * Forwards rejection-entry requests to one RejectionEntryRepository: each method takes a
 * RejectionEntryContext, awaits the repository and returns its DataTable or int unchanged. The
 * rejection, die, casting, cast-code, machine, operator and process lookups return a DataTable.
 * IsPatternOrDie, the stage and on-hold checks, the insert and the delete return an int. The
 * provider keeps no state besides the repositories given to its internal constructor, so as far as
 * this class is concerned calls are independent and may come in any order.
 */
namespace DAL
{
    using DAL.Models.Request;
    using DAL.Repositories;
    using System.Data;

    public sealed class RejectionEntryDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Every method in this class calls through this field; it is set only by the constructor
        /// and never null-checked, so a null makes each awaited call fail.
        /// </summary>
        private RejectionEntryRepository objRejectionEntryRepository;
        private PlantRepository plantRepository;
        /// <summary>
        ///                 Constructor
        /// </summary>
        /// <param name="_RejectionEntryRepository"></param>
        internal RejectionEntryDataProvider(RejectionEntryRepository _RejectionEntryRepository, PlantRepository plantRepository)
        {
            // Stores both repositories as passed; the internal constructor limits creation to this
            // assembly or one granted access to its internals.
            this.objRejectionEntryRepository = _RejectionEntryRepository;
            this.plantRepository = plantRepository;
        }

        /// <summary>
        /// FetchRejection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchRejectionAsync(RejectionEntryContext context)
        {
            // Returns the repository's DataTable as is; an empty table passes through unchanged.
            return await this.objRejectionEntryRepository.FetchRejectionAsync(context);
        }

        /// <summary>
        /// FetchDieAllDetailsById
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchDieAllDetailsByIdAsync(RejectionEntryContext context)
        {
            // Forwards the context and awaits the repository; nothing from this call is reused by
            // the die-detail lookup below.
            return await this.objRejectionEntryRepository.FetchDieAllDetailsByIdAsync(context);
        }

        /// <summary>
        /// FetchCastingRecord
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastingRecordAsync(RejectionEntryContext context)
        {
            // Casting records come back exactly as the repository builds them, with no filtering
            // at this level.
            return await this.objRejectionEntryRepository.FetchCastingRecordAsync(context);
        }

        /// <summary>
        /// FetchCastingNameRejection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastingNameRejectionAsync(RejectionEntryContext context)
        {
            // Returns the repository's DataTable of casting names unchanged.
            return await this.objRejectionEntryRepository.FetchCastingNameRejectionAsync(context);
        }

        /// <summary>
        /// FetchDieDetail
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchDieDetailAsync(RejectionEntryContext context)
        {
            // A separate call from FetchDieAllDetailsByIdAsync, and the provider does not pick
            // between them; the caller decides which die lookup it needs.
            return await this.objRejectionEntryRepository.FetchDieDetailAsync(context);
        }

        /// <summary>
        /// FetchCastingCodeRejection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastingCodeRejectionAsync(RejectionEntryContext context)
        {
            // Forwards the context and returns the repository's cast-code table as is.
            return await this.objRejectionEntryRepository.FetchCastingCodeRejectionAsync(context);
        }

        /// <summary>
        /// FetchMachineOperatorByProcess
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMachineOperatorByProcessAsync(RejectionEntryContext context)
        {
            // Which process the operators belong to is read from the context by the repository;
            // this method only forwards it.
            return await this.objRejectionEntryRepository.FetchMachineOperatorByProcessAsync(context);
        }

        /// <summary>
        /// FetchMachineRecordByProcess
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchMachineRecordByProcessAsync(RejectionEntryContext context)
        {
            // The machine counterpart of the operator lookup above, with the same context type and
            // result shape.
            return await this.objRejectionEntryRepository.FetchMachineRecordByProcessAsync(context);
        }

        /// <summary>
        /// FetchCastCode
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastCodeAsync(RejectionEntryContext context)
        {
            // Returns the repository's DataTable unchanged; any exception reaches the caller
            // through the awaited task.
            return await this.objRejectionEntryRepository.FetchCastCodeAsync(context);
        }

        /// <summary>
        /// ShowAllProcessName
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> ShowAllProcessNameAsync(RejectionEntryContext context)
        {
            // The context is forwarded even for a list of all process names, since every method
            // here shares the same signature shape.
            return await this.objRejectionEntryRepository.ShowAllProcessNameAsync(context);
        }

        /// <summary>
        /// IsPatternOrDie
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> IsPatternOrDie(RejectionEntryContext context)
        {
            // Returns an int, not a bool or enum; which values mean pattern and which mean die is
            // defined by the repository.
            return await this.objRejectionEntryRepository.IsPatternOrDie(context);
        }
        /// <summary>
        /// InsertRejection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> InsertRejectionAsync(RejectionEntryContext context)
        {
            // Returns the repository's insert result unchanged; this layer neither validates the
            // context nor retries on failure.
            return await this.objRejectionEntryRepository.InsertRejectionAsync(context);
        }

        /// <summary>
        /// FetchCastCodeListOfBatch
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<DataTable> FetchCastCodeListOfBatchAsync(RejectionEntryContext context)
        {
            // Returns the cast codes for a batch as the repository lists them, with no
            // de-duplication here.
            return await this.objRejectionEntryRepository.FetchCastCodeListOfBatchAsync(context);
        }

        /// <summary>
        /// CheckStage
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> CheckStageAsync(RejectionEntryContext context)
        {
            // The stage check result is passed back as the repository's int; the caller decides
            // what each value allows.
            return await this.objRejectionEntryRepository.CheckStageAsync(context);
        }

        /// <summary>
        /// DeleteRejection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> DeleteRejectionAsync(RejectionEntryContext context)
        {
            // The delete is awaited like the insert and returns the repository's int unchanged,
            // and no confirmation step happens here.
            return await this.objRejectionEntryRepository.DeleteRejectionAsync(context);
        }
        /// <summary>
        /// CheckOnHoldRejctionFromInhouse
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<int> CheckOnHoldRejctionFromInhouse(RejectionEntryContext context)
        {
            // Like the other checks in this class, it is async and returns the repository's int
            // without interpretation.
            return await this.objRejectionEntryRepository.CheckOnHoldRejctionFromInhouse(context);
        }

    }
}
