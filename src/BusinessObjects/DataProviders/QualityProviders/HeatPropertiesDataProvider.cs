/*
 * Exposes queries for heat properties, spectro, microstructure and production by batch, plus one
 * update. Each method forwards a HeatPropertiesRequestContext to one HeatPropertiesRepository and
 * returns its result. The methods share only that repository reference and need no call order
 * among themselves. Reads return a DataTable, or a DataSet for the two Formatted variants, and the
 * update returns an int from the repository.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Represents the HeatPropertiesDataProvider class.
    /// </summary>
    public class HeatPropertiesDataProvider : BaseDataProvider
    {
        #region Declaration
        /// <summary>
        /// Declared with no access modifier, so it is private; it is assigned only in the
        /// constructor and used by every method.
        /// </summary>
        HeatPropertiesRepository _heatPropertiesRepository;
        #endregion
        #region Constructor
        /// <summary>
        /// A null repository is stored as given and fails only when a method is called.
        /// </summary>
        internal HeatPropertiesDataProvider(HeatPropertiesRepository heatPropertiesRepository)
        {
            _heatPropertiesRepository = heatPropertiesRepository;
        }
        #endregion
        #region db
        public async Task<DataTable> FetchProductionDetailsByBatchID(HeatPropertiesRequestContext obj)
        {
            // Each method awaits the repository task and returns its value, so repository
            // exceptions surface at the caller's await. Without ConfigureAwait(false), the
            // continuation resumes on the captured synchronization context, if there is one.
            return await _heatPropertiesRepository.FetchProductionDetailsByBatchID(obj);
        }

        public async Task<DataTable> FetchHeatRecord(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchHeatRecord(obj);
        }

        public async Task<DataTable> GetHeatCodeHeatPropertiesEntryRegister(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.GetHeatCodeHeatPropertiesEntryRegister(obj);
        }
        public async Task<DataTable> FetchCastingCodeBatchNo(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchCastingCodeBatchNo(obj);
        }

        public async Task<DataTable> FetchAvgHeatTime(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchAvgHeatTime(obj);
        }

        public async Task<DataTable> FetchGradeFromBatchID(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchGradeFromBatchID(obj);
        }

        public async Task<DataTable> FetchChargeEquationWithEquation(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchChargeEquationWithEquation(obj);
        }
        /// <summary>
        /// The only write in this class; the int is returned exactly as the repository gives it.
        /// </summary>
        public async Task<int> UpdateProductionDetailsByBatchID(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.UpdateProductionDetailsByBatchID(obj);
        }

        public async Task<DataTable> GetMinMaxpropertyOfMicrostructure(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.GetMinMaxpropertyOfMicrostructure(obj);
        }

        public async Task<DataTable> FetchMicroStructureElementDetails(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchMicroStructureElementDetails(obj);
        }

        public async Task<DataTable> FetchSpectroMechanicalDetails(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchSpectroMechanicalDetails(obj);
        }

        public async Task<DataTable> FetchSpectroDetails(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchSpectroDetails(obj);
        }

        /// <summary>
        /// Returns a DataSet, not the DataTable that FetchSpectroDetails returns, so callers read
        /// the result from the set's Tables collection.
        /// </summary>
        public async Task<DataSet> FetchSpectroDetailsFormatted(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchSpectroDetailsFormatted(obj);
        }

        public async Task<DataSet> FetchSpectroMechanicalDetailsFormatted(HeatPropertiesRequestContext obj)
        {
            return await _heatPropertiesRepository.FetchSpectroMechanicalDetailsFormatted(obj);
        }

        #endregion
    }
}
