/*
 * Supplies pattern release register data by forwarding each request to a
 * PatternReleaseRegisterRepository received through the internal constructor. The code and
 * issue-target lookups, the release and issue detail lists, core box issues and the download set
 * all return a DataTable synchronously, while the record count is awaited. Results come back
 * unchanged, and no member keeps state between calls.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class PatternReleaseRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private PatternReleaseRegisterRepository _patternReleaseRegisterRepository;
        #endregion

        #region Constructor
        internal PatternReleaseRegisterDataProvider(PatternReleaseRegisterRepository patternReleaseRegisterRepository)
        {
            _patternReleaseRegisterRepository = patternReleaseRegisterRepository;
        }

        #endregion
        #region Getting PatternCodeInRegister
        public DataTable GetPatternCodeInRegister(PatternReleaseRegisterRequestContext obj)
        {
            return _patternReleaseRegisterRepository.GetPatternCodeInRegister(obj);
        }
        #endregion

        #region Getting PatternIssueCode
        public DataTable GetPatternIssueCode(PatternReleaseRegisterRequestContext obj)
        {
            return _patternReleaseRegisterRepository.GetPatternIssueCode(obj);
        }
        #endregion

        #region Getting IssueTo
        /// <summary>
        /// Takes no request object, so its result cannot vary with anything the caller supplies. It
        /// simply returns whatever the repository's parameterless GetIssueTo produces.
        /// </summary>
        public DataTable GetIssueTo()
        {
            return _patternReleaseRegisterRepository.GetIssueTo();
        }
        #endregion

        #region Getting PatternReleaseDeails
        public DataTable GetPatternReleaseDeails(PatternReleaseRegisterRequestContext obj)
        {
            return _patternReleaseRegisterRepository.GetPatternReleaseDeails(obj);
        }
        #endregion

        #region Getting TotalRecords
        /// <summary>
        /// Counterpart by name to GetPatternReleaseDeails, but this wrapper does not tie the two
        /// together. Callers that need both the rows and the count must make two calls with the
        /// same request.
        /// </summary>
        public async Task<int> GetTotalPatternReleaseDeails(PatternReleaseRegisterRequestContext obj)
        {
            return await _patternReleaseRegisterRepository.GetTotalPatternReleaseDeails(obj).ConfigureAwait(false);
        }
        #endregion

        #region Getting PatternIssueDetails
        public DataTable GetPatternIssueDetails(PatternReleaseRegisterRequestContext obj)
        {
            return _patternReleaseRegisterRepository.GetPatternIssueDetails(obj);
        }
        #endregion

        #region Getting CoreBoxIssueDetails
        public DataTable GetCoreBoxIssueDetails(PatternReleaseRegisterRequestContext obj)
        {
            return _patternReleaseRegisterRepository.GetCoreBoxIssueDetails(obj);
        }
        #endregion

        #region Getting PatternIssueDataForDownload
        public DataTable GetPatternIssueDataForDownload(PatternReleaseRegisterRequestContext obj)
        {
            return _patternReleaseRegisterRepository.GetPatternIssueDataForDownload(obj);
        }
        #endregion
    }
}
