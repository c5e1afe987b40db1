/*
 * Forwards quotation compare register calls to one repository. Five queries are synchronous and
 * return a DataTable, while the PO check and the delete are async and return an int. Every method
 * takes the same request type and returns the repository result unchanged.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class QuotationCompareRegisterDataProvider : BaseDataProvider
    {
        private QuotationCompareRegisterRepository _QuotationCompareRegisterRepository;

        internal QuotationCompareRegisterDataProvider(QuotationCompareRegisterRepository quotationCompareRegisterRepository)
        {
            _QuotationCompareRegisterRepository = quotationCompareRegisterRepository;

        }

        /// <summary>
        /// Synchronous: the calling thread waits for the repository, and any exception is thrown
        /// straight from this call.
        /// </summary>
        public DataTable GetAllFRQNo(QuotationCompareRegisterRequestContest obj)
        {
            return _QuotationCompareRegisterRepository.GetAllFRQNo(obj);
        }
        public DataTable GetSupplierName(QuotationCompareRegisterRequestContest obj)
        {
            return _QuotationCompareRegisterRepository.GetSupplierName(obj);
        }
        public DataTable GetQuotationCompare(QuotationCompareRegisterRequestContest obj)
        {
            return _QuotationCompareRegisterRepository.GetQuotationCompare(obj);
        }
        public DataTable GetImage(QuotationCompareRegisterRequestContest obj)
        {
            return _QuotationCompareRegisterRepository.GetImage(obj);
        }
        public DataTable GetQuotationCompareReport(QuotationCompareRegisterRequestContest obj)
        {
            return _QuotationCompareRegisterRepository.GetQuotationCompareReport(obj);
        }
        /// <summary>
        /// Returns the repository's int unchanged. This class never calls it before
        /// DeleteQuotationCompare, so any check ahead of a delete is up to the caller.
        /// </summary>
        public async Task<int> IsAnyPOPreparedAgainstQuotationCompare(QuotationCompareRegisterRequestContest obj)
        {
            return await _QuotationCompareRegisterRepository.IsAnyPOPreparedAgainstQuotationCompare(obj);
        }
        /// <summary>
        /// Forwards the delete directly; no check runs here, and failures come back through the
        /// returned Task.
        /// </summary>
        public async Task<int> DeleteQuotationCompare(QuotationCompareRegisterRequestContest obj)
        {
            return await _QuotationCompareRegisterRepository.DeleteQuotationCompare(obj);
        }
    }
}
