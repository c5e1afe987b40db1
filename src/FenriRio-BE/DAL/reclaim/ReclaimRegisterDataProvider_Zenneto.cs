/*
 * Forwards reclaim register calls to one repository: parameterless item and batch lists, reclaim
 * data and a record count. Each call is awaited and its result returned unchanged.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;


namespace DAL
{
    public class ReclaimRegisterDataProvider : BaseDataProvider
    {
        private ReclaimRegisterRepository _reclaimRegisterRepository;

        internal ReclaimRegisterDataProvider(ReclaimRegisterRepository reclaimRegisterRepository)
        {
            _reclaimRegisterRepository = reclaimRegisterRepository;
        }




        /// <summary>
        /// Takes no request, so nothing from the caller can narrow this list.
        /// </summary>
        public async Task<DataTable> GetItemNameItemCode()
        {
            return await _reclaimRegisterRepository.GetItemNameItemCode();
        }

        public async Task<DataTable> GetBatchNo()
        {
            return await _reclaimRegisterRepository.GetBatchNo();
        }

        /// <summary>
        /// Takes BOQConsumptionRegisterRequestContext, the same request type the BOQ consumption
        /// provider uses, so a change to that type affects both providers.
        /// </summary>
        public async Task<DataTable> GetReclaimData(BOQConsumptionRegisterRequestContext obj)
        {
            return await _reclaimRegisterRepository.GetReclaimData(obj);
        }

        public async Task<int> GetTotalRecords(BOQConsumptionRegisterRequestContext obj)
        {
            return await _reclaimRegisterRepository.GetTotalRecords(obj);
        }
    }
}
