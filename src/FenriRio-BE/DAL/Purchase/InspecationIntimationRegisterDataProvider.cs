/*
 * Forwards inspection intimation register calls to one repository: GRN and slip number lookups,
 * the data grid, a record count and report data. Each call is awaited and its result returned as
 * is. All five methods take the same request type, so one request object can feed the lookup,
 * grid, count and report calls.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class InspecationIntimationRegisterDataProvider : BaseDataProvider
    {
        private InspecationIntimationRegisterRepository _inspecationIntimationRegisterRepository;

        /// <summary>
        /// Internal, so only this assembly can construct it; the repository is stored without a
        /// null check.
        /// </summary>
        internal InspecationIntimationRegisterDataProvider(InspecationIntimationRegisterRepository inspecationIntimationRegisterRepository)
        {
            _inspecationIntimationRegisterRepository = inspecationIntimationRegisterRepository;

        }

        public async Task<DataTable> GetGRNNo(InspecationIntimationRegisterRequestContext obj)
        {
            return await _inspecationIntimationRegisterRepository.GetGRNNo(obj);
        }

        public async Task<DataTable> GetSlipNo(InspecationIntimationRegisterRequestContext obj)
        {
            return await _inspecationIntimationRegisterRepository.GetSlipNo(obj);
        }

        public async Task<DataTable> GetInspectionIntimationData(InspecationIntimationRegisterRequestContext obj)
        {
            return await _inspecationIntimationRegisterRepository.GetInspectionIntimationData(obj);
        }

        /// <summary>
        /// The count comes from its own repository call; nothing here relates it to the rows
        /// returned by GetInspectionIntimationData.
        /// </summary>
        public async Task<int> GetTotalRecords(InspecationIntimationRegisterRequestContext obj)
        {
            return await _inspecationIntimationRegisterRepository.GetTotalRecords(obj);
        }

        /// <summary>
        /// No report-specific work happens here; the DataTable comes straight from the repository.
        /// </summary>
        public async Task<DataTable> GetDataForRDLC(InspecationIntimationRegisterRequestContext obj)
        {
            return await _inspecationIntimationRegisterRepository.GetDataForRDLC(obj);
        }





    }
}
