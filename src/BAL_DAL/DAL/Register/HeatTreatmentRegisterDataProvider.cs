/*
 * Forwards heat treatment register requests, built as HeatPropertiesRegisterRequestContext, to a
 * HeatTreatmentRegisterRepository held from the internal constructor. Every member is async and
 * awaits the repository without ConfigureAwait(false), so each return resumes on the caller's
 * captured context when one exists. Register rows, counts, cycle lookups, casting detail, time
 * details, the edit log and download data come back as a DataTable, and the log sheet as a
 * DataSet.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class HeatTratmentRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private HeatTreatmentRegisterRepository _heatTreatmentRegisterRepository;
        #endregion

        #region Constructor

        internal HeatTratmentRegisterDataProvider(HeatTreatmentRegisterRepository heatTreatmentRegisterRepository)
        {
            _heatTreatmentRegisterRepository = heatTreatmentRegisterRepository;
        }

        #endregion

        public async Task<DataTable> GetDataForRegister(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetDataForRegister(obj);
        }

        public async Task<int> GetTotalRecords(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetCycleType(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetCycleType(obj);
        }
        
        /// <summary>
        /// Takes no request, so the cycle list it returns depends on nothing the caller passes,
        /// unlike GetCycleType, which forwards the request.
        /// </summary>
        public async Task<DataTable> GetCycleNo()
        {
            return await _heatTreatmentRegisterRepository.GetCycleNo();
        }

        public async Task<DataTable> GetCastingHTDetail(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetCastingHTDetail(obj);
        }

        /// <summary>
        /// The log sheet comes back as a DataSet, so callers read its tables from the Tables
        /// collection.
        /// </summary>
        public async Task<DataSet> GetHeatTreatmentLogSheet(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetHeatTreatmentLogSheet(obj);
        }

        public async Task<DataTable> GetTimeDetails(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetTimeDetails(obj);
        }

        public async Task<DataTable> GetEditLogHeatTreatment(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetEditLogHeatTreatment(obj);
        }

        public async Task<DataTable> GetDataForDownload(HeatPropertiesRegisterRequestContext obj)
        {
            return await _heatTreatmentRegisterRepository.GetDataForDownload(obj);
        }

    }
}
