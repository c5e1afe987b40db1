/*
 * Forwards pattern return register requests to a PatternReturnRegisterRepository set in the
 * internal constructor and returns its results as they are. The code lookups, the return list and
 * its download variant are synchronous DataTable calls; only the total count is async and awaited
 * with ConfigureAwait(false).
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace DAL
{
    public class PatternReturnRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private PatternReturnRegisterRepository _PatternReturnRegisterRepository;

        #endregion Private Properties

        #region Constructor
        /// <summary>
        /// No null check is made on the repository, so passing null leads to a
        /// NullReferenceException on the first method call instead of here.
        /// </summary>
        internal PatternReturnRegisterDataProvider(PatternReturnRegisterRepository patternReturnRegisterRepository)
        {
            _PatternReturnRegisterRepository = patternReturnRegisterRepository;
        }

        #endregion

        public DataTable GetAllReturnCode(PatternReturnRegisterRequestContext obj)
        {
            return _PatternReturnRegisterRepository.GetAllReturnCode(obj);
        }

        public DataTable GetPatternCode(PatternReturnRegisterRequestContext obj)
        {
            return _PatternReturnRegisterRepository.GetPatternCode(obj);
        }

        public DataTable GetIssueCode(PatternReturnRegisterRequestContext obj)
        {
            return _PatternReturnRegisterRepository.GetIssueCode(obj);
        }

        public DataTable GetPatternReturnData(PatternReturnRegisterRequestContext obj)
        {
            return _PatternReturnRegisterRepository.GetPatternReturnData(obj);
        }

        /// <summary>
        /// Yields the repository's int. This layer adds no default value, so any exception from the
        /// repository reaches the awaiting caller.
        /// </summary>
        public async Task<int> GetTotalPatternReturnData(PatternReturnRegisterRequestContext obj)
        {
            return await _PatternReturnRegisterRepository.GetTotalPatternReturnData(obj).ConfigureAwait(false);
        }

        public DataTable GetPatternReturnDataDownload(PatternReturnRegisterRequestContext obj)
        {
            return _PatternReturnRegisterRepository.GetPatternReturnDataDownload(obj);
        }



    }
}
