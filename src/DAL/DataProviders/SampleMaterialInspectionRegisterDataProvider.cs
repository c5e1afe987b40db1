/*
 * Forwards sample material inspection lookups to a SampleMaterialInspectionRegisterRepository:
 * sample item names and codes, GRN numbers and the inspection detail. Each is an async call
 * returning the repository's DataTable unchanged.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class SampleMaterialInspectionRegisterDataProvider : BaseDataProvider
    {
        private SampleMaterialInspectionRegisterRepository _sampleMaterialInspectionRegisterRepository;
        /// <summary>
        /// Internal; no null check, so a null repository fails at the first call.
        /// </summary>
        internal SampleMaterialInspectionRegisterDataProvider(SampleMaterialInspectionRegisterRepository sampleMaterialInspectionRegisterRepository)
        {
            _sampleMaterialInspectionRegisterRepository = sampleMaterialInspectionRegisterRepository;
        }

        public async Task<DataTable> GetOnlySampleItemNameCode(SampleMaterialInspectionRegisterRequestContext obj)
        {
            return await _sampleMaterialInspectionRegisterRepository.GetOnlySampleItemNameCode(obj);
        }

        public async Task<DataTable> GetGRNNo(SampleMaterialInspectionRegisterRequestContext obj)
        {
            return await _sampleMaterialInspectionRegisterRepository.GetGRNNo(obj);
        }

        /// <summary>
        /// Returns the detail rows exactly as the repository builds them.
        /// </summary>
        public async Task<DataTable> GetMaterialSampleInspectionDetail(SampleMaterialInspectionRegisterRequestContext obj)
        {
            return await _sampleMaterialInspectionRegisterRepository.GetMaterialSampleInspectionDetail(obj);
        }
    }
}
