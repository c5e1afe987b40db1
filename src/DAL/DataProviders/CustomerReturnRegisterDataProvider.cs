/*
 * Serves the customer return register by forwarding each call to a
 * CustomerReturnRegisterRepository. The calls are casting code and name lookups, return number
 * lists, the paged record search and its count, inward and invoice checks, single-entry fetch,
 * report name lookup and full download. Every method is an async pass-through of one request
 * context that returns the repository's result unchanged. Repository exceptions propagate through
 * the awaited task. The repository reference is set once in the internal constructor, and every
 * method shares it.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;
namespace DAL
{
    public class CustomerReturnRegisterDataProvider : BaseDataProvider
    {
        private CustomerReturnRegisterRepository _CustomerReturnRegisterRepository;
        /// <summary>
        /// No null check on the argument, so a null repository surfaces as a NullReferenceException
        /// on the first awaited call.
        /// </summary>
        internal CustomerReturnRegisterDataProvider(CustomerReturnRegisterRepository customerReturnRegisterRepository)
        {
            _CustomerReturnRegisterRepository = customerReturnRegisterRepository;
        }

        public async Task<DataTable> GetCastingCode_Cusreturn(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.GetCastingCode_Cusreturn(obj);
        }
        public async Task<DataTable> GetCastingName_Cusreturn(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.GetCastingName_Cusreturn(obj);
        }
        public async Task<DataTable> GetCusreturnno(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.GetCusreturnno(obj);
        }
        /// <summary>
        /// Gives rows only; GetTotalRecords below takes the same context type and supplies the
        /// count that goes with them.
        /// </summary>
        public async Task<DataTable> SearchingAllRecords(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.SearchingAllRecords(obj);
        }
        public async Task<int> GetTotalRecords(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.GetTotalRecords(obj);
        }
        public async Task<DataTable> CheckInwardtakenForcusreturn(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.CheckInwardtakenForcusreturn(obj);
        }
        /// <summary>
        /// The int is returned as the repository gives it; no decision is taken on it here.
        /// </summary>
        public async Task<int> CheckForMakeInvoice(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.CheckForMakeInvoice(obj);
        }
        public async Task<DataTable> GetingCustomerReturnEntry(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.GetingCustomerReturnEntry(obj);
        }
        /// <summary>
        /// The only method here resolving to a string. Whatever string the repository returns, null
        /// included, is passed back unchanged.
        /// </summary>
        public async Task<string> GetDynamicRdlcName(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.GetDynamicRdlcName(obj);
        }
        /// <summary>
        /// Separate from SearchingAllRecords, which is paired with a count; this method returns its
        /// own DataTable for the download.
        /// </summary>
        public async Task<DataTable> DownloadAllRecords(CustomerReturnRegisterRequestContext obj)
        {
            return await _CustomerReturnRegisterRepository.DownloadAllRecords(obj);
        }
    }
}
