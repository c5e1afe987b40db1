/*
 * Fronts gate in/out register queries held in a GetInOutRegisterRepository. The queries are party
 * names, the paged details list with its total count, the download, per-ID details and challan
 * report and transaction data. Each async method forwards one request context, awaits the
 * repository and returns its DataTable, DataSet or int unchanged. Exceptions propagate through the
 * awaited task.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;
namespace DAL
{
    public class GateInOutRegisterDataProvider : BaseDataProvider
    {
        private GetInOutRegisterRepository _GetInOutRegisterRepository;
        /// <summary>
        /// Internal; the argument is stored without a null check, so a null repository fails on
        /// first use.
        /// </summary>
        internal GateInOutRegisterDataProvider(GetInOutRegisterRepository getInOutRegisterRepository)
        {
            _GetInOutRegisterRepository = getInOutRegisterRepository;
        }
        public async Task<DataTable> GetPartyNames(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GetPartyNames(obj);
        }
        /// <summary>
        /// Rows only; GetTotalRecords takes the same context type and supplies the count.
        /// </summary>
        public async Task<DataTable> GetInAllDetails(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GetInAllDetails(obj);
        }
        public async Task<int> GetTotalRecords(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GetTotalRecords(obj);
        }
        public async Task<DataTable> GateInOutDownload(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GateInOutDownload(obj);
        }
        /// <summary>
        /// Returns a DataSet, which can hold several tables. Their number and order are whatever
        /// the repository fills in.
        /// </summary>
        public async Task<DataSet> GetInIDWiseDetails(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GetInIDWiseDetails(obj);
        }
        public async Task<DataSet> GetInRegisterChallanReport(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GetInRegisterChallanReport(obj);
        }
        public async Task<DataSet> GetInRegisterChallanTrans(GateInOutRegisterRequestContext obj)
        {
            return await _GetInOutRegisterRepository.GetInRegisterChallanTrans(obj);
        }
    }
}
