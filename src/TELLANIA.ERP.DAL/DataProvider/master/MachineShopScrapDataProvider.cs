/*
 * Holds a MachineShopScrapRegisterRepository and exposes one async method. That method passes the
 * scrap request context through, returns the repository's DataTable and resumes on the captured
 * context.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MachineShopScrapDataProvider : BaseDataProvider
    {
        private MachineShopScrapRegisterRepository _MachineShopScrapRegisterRepository;

        internal MachineShopScrapDataProvider(MachineShopScrapRegisterRepository machineShopScrapRegisterRepository)
        {
            _MachineShopScrapRegisterRepository = machineShopScrapRegisterRepository;
        }

        public async Task<DataTable> GetChargingRRItem(MachineShopScrapRequestContext obj)
        {
            return await _MachineShopScrapRegisterRepository.GetChargingRRItem(obj);
        }
    }
}
