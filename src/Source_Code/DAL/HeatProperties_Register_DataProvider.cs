/*
 * Reads heat property register data by passing a HeatPropertiesRegisterRequestContext straight to
 * a repository given at construction. Both methods await that repository and return its DataTable
 * unchanged.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class HeatPropertiesRegisterDataProvider : BaseDataProvider
    {
        private HeatPropertiesRegisterRepository _heatPropertiesRegisterRepository;
        /// <summary>
        /// Internal, so construction is limited to this assembly; the repository is kept with no
        /// null check.
        /// </summary>
        internal HeatPropertiesRegisterDataProvider(HeatPropertiesRegisterRepository heatPropertiesRegisterRepository)
        {
            _heatPropertiesRegisterRepository = heatPropertiesRegisterRepository;
        }
        public async Task<DataTable> GetProductionHeatProperies(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatPropertiesRegisterRepository.GetProductionHeatProperies(obj);
        }
        public async Task<DataTable> GetIamgeByBatchID(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatPropertiesRegisterRepository.GetIamgeByBatchID(obj);
        }

    }

}
