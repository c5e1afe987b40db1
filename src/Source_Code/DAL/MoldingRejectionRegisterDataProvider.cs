/*
 * Serves molding rejection, assembly and cavity register data by forwarding a
 * MoldingRegisterRegisterRequestContext to one repository. Each method awaits a single repository
 * call and returns its DataTable or int unchanged. Reads, an insert and a delete all go through
 * the same field, and the provider adds no validation, caching or ordering between them.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MoldingRejectionRegisterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The repository type is MoldingRegisterRegisterRepository, set once by the constructor
        /// and used by every method.
        /// </summary>
        private MoldingRegisterRegisterRepository _moldingRegisterRegisterRepository;
        /// <summary>
        /// Internal, so construction is limited to this assembly, and the argument is stored
        /// without a null check.
        /// </summary>
        internal MoldingRejectionRegisterDataProvider(MoldingRegisterRegisterRepository moldingRegisterRegisterRepository)
        {
            _moldingRegisterRegisterRepository = moldingRegisterRegisterRepository;
        }



        public async Task<DataTable> GetCastingName(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetCastingName(obj);
        }

        public async Task<DataTable> GetCastingCode(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetCastingCode(obj);
        }

        public async Task<DataTable> GetPatternCode(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetPatternCode(obj);
        }

        /// <summary>
        /// The only method here with no parameters, so its result does not depend on any request
        /// context.
        /// </summary>
        public async Task<DataTable> GetSandType()
        {
            return await _moldingRegisterRegisterRepository.GetSandType();
        }

        public async Task<DataTable> GetMoldingRejectionDetails(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetMoldingRejectionDetails(obj);
        }

        public async Task<int> GetTotalRecords(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetHeatCodeRejectionDetails(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetHeatCodeRejectionDetails(obj);
        }

        public async Task<DataTable> GetAssemblyDetail(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetAssemblyDetail(obj);
        }

        public async Task<DataTable> GetAssemblyDetailforPopup(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetAssemblyDetailforPopup(obj);
        }

        /// <summary>
        /// Forwards the insert and returns the repository's int as is; the provider gives that
        /// number no meaning.
        /// </summary>
        public async Task<int> InsertAssemblyDetail(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.InsertAssemblyDetail(obj);
        }

        public async Task<DataTable> GetCavityDetails(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetCavityDetails(obj);
        }

        /// <summary>
        /// A count paired by type with GetCavityDetails, which takes the same context; the
        /// repository does the counting.
        /// </summary>
        public async Task<int> GetTotalCavityDetails(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetTotalCavityDetails(obj);
        }

        /// <summary>
        /// Deletes through the repository with no prior check in this class; callers needing a
        /// lookup first must make it themselves.
        /// </summary>
        public async Task<int> DeleteCavityDetails(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.DeleteCavityDetails(obj);
        }

        public async Task<DataTable> GetCavityDetailsDownLoad(MoldingRegisterRegisterRequestContext obj)
        {
            return await _moldingRegisterRegisterRepository.GetCavityDetailsDownLoad(obj);
        }



    }
}
