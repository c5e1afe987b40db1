/*
 * Passes interplant core inward lookups, grid rows, GRN slip data and report data straight through
 * to one repository. Each method awaits the matching repository call and returns its DataTable as
 * is. Every method takes the same request type, so a caller can build one request and reuse it
 * across the grid, lookup and report calls.
 */
using System.Data;
using DAL.Models;
using System.Threading.Tasks;

namespace DAL
{
    public class InterplantCoreInwardRegisterDataProvider : BaseDataProvider
    {
        private InterplantCoreInwardRegisterRepository _interplantCoreInwardRegisterRepository;

        /// <summary>
        /// A null repository is accepted here and only surfaces as a NullReferenceException when a
        /// method is first called.
        /// </summary>
        internal InterplantCoreInwardRegisterDataProvider(InterplantCoreInwardRegisterRepository interplantCoreInwardRegisterRepository)
        {
            _interplantCoreInwardRegisterRepository = interplantCoreInwardRegisterRepository;

        }

        /// <summary>
        /// The call is awaited inside an async method, so any exception from the repository, even
        /// one thrown before it hands back a task, reaches the caller through the returned Task.
        /// </summary>
        public async Task<DataTable> GetCoreInwardGrid(InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreInwardRegisterRepository.GetCoreInwardGrid(obj);
        }

        public async Task<DataTable> GetAllCore(InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreInwardRegisterRepository.GetAllCore(obj);
        }

        public async Task<DataTable> GetCoreInwwardInwardNo(InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreInwardRegisterRepository.GetCoreInwwardInwardNo(obj);
        }

        public async Task<DataTable> GetCoreInwardGRNSlip(InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreInwardRegisterRepository.GetCoreInwardGRNSlip(obj);
        }

        public async Task<DataTable> GetCoreInwardReport(InterplantCoreInwardRegisterRequestContext obj)
        {
            return await _interplantCoreInwardRegisterRepository.GetCoreInwardReport(obj);
        }
    }
}
