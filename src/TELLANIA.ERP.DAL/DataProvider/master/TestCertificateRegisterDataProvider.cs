/*
 * Forwards test certificate register work to TestCertificateRegisterRepository. This includes
 * invoice number, grade and TC number lookups, the full record list and its count, a delete,
 * export and report data, and heat treatment cycles. It also covers company and custom label text,
 * casting and metal min-max values, elements and microstructure grade properties. Every method is
 * async and awaits the repository with ConfigureAwait(false), returning its DataTable, DataSet or
 * int unchanged; the class is sealed, so it cannot be subclassed.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public sealed class TestCertificateRegisterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the internal constructor, whose parameter, not the field, carries the
        /// underscore prefix.
        /// </summary>
        private TestCertificateRegisterRepository TestCertificateRegisterRepository;

        internal TestCertificateRegisterDataProvider(TestCertificateRegisterRepository _TestCertificateRegisterRepository)
        {
            TestCertificateRegisterRepository = _TestCertificateRegisterRepository;
        }

        public async Task<DataTable> Fetch_Invoiceno_forTCRegisterAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.Fetch_Invoiceno_forTCRegisterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_Grade_ForTCRegisterAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.Fetch_Grade_ForTCRegisterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchTCNoAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchTCNoAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Fetch_AllRecordAsync and Fetch_TotalRecordsAsync take the same request context type, so
        /// one filter can drive both the rows and their count across two separate calls.
        /// </summary>
        public async Task<DataTable> Fetch_AllRecordAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.Fetch_AllRecordAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> Fetch_TotalRecordsAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.Fetch_TotalRecordsAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the repository's int unchanged; no confirmation or check happens in this layer
        /// before the delete is forwarded.
        /// </summary>
        public async Task<int> Delete_selectedTCNoAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.Delete_selectedTCNoAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchTestCertificateForExportAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchTestCertificateForExportAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// The report, min-max and element lookups return DataSets, so callers take the tables they
        /// need from one result.
        /// </summary>
        public async Task<DataSet> FetchTestCertificateReportAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchTestCertificateReportAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchHeatTreatmentCycleAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchHeatTreatmentCycleAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes only an entity id rather than a request context; FetchCustomLabelTextAsync follows
        /// the same pattern.
        /// </summary>
        public async Task<DataTable> FetchCompanyByEntityIdAsync(int entityId)
        {
            return await TestCertificateRegisterRepository.FetchCompanyByEntityIdAsync(entityId).ConfigureAwait(false);
        }

        public async Task<DataSet> FetchCastingMinMaxForTCAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchCastingMinMaxForTCAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataSet> FetchMetalMinMaxForTCAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchMetalMinMaxForTCAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes no arguments, so nothing from the caller filters the element query.
        /// </summary>
        public async Task<DataSet> FetchElementsAsync()
        {
            return await TestCertificateRegisterRepository.FetchElementsAsync().ConfigureAwait(false);
        }

        public async Task<DataTable> FetchMicrostructureGradePropertyAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchMicrostructureGradePropertyAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchTCMicrostructureGradePropertyAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchTCMicrostructureGradePropertyAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCustomLabelTextAsync(int entityId)
        {
            return await TestCertificateRegisterRepository.FetchCustomLabelTextAsync(entityId).ConfigureAwait(false);
        }

        /// <summary>
        /// Cycle names and cycle details are two separate calls, both taking the request context.
        /// FetchHeatTreatmentCycleAsync above is a third, distinct query.
        /// </summary>
        public async Task<DataTable> FetchHeatTreatmentCycleNamesAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchHeatTreatmentCycleNamesAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchHeatTreatmentCycleDetailsAsync(TestCertificateRegisterRequestContext obj)
        {
            return await TestCertificateRegisterRepository.FetchHeatTreatmentCycleDetailsAsync(obj).ConfigureAwait(false);
        }
    }
}
