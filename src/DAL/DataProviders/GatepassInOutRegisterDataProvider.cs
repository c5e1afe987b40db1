/*
 * Provides gatepass in/out register lookups by forwarding to a GatepassInOutRegisterRepository.
 * The lookups are supplier, party and return number lists, inward details with a record count, an
 * inward report and outward challan data. Every method is an async single-call pass-through of a
 * GetpassRegisterRequestContext, returning the repository's result as is.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class GatepassInOutRegisterDataProvider : BaseDataProvider
    {
        private GatepassInOutRegisterRepository _gatepassInOutRegisterRepository;
        /// <summary>
        /// Internal constructor; no null check, so a null repository surfaces at the first awaited
        /// call.
        /// </summary>
        internal GatepassInOutRegisterDataProvider(GatepassInOutRegisterRepository gatepassInOutRegisterRepository)
        {
            _gatepassInOutRegisterRepository = gatepassInOutRegisterRepository;
        }

        public async Task<DataTable> GetSupplierName(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetSupplierName(obj);
        }

        public async Task<DataTable> GetReturnNo(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetReturnNo(obj);
        }

        /// <summary>
        /// Pairs with GetTotalRecords below, which takes the same context type and returns the
        /// count.
        /// </summary>
        public async Task<DataTable> GetInwardDetails(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetInwardDetails(obj);
        }
        /// <summary>
        /// The one method returning a DataSet, which can carry more than one table. The tables are
        /// set by the repository.
        /// </summary>
        public async Task<DataSet> GetOutwardDetailsForChallan(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetOutwardDetailsForChallan(obj);
        }
        public async Task<int> GetTotalRecords(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetTotalRecords(obj);
        }
        public async Task<DataTable> GetInwardDetailsReport(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetInwardDetailsReport(obj);
        }
        public async Task<DataTable> GetPartyName(GetpassRegisterRequestContext obj)
        {
            return await _gatepassInOutRegisterRepository.GetPartyName(obj);
        }
    }
}
