/*
 * Forwards reason master reads, duplicate checks, insert, delete, restore and production-usage
 * checks to one ReasonMasterRepository. Each method awaits the matching repository call with
 * ConfigureAwait(false) inside a try block whose catch throws the caught exception again. A
 * failure therefore still reaches the caller rather than being swallowed or turned into a default
 * result.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// ReasonMasterDataProvider class (class for all database processing) 
    /// </summary>
    public sealed class ReasonMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned only by the constructor; no null check is made here.
        /// </summary>
        private ReasonMasterRepository reasonMasterRepository;

        /// <summary>
        /// Internal, so only code in this assembly can construct the provider.
        /// </summary>
        internal ReasonMasterDataProvider(ReasonMasterRepository reasonMasterRepository)
        {
            this.reasonMasterRepository = reasonMasterRepository;
        }

        public async Task<DataTable> FetchReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            // The catch logs nothing and returns no fallback, so the caller gets the repository's
            // exception.
            try
            {
                return await reasonMasterRepository.FetchReasonMasterAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> CheckReasonShortCodeDuplicateAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                return await reasonMasterRepository.CheckReasonShortCodeDuplicateAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       /// <summary>
       /// The insert result is returned as the repository's int with no interpretation.
       /// </summary>
       public async Task<int> InsertReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                return await reasonMasterRepository.InsertReasonMasterAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public async Task<DataTable> CheckReasonNameDuplicateAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                return await reasonMasterRepository.CheckReasonNameDuplicateAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> DeleteReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                return await reasonMasterRepository.DeleteReasonMasterAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Restore has the same shape as delete; both pass the context through and return the
        /// repository's int.
        /// </summary>
        public async Task<int> RestoreReasonMasterAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                return await reasonMasterRepository.RestoreReasonMasterAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the usage table as is. Deciding whether a reason may be deleted from it is left
        /// to the caller.
        /// </summary>
        public async Task<DataTable> CheckReasonUsageInProductionAsync(ReasonMasterRequestContext obj)
        {
            try
            {
                return await reasonMasterRepository.CheckReasonUsageInProductionAsync(obj).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
