/*
 * Exposes pattern dimensional inspection lookups, register rows, a count and a download set by
 * delegating each call to a PatternDimInspRegisterRepository given to the internal constructor.
 * All methods take the same PatternDimInspRegisterRequestContex object, so one populated request
 * can be reused across the lookup, list and count calls. Results are returned as produced, with no
 * copying, filtering or error handling in this layer.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class PatternDimInspRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private PatternDimInspRegisterRepository _patternDimInspRegisterRepository;
        #endregion

        #region Constructor
        internal PatternDimInspRegisterDataProvider(PatternDimInspRegisterRepository patternDimInspRegisterRepository)
        {
            _patternDimInspRegisterRepository = patternDimInspRegisterRepository;
        }

        #endregion

        #region Getting ALLPatternCode Info
        public DataTable GetALLPatternCode(PatternDimInspRegisterRequestContex obj)
        {
            return _patternDimInspRegisterRepository.GetALLPatternCode(obj);
        }
        #endregion

        #region Getting GetGRNNoForPatternInspection Info
        public DataTable GetGRNNoForPatternInspection(PatternDimInspRegisterRequestContex obj)
        {
            return _patternDimInspRegisterRepository.GetGRNNoForPatternInspection(obj);
        }
        #endregion

        #region Getting GetPatternodeFromGRN Info
        public DataTable GetPatternodeFromGRN(PatternDimInspRegisterRequestContex obj)
        {
            return _patternDimInspRegisterRepository.GetPatternodeFromGRN(obj);
        }
        #endregion

        #region Getting GetPatternDimnInspMasterDetail Info
        public DataTable GetPatternDimnInspMasterDetail(PatternDimInspRegisterRequestContex obj)
        {
            return _patternDimInspRegisterRepository.GetPatternDimnInspMasterDetail(obj);
        }
        #endregion

        #region Getting TotalPatternDimnInspMasterDetail
        /// <summary>
        /// This is the only async member. It awaits with ConfigureAwait(false) and yields the
        /// repository's int, and any repository exception is rethrown to the awaiting caller.
        /// </summary>
        public async Task<int> GetTotalPatternDimnInspMasterDetail(PatternDimInspRegisterRequestContex obj)
        {
            return await _patternDimInspRegisterRepository.GetTotalPatternDimnInspMasterDetail(obj).ConfigureAwait(false);
        }
        #endregion

        #region Getting PatternDimensionData
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers must pick the table they need from
        /// its Tables collection.
        /// </summary>
        public DataSet GetPatternDimnInspMasterDetailDownload(PatternDimInspRegisterRequestContex obj)
        {
            return _patternDimInspRegisterRepository.GetPatternDimnInspMasterDetailDownload(obj);
        }
        #endregion
    }
}
