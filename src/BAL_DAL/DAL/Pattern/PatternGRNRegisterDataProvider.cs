/*
 * Serves pattern GRN register screens by passing each PatternGRNRegisterRequestContext to a
 * PatternGRNRegisterRepository held from construction and returning its result as is. Most members
 * are synchronous DataTable lookups for combo lists, reference numbers, rates, inward numbers and
 * the report; GetTotalRecords is the one async call. The provider keeps no state of its own
 * besides the repository reference, so its methods do not depend on call order.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class PatternGRNRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private PatternGRNRegisterRepository _patternGRNRegisterRepository;
        #endregion

        #region Constructor
        internal PatternGRNRegisterDataProvider(PatternGRNRegisterRepository patternGRNRegisterRepository)
        {
            _patternGRNRegisterRepository = patternGRNRegisterRepository;
        }

        #endregion

        public DataTable InwardRegisterComboFill(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.InwardRegisterComboFill(obj);
        }
        public DataTable GetAllData(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetAllData(obj);
        }

        /// <summary>
        /// Awaited with ConfigureAwait(false), so the rest of the method does not wait to reenter
        /// the caller's synchronization context. The int is returned exactly as the repository
        /// gives it.
        /// </summary>
        public async Task<int> GetTotalRecords(PatternGRNRegisterRequestContext obj)
        {
            return await _patternGRNRegisterRepository.GetTotalRecords(obj).ConfigureAwait(false);
        }
        public DataTable GetPONo(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetPONo(obj);
        }

        public DataTable GetAgainstRefNo(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetAgainstRefNo(obj);
        }

        public DataTable GetAgainstRefRate(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetAgainstRefRate(obj);
        }

        public DataTable GetInwadNo(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetInwadNo(obj);
        }

        public DataTable GetRawMaterialInwardRegisterReport(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetRawMaterialInwardRegisterReport(obj);
        }

        public DataTable GetCustomerFlag(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetCustomerFlag(obj);
        }

        /// <summary>
        /// This method and GetAgainstRefRatePurchaseReturn parallel GetAgainstRefNo and
        /// GetAgainstRefRate but call separate repository methods. Changing one pair therefore
        /// leaves the other pair untouched.
        /// </summary>
        public DataTable GetAgainstRefNoPurchaseReturn(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetAgainstRefNoPurchaseReturn(obj);
        }

        public DataTable GetAgainstRefRatePurchaseReturn(PatternGRNRegisterRequestContext obj)
        {
            return _patternGRNRegisterRepository.GetAgainstRefRatePurchaseReturn(obj);
        }
    }
}
