/*
 * Forwards interplant casting inward register queries to an
 * InterplantCastingInwardRegisterRepository. These are the register data, stock checks, inward
 * data, per-ID detail and heat number/code lookups. Each async method passes one request context
 * and returns the repository's DataSet or DataTable unchanged. Exceptions propagate through the
 * awaited task.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;
namespace DAL
{
    public class InterplantCastingInwardRegisterDataProvider : BaseDataProvider
    {
        private InterplantCastingInwardRegisterRepository _interplantCastingInwardRegisterRepository;
        /// <summary>
        /// Internal constructor; no null check on the repository.
        /// </summary>
        internal InterplantCastingInwardRegisterDataProvider(InterplantCastingInwardRegisterRepository interplantCastingInwardRegisterRepository)
        {
            _interplantCastingInwardRegisterRepository = interplantCastingInwardRegisterRepository;
        }

        /// <summary>
        /// A DataSet, so the repository can return several tables at once; their order is its own.
        /// </summary>
        public async Task<DataSet> RegisterInwardData(InterplantCastingInwardRegisterRequestContext obj)
        {
            return await _interplantCastingInwardRegisterRepository.RegisterInwardData(obj);
        }
        public async Task<DataTable> CheckstockInwardData(InterplantCastingInwardRegisterRequestContext obj)
        {
            return await _interplantCastingInwardRegisterRepository.CheckstockInwardData(obj);
        }
        public async Task<DataSet> GetInwardData(InterplantCastingInwardRegisterRequestContext obj)
        {
            return await _interplantCastingInwardRegisterRepository.GetInwardData(obj);
        }
        /// <summary>
        /// Also a DataSet; the per-ID detail layout comes entirely from the repository.
        /// </summary>
        public async Task<DataSet> GetCastingInwardDetailById(InterplantCastingInwardRegisterRequestContext obj)
        {
            return await _interplantCastingInwardRegisterRepository.GetCastingInwardDetailById(obj);
        }
        public async Task<DataTable> InterPlant_HeatNo_HeatCode(InterplantCastingInwardRegisterRequestContext obj)
        {
            return await _interplantCastingInwardRegisterRepository.InterPlant_HeatNo_HeatCode(obj);
        }
    }
}
