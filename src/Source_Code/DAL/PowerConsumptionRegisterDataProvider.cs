/*
 * Provides power consumption meter readings by forwarding a request context to a repository set at
 * construction and returning its DataSet unchanged.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;
namespace DAL
{
    public class PowerConsumptionRegisterDataProvider : BaseDataProvider
    {
        private PowerConsumptionRegisterRepository _powerConsumptionRegisterRepository;
        internal PowerConsumptionRegisterDataProvider(PowerConsumptionRegisterRepository powerConsumptionRegisterRepository)
        {
            _powerConsumptionRegisterRepository = powerConsumptionRegisterRepository;
        }
        public async Task<DataSet> GetMeterReading(PowerConsumptionRegisterRequestContext obj)
        {
            return await _powerConsumptionRegisterRepository.GetMeterReading(obj);
        }
    }

}
