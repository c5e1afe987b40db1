/*
 * Forwards machine shop rejection register lookups to MachineShopRejectionRegisterRepository,
 * awaiting each call on the captured context and returning the DataTable or int count unchanged.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class MachineShopRejectionDataProvider : BaseDataProvider
    {
        private MachineShopRejectionRegisterRepository _MachineShopRejectionRegisterRepository;

        internal MachineShopRejectionDataProvider(MachineShopRejectionRegisterRepository machineShopRejectionRegisterRepository)
        {
            _MachineShopRejectionRegisterRepository = machineShopRejectionRegisterRepository;
        }

        public async Task<DataTable> GetCastingName(MachineShopRejectionRequestContext obj)
        {
            return await _MachineShopRejectionRegisterRepository.GetCastingName(obj);
        }

        public async Task<DataTable> GetCastingCodeRejection(MachineShopRejectionRequestContext obj)
        {
            return await _MachineShopRejectionRegisterRepository.GetCastingCodeRejection(obj);
        }

        /// <summary>
        /// The public name differs from the repository's: this method calls HeatCodeGetData, so a
        /// search for HeatCodeData alone will not find the repository side.
        /// </summary>
        public async Task<DataTable> HeatCodeData(MachineShopRejectionRequestContext obj)
        {
            return await _MachineShopRejectionRegisterRepository.HeatCodeGetData(obj);
        }

        public async Task<DataTable> GetRejectionDetails(MachineShopRejectionRequestContext obj)
        {
            return await _MachineShopRejectionRegisterRepository.GetRejectionDetails(obj);
        }

        /// <summary>
        /// This count query is kept apart from GetRejectionDetails. Both take the same request
        /// context type, so the same filter values can feed each.
        /// </summary>
        public async Task<int> GetTotalrecords(MachineShopRejectionRequestContext obj)
        {
            return await _MachineShopRejectionRegisterRepository.GetTotalrecords(obj);
        }

        public async Task<DataTable> GetRejectionHeatNo(MachineShopRejectionRequestContext obj)
        {
            return await _MachineShopRejectionRegisterRepository.GetRejectionHeatNo(obj);
        }
    }
}
