/*
 * Routes test certificate reads, saves, updates and deletes to the repository given at
 * construction, passing one TestCertificateRequestContext object through unchanged. Most reads
 * return a DataTable, a few return a DataSet, and the writes return the repository's int. Every
 * method awaits with ConfigureAwait(false) and adds no logic of its own, so the caller decides
 * which context fields are set before each call.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class TestCertificateDataProvider : BaseDataProvider
    {
        private TestCertificateRepository TestCertificateRepository;
        /// <summary>
        /// The internal constructor means only code in this assembly can create the provider. The
        /// repository reference is kept without a null check, so a null one throws on the first
        /// call.
        /// </summary>
        internal TestCertificateDataProvider(TestCertificateRepository _TestCertificateRepository)
        {
            TestCertificateRepository = _TestCertificateRepository;
        }

        /// <summary>
        /// All methods take a context of the same type. A caller who reuses one instance across
        /// calls carries its earlier field values into later queries unless they are reset.
        /// </summary>
        public async Task<DataTable> Fetch_TCDispatchDetailsAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_TCDispatchDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchInvoiceNoAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.FetchInvoiceNoAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchMetalNameAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.FetchMetalNameAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_TemplateDetailsAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_TemplateDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_dispatchslipno_forTCAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_dispatchslipno_forTCAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_Grade_ForTCAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_Grade_ForTCAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_dispatchDate_forTCAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_dispatchDate_forTCAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchHeatPropertyByHeatNoAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.FetchHeatPropertyByHeatNoAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// FetchTCReadingAsync, FetchCastingWisePropertyAsync and Fetch_DispatchDetailsAsync return
        /// a DataSet, so callers index into its Tables collection instead of reading rows directly.
        /// </summary>
        public async Task<DataSet> FetchTCReadingAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.FetchTCReadingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataSet> FetchCastingWisePropertyAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.FetchCastingWisePropertyAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_CycleName_IDAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_CycleName_IDAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataSet> Fetch_DispatchDetailsAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_DispatchDetailsAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// The save and update methods return the repository's int without interpreting it here, so
        /// any success or count meaning comes from the repository.
        /// </summary>
        public async Task<int> Save_Test_CertificateAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Save_Test_CertificateAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> Update_Test_CertificateAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Update_Test_CertificateAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_ProductionDetailsAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_ProductionDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_SeriesAsync(TestCertificateRequestContext obj)

        {
            return await TestCertificateRepository.Fetch_SeriesAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_TemplateDetailsFormTemplateIdAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_TemplateDetailsFormTemplateIdAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_JoulesTemp_LastDetailAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_JoulesTemp_LastDetailAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// This and Fetch_TC_HeatTreatment_Details_EditTimeAsync take the same argument and return
        /// a DataTable, and the caller chooses which query runs by choosing the method.
        /// </summary>
        public async Task<DataTable> Fetch_TC_HeatTreatment_DetailsAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_TC_HeatTreatment_DetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_TC_HeatTreatment_Details_EditTimeAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Fetch_TC_HeatTreatment_Details_EditTimeAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// The repository's int is returned as is. If the repository task faults, the await
        /// rethrows that exception to the caller, and the provider does not catch it.
        /// </summary>
        public async Task<int> Delete_TCPropertyDetailsAsync(TestCertificateRequestContext obj)
        {
            return await TestCertificateRepository.Delete_TCPropertyDetailsAsync(obj).ConfigureAwait(false);
        }
    }
}
