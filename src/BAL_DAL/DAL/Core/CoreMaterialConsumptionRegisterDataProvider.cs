/*
 * Forwards core material consumption queries to a CoreMaterialConsumptionRegisterRepository
 * supplied at construction and hands back its results unchanged. Every method is async and awaits
 * the repository call without ConfigureAwait(false), so each continuation resumes on the caller's
 * captured synchronization context when one exists. Nothing is filtered, cached or validated here:
 * the request object passes straight through to the repository.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class CoreMaterialConsumptionRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private CoreMaterialConsumptionRegisterRepository _coreMaterialConsumptionRegisterRepository;
        #endregion

        #region Constructor
        /// <summary>
        /// Internal, so only code in the same assembly can build this provider. The repository is
        /// not null-checked, so a null argument fails only on the first method call.
        /// </summary>
        internal CoreMaterialConsumptionRegisterDataProvider(CoreMaterialConsumptionRegisterRepository coreMaterialConsumptionRegisterRepository)
        {
            _coreMaterialConsumptionRegisterRepository = coreMaterialConsumptionRegisterRepository;
        }

        #endregion
        public async Task<DataTable> GetItemNameItemCode(CoreMaterialConsumptionRequestContext obj)
        {
            return await _coreMaterialConsumptionRegisterRepository.GetItemNameItemCode(obj);
        }

        public async Task<DataTable> GethPatternCode(CoreMaterialConsumptionRequestContext obj)
        {
            return await _coreMaterialConsumptionRegisterRepository.GethPatternCode(obj);
        }

        public async Task<DataTable> GetCoreConsumptionData(CoreMaterialConsumptionRequestContext obj)
        {
            return await _coreMaterialConsumptionRegisterRepository.GetCoreConsumptionData(obj);
        }

        public async Task<int> GetTotalRecords(CoreMaterialConsumptionRequestContext obj)
        {
            return await _coreMaterialConsumptionRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetCoreConsumptionDownloadData(CoreMaterialConsumptionRequestContext obj)
        {
            return await _coreMaterialConsumptionRegisterRepository.GetCoreConsumptionDownloadData(obj);
        }
    }
}
