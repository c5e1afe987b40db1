/*
 * Passes consumption register requests to a repository supplied at construction. Each method
 * awaits one repository call with the same ConsumptionRegisterRequestContext and returns the
 * result untouched, so any filtering, paging or empty-result handling lives in the repository.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class ConsumptionRegisterDataProvider : BaseDataProvider
    {
        private ConsumptionRegisterRepository _consumptionRegisterRepository;
        /// <summary>
        /// Internal, so only code in this assembly can create the provider; the repository is
        /// stored without a null check.
        /// </summary>
        internal ConsumptionRegisterDataProvider(ConsumptionRegisterRepository consumptionRegisterRepository)
        {
            _consumptionRegisterRepository = consumptionRegisterRepository;
        }
        public async Task<DataTable> GetItemNameItemCode(ConsumptionRegisterRequestContext obj)
        {
            return await _consumptionRegisterRepository.GetItemNameItemCode(obj);
        }

        public async Task<DataTable> GetConsumptionData(ConsumptionRegisterRequestContext obj)
        {
            return await _consumptionRegisterRepository.GetConsumptionData(obj);
        }


        public async Task<int> GetTotalRecords(ConsumptionRegisterRequestContext obj)
        {
            return await _consumptionRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetConsumptionMatrixReport(ConsumptionRegisterRequestContext obj)
        {
            return await _consumptionRegisterRepository.GetConsumptionMatrixReport(obj);
        }

        /// <summary>
        /// The only method here that returns a DataSet, so callers may receive several tables from
        /// one call; the provider neither inspects nor reshapes them.
        /// </summary>
        public async Task<DataSet> GetConsumptionDetailReport(ConsumptionRegisterRequestContext obj)
        {
            return await _consumptionRegisterRepository.GetConsumptionDetailReport(obj);
        }

        public async Task<DataTable> GetBatchNo(ConsumptionRegisterRequestContext obj)
        {
            return await _consumptionRegisterRepository.GetBatchNo(obj);
        }
    }
}
