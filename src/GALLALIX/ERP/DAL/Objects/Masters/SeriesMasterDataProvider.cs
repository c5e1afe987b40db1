/*
 * Forwards invoice series master operations, including fetch, insert, delete, name and plant-usage
 * checks and an auto-GRN check, to one SeriesMasterRepository. Each method awaits the repository
 * method of the same name with ConfigureAwait(false) and returns the result unchanged.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// SeriesMasterDataProvider class (class for all database processing) 
    /// </summary>
    public sealed class SeriesMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The field has the same name as its type. The methods reach it through
        /// this.SeriesMasterRepository, which names the field and not the type.
        /// </summary>
        private SeriesMasterRepository SeriesMasterRepository;

        /// <summary>
        /// Internal constructor. It stores the repository without a null check.
        /// </summary>
        internal SeriesMasterDataProvider(SeriesMasterRepository _SeriesMasterRepository)
        {
            this.SeriesMasterRepository = _SeriesMasterRepository;
        }

        public async Task<DataTable> FetchInvoiceSeriesAllDetailsAsync(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.FetchInvoiceSeriesAllDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchInvoiceSeriesIdWiseDetailsAsync(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.FetchInvoiceSeriesIdWiseDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertInvoiceSeriesAsync(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.InsertInvoiceSeriesAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteInvoiceSeriesAsync(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.DeleteInvoiceSeriesAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Takes a plain int series id instead of a request context, and forwards it unchanged.
        /// </summary>
        public async Task<int> CheckDomesticSeriesExistsAsync(int seriesId)
        {
            return await this.SeriesMasterRepository.CheckDomesticSeriesExistsAsync(seriesId).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the repository's table as is; acting on the mapping and usage results is left to
        /// the caller.
        /// </summary>
        public async Task<DataTable> CheckIsPlantMappedANdAlreadyUsed(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.CheckIsPlantMappedANdAlreadyUsed(obj).ConfigureAwait(false);
        }
        public async Task<int> CheckSeriesNameAsync(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.CheckSeriesNameAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the repository's bool directly, with no fallback if the call fails.
        /// </summary>
        public async Task<bool> IsAutoGRNExistsAsync(SeriesMasterRequestContext obj)
        {
            return await this.SeriesMasterRepository.IsAutoGRNExistsAsync(obj).ConfigureAwait(false);
        }
    }
}
