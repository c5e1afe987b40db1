/*
 * Forwards machine shop rework register queries to MachineShopReworkRegisterRepository. These
 * cover rework rows and their count, download data, a stock-transfer DataSet, heat swap and heat
 * details, and the edit log. Each method takes a MachineShopReworkRequestContext, awaits the
 * repository without ConfigureAwait(false) and returns its result unchanged.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MachineShopReworkDataProvider : BaseDataProvider
    {
        private MachineShopReworkRegisterRepository _MachineShopReworkRegisterRepository;

        internal MachineShopReworkDataProvider(MachineShopReworkRegisterRepository machineShopReworkRegisterRepository)
        {
            _MachineShopReworkRegisterRepository = machineShopReworkRegisterRepository;
        }

        public async Task<DataTable> GetDataMsRework(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GetDataMsRework(obj);
        }

        public async Task<int> GetTotalrecords(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GetTotalrecords(obj);
        }

        public async Task<DataTable> GetProcessPerformDataForDownload(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GetProcessPerformDataForDownload(obj);
        }

        /// <summary>
        /// Returns a DataSet, so more than one table may come back. Callers must select tables from
        /// it themselves, as nothing here indexes into it.
        /// </summary>
        public async Task<DataSet> ProcessPerformTransferStock(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.ProcessPerformTransferStock(obj);
        }

        public async Task<DataTable> GetHeatSwapDetail(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GetHeatSwapDetail(obj);
        }

        public async Task<DataTable> GetProcessPerformHeatDetail(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GetProcessPerformHeatDetail(obj);
        }

        /// <summary>
        /// Named GetProcessPerformHeatCode here, while the matching method on
        /// MachineShopDataProvider is GetProcessPerformDetailHeatCode. Each calls the method of the
        /// same name on its own repository.
        /// </summary>
        public async Task<DataTable> GetProcessPerformHeatCode(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GetProcessPerformHeatCode(obj);
        }

        public async Task<DataTable> GeteditlogProcessPerform(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopReworkRegisterRepository.GeteditlogProcessPerform(obj);
        }
    }
}
