/*
 * Forwards BOQ consumption register calls to one repository: grid data and its count, item, batch
 * and process lookups, and download data. Each call is awaited and its result returned unchanged.
 * The batch and process lists take no request, so caller filters never reach them through this
 * class.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;


namespace DAL
{
    public class BOQConsumptionRegisterDataProvider : BaseDataProvider
    {
        private BOQConsumptionRegisterRepository _boqConsumptionRegisterRepository;

        /// <summary>
        /// The repository is stored without a null check; a null argument fails with a
        /// NullReferenceException on the first call.
        /// </summary>
        internal BOQConsumptionRegisterDataProvider(BOQConsumptionRegisterRepository boqConsumptionRegisterRepository)
        {
            _boqConsumptionRegisterRepository = boqConsumptionRegisterRepository;
        }


        public async Task<DataTable> BOQConsumptionData(BOQConsumptionRegisterRequestContext obj)
        {
            return await _boqConsumptionRegisterRepository.BOQConsumptionData(obj);
        }

        /// <summary>
        /// Returns the repository's int unchanged; it is a separate call from BOQConsumptionData.
        /// </summary>
        public async Task<int> GetTotalRecords(BOQConsumptionRegisterRequestContext obj)
        {
            return await _boqConsumptionRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetItemNameItemCode(BOQConsumptionRegisterRequestContext obj)
        {
            return await _boqConsumptionRegisterRepository.GetItemNameItemCode(obj);
        }

        /// <summary>
        /// No parameter, so every call asks the repository for the same list.
        /// </summary>
        public async Task<DataTable> GetBatchNo()
        {
            return await _boqConsumptionRegisterRepository.GetBatchNo();
        }

        public async Task<DataTable> GetProcessName()
        {
            return await _boqConsumptionRegisterRepository.GetProcessName();
        }

        public async Task<DataTable> BOQConsumptionDownload(BOQConsumptionRegisterRequestContext obj)
        {
            return await _boqConsumptionRegisterRepository.BOQConsumptionDownload(obj);
        }
    }
}
