/*
 * Forwards four synchronous supplier quotation register queries to one repository: quote numbers,
 * quotation grid data, its total and quotation items. Each result is returned unchanged while the
 * caller's thread waits.
 */
using System.Data;
using DAL.Models.Request;

namespace DAL
{
    public class SupplierQuotationRegisterDataProvider : BaseDataProvider
    {
        private SupplierQuotationRegisterRepository _SupplierQuotationRegisterRepository;

        /// <summary>
        /// Internal, so only this assembly can build it; the repository is stored without a null
        /// check.
        /// </summary>
        internal SupplierQuotationRegisterDataProvider(SupplierQuotationRegisterRepository supplierQuotationRegisterRepository)
        {
            _SupplierQuotationRegisterRepository = supplierQuotationRegisterRepository;
        }
        public DataTable GetAllQuoteNo(SupplierQuotationRegisterRequestContext obj)
        {
            return _SupplierQuotationRegisterRepository.GetAllQuoteNo(obj);
        }
        public DataTable GetQuotationData(SupplierQuotationRegisterRequestContext obj)
        {
            return _SupplierQuotationRegisterRepository.GetQuotationData(obj);
        }
        /// <summary>
        /// Returns the repository's count unchanged, computed by its own call apart from
        /// GetQuotationData.
        /// </summary>
        public int GetQuotationRegisterTotalRecords(SupplierQuotationRegisterRequestContext obj)
        {
            return _SupplierQuotationRegisterRepository.GetQuotationRegisterTotalRecords(obj);
        }
        public DataTable GetQuotationItem(SupplierQuotationRegisterRequestContext obj)
        {
            return _SupplierQuotationRegisterRepository.GetQuotationItem(obj);
        }
    }
}
