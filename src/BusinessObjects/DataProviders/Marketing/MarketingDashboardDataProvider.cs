using System.Data;
using System.Threading.Tasks;
using System;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Represents the marketing dashboard data provider class.
    /// </summary>
    public sealed class MarketingDashboardDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The field has the same name as its type; C# lets the calls below bind to the field, but
        /// adding a static member of the same name to the repository could change what they bind
        /// to.
        /// </summary>
        private MarketingDashboardRepository MarketingDashboardRepository;
        /// <summary>
        /// Internal, so instances come through DataProviderFactory rather than outside
        /// construction.
        /// </summary>
        internal MarketingDashboardDataProvider(MarketingDashboardRepository _MarketingDashboardRepository)
        {
            this.MarketingDashboardRepository = _MarketingDashboardRepository;
        }

        /// <summary>
        /// This method used to Get Inquiry And Amount.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> InquiryAndAmount(MarketingDashboardRequestContext obj)
        {
            // ConfigureAwait(false) lets the continuation run off the caller's context; the method
            // only returns the table, so nothing needs that context.
            var result = await MarketingDashboardRepository.InquiryAndAmount(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Quotation And Amount.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> QuotationAndAmount(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.QuotationAndAmount(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Order Req and Conversion per.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> OrderReqandConversionper(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.OrderReqandConversionper(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Average Inqvalue.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> AverageInqValue(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.AverageInqValue(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Inquiry Analysis.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> InquiryAnalysis(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.InquiryAnalysis(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Inquiry vs Quotation.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> InquiryvsQuotation(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.InquiryvsQuotation(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Inquiry Details.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> InquiryDetails(MarketingDashboardRequestContext obj)
        {
            // These methods are async but carry no Async suffix, unlike the environment
            // configuration provider; keep the names as callers use them.
            var result = await MarketingDashboardRepository.InquiryDetails(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Inquiry Type.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> InquiryType(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.InquiryType(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Get Inquiry About.
        /// </summary>
        /// <param name="obj">Pass object instance of Dashboard Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> InquiryAbout(MarketingDashboardRequestContext obj)
        {
            var result = await MarketingDashboardRepository.InquiryAbout(obj).ConfigureAwait(false);
            return result;
        }
    }
}
