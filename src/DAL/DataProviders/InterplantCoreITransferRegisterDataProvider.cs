/*
 * Forwards interplant core transfer challan numbers, grid rows, slip and report to an
 * InterplantCoreITransferRegisterRepository. Each call is async and returns the repository's
 * DataTable unchanged. The request context type is written as
 * Models.InterplantCoreInwardRegisterRequestContext because no Models namespace is imported.
 */
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class InterplantCoreITransferRegisterDataProvider : BaseDataProvider
    {
        private InterplantCoreITransferRegisterRepository _interplantCoreITransferRegisterRepository;
        /// <summary>
        /// Internal; stored without a null check, so a null repository fails at the first call.
        /// </summary>
        internal InterplantCoreITransferRegisterDataProvider(InterplantCoreITransferRegisterRepository interplantCoreITransferRegisterRepository)
        {
            _interplantCoreITransferRegisterRepository = interplantCoreITransferRegisterRepository;
        }

        /// <summary>
        /// The context type is resolved from DAL.Models, not DAL.Models.Request as in the sibling
        /// providers.
        /// </summary>
        public async Task<DataTable> GetCoreTransferChallanNo(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreITransferRegisterRepository.GetCoreTransferChallanNo(obj);
        }
        public async Task<DataTable> GetCoreTransferGrid(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreITransferRegisterRepository.GetCoreTransferGrid(obj);
        }
        public async Task<DataTable> GetCoreTransferSlip(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreITransferRegisterRepository.GetCoreTransferSlip(obj);
        }
        public async Task<DataTable> GetCoreTransferReport(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreITransferRegisterRepository.GetCoreTransferReport(obj);
        }
    }

}
