using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Fronts interplant mold inward and mold transfer queries held in an
    /// InterplantMoldInwardRegisterRepository. Inward covers numbers, sand types, grid, GRN slip
    /// and report. Transfer covers grid, challan numbers, slip and report, plus sand density and
    /// consumption. Every method awaits one repository call with the same request context type and
    /// returns its DataTable untouched. Inward and transfer methods share no state beyond the
    /// single repository field.
    /// </summary>
    public class InterplantMoldInwardRegisterDataProvider : BaseDataProvider
    {
        private InterplantMoldInwardRegisterRepository _interplantMoldInwardRegisterRepository;
        /// <summary>
        /// Internal constructor with no null check, so a missing repository fails only when a
        /// method runs.
        /// </summary>
        internal InterplantMoldInwardRegisterDataProvider(InterplantMoldInwardRegisterRepository interplantMoldInwardRegisterRepository)
        {
            _interplantMoldInwardRegisterRepository = interplantMoldInwardRegisterRepository;
        }

        public async Task<DataTable> GetMoldInwardInwardNo(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldInwardInwardNo(obj);
        }

        public async Task<DataTable> GetSandTypeList(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetSandTypeList(obj);
        }

        /// <summary>
        /// Grid rows only; no separate count method exists on this provider, so the DataTable is
        /// all a caller gets.
        /// </summary>
        public async Task<DataTable> GetMoldInwardGrid(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldInwardGrid(obj);
        }

        public async Task<DataTable> GetMoldInwardGRNSlip(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldInwardGRNSlip(obj);
        }

        public async Task<DataTable> GetMoldInwardReport(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldInwardReport(obj);
        }

        /// <summary>
        /// Transfer counterpart of GetMoldInwardGrid, taking the same context type.
        /// </summary>
        public async Task<DataTable> GetMoldTransferGrid(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldTransferGrid(obj);
        }

        public async Task<DataTable> GetMoldTransferChallanNo(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldTransferChallanNo(obj);
        }

        public async Task<DataTable> GetMoldTransferSlip(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldTransferSlip(obj);
        }

        /// <summary>
        /// Returns the repository's DataTable directly; no density or consumption arithmetic is
        /// done in this layer.
        /// </summary>
        public async Task<DataTable> FetchSandDensityAndConsumption(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.FetchSandDensityAndConsumption(obj);
        }
        public async Task<DataTable> GetMoldTransferReport(InterplantMoldInwardRequestContext obj)
        {
            return await _interplantMoldInwardRegisterRepository.GetMoldTransferReport(obj);
        }
    }
}
