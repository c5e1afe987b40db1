/*
 * Forwards core rejection register queries to its repository, reusing the core production register
 * request context as the input type. All three methods await the repository and return its
 * DataTable or int as is.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class CoreRejectionRegisterDataProvider : BaseDataProvider
    {
        private CoreRejectionRegisterRepository _coreRejectionRegisterRepository;
        internal CoreRejectionRegisterDataProvider(CoreRejectionRegisterRepository coreRejectionRegisterRepository)
        {
            _coreRejectionRegisterRepository = coreRejectionRegisterRepository;
        }

        public async Task<DataTable> GetCoreRejectionDetails(CoreProductionRegisterRequestContext obj)
        {
            return await _coreRejectionRegisterRepository.GetCoreRejectionDetails(obj);
        }

        public async Task<int> GetTotalRecords(CoreProductionRegisterRequestContext obj)
        {
            return await _coreRejectionRegisterRepository.GetTotalRecords(obj);
        }


        /// <summary>
        /// Takes the same context as GetCoreRejectionDetails but calls a separate repository
        /// method, which returns its own table for downloading.
        /// </summary>
        public async Task<DataTable> GetCoreRejectionDetailsDownload(CoreProductionRegisterRequestContext obj)
        {
            return await _coreRejectionRegisterRepository.GetCoreRejectionDetailsDownload(obj);
        }



    }
}
