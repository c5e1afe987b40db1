/*
 * Routes pattern inspection register requests to a PatternInspectionRegisterRepository passed to
 * the internal constructor, returning the repository's DataTable, DataSet or count without change.
 * Every method takes the same PatternInspectionRegisterRequestContext, and only
 * GetTotalPatternInspection is asynchronous.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace DAL
{
    public class PatternInspectionRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        /// <summary>
        /// Set once in the constructor and read by every method. No method replaces it, so one
        /// provider keeps talking to the same repository instance.
        /// </summary>
        private PatternInspectionRegisterRepository _PatternInspectionRegisterRepository;

        #endregion Private Properties

        #region Constructor
        internal PatternInspectionRegisterDataProvider(PatternInspectionRegisterRepository patternInspectionRegisterRepository)
        {
            _PatternInspectionRegisterRepository = patternInspectionRegisterRepository;
        }

        #endregion

        public DataTable GetInwadNo(PatternInspectionRegisterRequestContext obj)
        {
            return _PatternInspectionRegisterRepository.GetInwadNo(obj);
        }
        public DataTable GetPatternInspectionMasterDetail(PatternInspectionRegisterRequestContext obj)
        {
            return _PatternInspectionRegisterRepository.GetPatternInspectionMasterDetail(obj);
        }
        /// <summary>
        /// Awaited with ConfigureAwait(false); a faulted repository task rethrows here for the
        /// caller.
        /// </summary>
        public async Task<int> GetTotalPatternInspection(PatternInspectionRegisterRequestContext obj)
        {
            return await _PatternInspectionRegisterRepository.GetTotalPatternInspection(obj).ConfigureAwait(false);
        }
        public DataTable GetPatternInspectionTransactionData(PatternInspectionRegisterRequestContext obj)
        {
            return _PatternInspectionRegisterRepository.GetPatternInspectionTransactionData(obj);
        }
        public DataTable GetPatternInspectionMasterDetailDownload(PatternInspectionRegisterRequestContext obj)
        {
            return _PatternInspectionRegisterRepository.GetPatternInspectionMasterDetailDownload(obj);
        }

        /// <summary>
        /// The report call returns a DataSet, which can carry several tables, unlike the single
        /// DataTable of the other fetches.
        /// </summary>
        public DataSet GetPatternInspectionReportDetail(PatternInspectionRegisterRequestContext obj)
        {
            return _PatternInspectionRegisterRepository.GetPatternInspectionReportDetail(obj);
        }

    }
}
