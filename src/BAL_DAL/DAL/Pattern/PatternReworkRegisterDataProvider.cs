/*
 * Provides pattern rework register data by passing each PatternReworkRegisterRequestContext to a
 * PatternReworkRegisterRepository received at construction. The employee, master, core,
 * transaction and download fetches return a DataTable synchronously, the report returns a DataSet,
 * and the master count is the one async member. The class holds no state besides the repository
 * reference and transforms nothing.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace DAL
{
    public class PatternReworkRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private PatternReworkRegisterRepository _PatternReworkRegisterRepository;

        #endregion Private Properties

        #region Constructor
        internal PatternReworkRegisterDataProvider(PatternReworkRegisterRepository patternReworkRegisterRepository)
        {
            _PatternReworkRegisterRepository = patternReworkRegisterRepository;
        }

        #endregion

        public DataTable GetALLInActiveEmployeeDetail(PatternReworkRegisterRequestContext obj)
        {
            return _PatternReworkRegisterRepository.GetALLInActiveEmployeeDetail(obj);
        }
        public DataTable GetPatternReworkMasterDetail(PatternReworkRegisterRequestContext obj)
        {
            return _PatternReworkRegisterRepository.GetPatternReworkMasterDetail(obj);
        }
        /// <summary>
        /// Awaits with ConfigureAwait(false), so the continuation may run on a thread pool thread.
        /// Since it only returns the value, nothing here depends on the original context.
        /// </summary>
        public async Task<int> GetTotalPatternReworkMasterDetail(PatternReworkRegisterRequestContext obj)
        {
            return await _PatternReworkRegisterRepository.GetTotalPatternReworkMasterDetail(obj).ConfigureAwait(false);
        }
        public DataTable GetCoreRecordByPatternId(PatternReworkRegisterRequestContext obj)
        {
            return _PatternReworkRegisterRepository.GetCoreRecordByPatternId(obj);
        }

        public DataTable GetPatternReworkTransactionData(PatternReworkRegisterRequestContext obj)
        {
            return _PatternReworkRegisterRepository.GetPatternReworkTransactionData(obj);
        }
        public DataTable GetPatternReworkMasterDetailDownload(PatternReworkRegisterRequestContext obj)
        {
            return _PatternReworkRegisterRepository.GetPatternReworkMasterDetailDownload(obj);
        }

        /// <summary>
        /// DataSet result: callers read its tables by index or name rather than receiving one
        /// DataTable.
        /// </summary>
        public DataSet GetPatternReworkReportDetail(PatternReworkRegisterRequestContext obj)
        {
            return _PatternReworkRegisterRepository.GetPatternReworkReportDetail(obj);
        }

    }
}
