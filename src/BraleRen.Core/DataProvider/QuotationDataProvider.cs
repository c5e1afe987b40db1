/*
 * Reads, counts, reports on and deletes quotation records through one QuotationRepository,
 * returning its DataTables, DataSets and integers unchanged. Listing is split into a paged call, a
 * total-count call and a download call. All three share the same date, status, series, customer,
 * quotation, entity and plant filters, so a caller can fetch one page and the full count with
 * matching filters. The three async methods take a QuotationRegister: two are checks that return
 * an integer, and one deletes.
 */
using DAL.Models.Request;
using DAL.Repositories;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class QuotationDataProvider : BaseDataProvider
    {
        private QuotationRepository quotationRepository;

        internal QuotationDataProvider(QuotationRepository quotationRepository)
        {
            this.quotationRepository = quotationRepository;
        }

        #region public methods

        /// <summary>
        /// Filters by customer and entity, and both values are passed on unchanged.
        /// </summary>
        public DataTable GetQuotationNo(Guid customerId, int entityId)
        {
            return quotationRepository.GetQuotationNo(customerId, entityId);
        }

        /// <summary>
        /// Paging values go to the repository as they are; for example, pageNumber 2 with pageSize
        /// 50 is passed on as 2 and 50, and no offset is calculated here.
        /// </summary>
        public DataTable GetQuotationRecord(int pageNumber,
            int pageSize,
            int initialLoad,
            DateTime startDate,
            DateTime endDate,
            int active,
            int seriesId,
            bool ifActiveCustomerNameCode,
            Guid customerId,
            Guid quotationId,
            int entityId,
            string plantId)
        {
            return quotationRepository.GetQuotationRecord(pageNumber, pageSize, initialLoad, startDate, endDate, active, seriesId, ifActiveCustomerNameCode,
                customerId, quotationId, entityId, plantId);
        }

        /// <summary>
        /// Takes the filters of GetQuotationRecord without pageNumber, pageSize and initialLoad, so
        /// the count matches the pages only when both calls get identical filter values.
        /// </summary>
        public int GetQuotationTotalNumberRecord(DateTime startDate,
             DateTime endDate,
            int active,
            int seriesId,
           bool ifActiveCustomerNameCode,
           Guid customerId,
           Guid quotationId,
           int entityId,
           string plantId)
        {
            return quotationRepository.GetQuotationTotalNumberRecord(startDate, endDate, active, seriesId,
                 ifActiveCustomerNameCode, customerId, quotationId, entityId, plantId);
        }

        public DataTable GetQuotationItemWise(Guid quotationId)
        {
            return quotationRepository.GetQuotationItemWise(quotationId);
        }

        /// <summary>
        /// Uses the same filters as the count call but has no paging, and returns the matching rows
        /// as one table.
        /// </summary>
        public DataTable GetQuotationRecordDownload(DateTime startDate,
            DateTime endDate,
            int active,
            int seriesId,
            bool ifActiveCustomerNameCode,
            Guid customerId,
            Guid quotationId,
            int entityId,
            string plantId)
        {
            return quotationRepository.GetQuotationRecordDownload(startDate, endDate, active, seriesId, ifActiveCustomerNameCode,
                customerId, quotationId, entityId, plantId);
        }

        public DataTable GetQuotationProcessItemDetails(Guid quotationItemTransId)
        {
            return quotationRepository.GetQuotationProcessItemDetails(quotationItemTransId);
        }

        public DataTable GetQuotationItemParameterDetails(Guid quotationItemTransId)
        {
            return quotationRepository.GetQuotationItemParameterDetails(quotationItemTransId);
        }

        /// <summary>
        /// Here active is a bool, whereas the listing methods take an int for it.
        /// </summary>
        public DataSet GetQuotationReports(bool active, Guid quotationId, int entityId, int pageType)
        {
            return quotationRepository.GetQuotationReports(active, quotationId, entityId, pageType);
        }

        public DataTable GetAllQuotationProcessNotesDetails(Guid quotationItemTranId)
        {
            return quotationRepository.GetAllQuotationProcessNotesDetails(quotationItemTranId);
        }
      
        public async Task<int> IsAnyQuotationCompare(QuotationRegister obj)
        {
            return await quotationRepository.IsAnyQuotationCompare(obj);
        }

        public async Task<int> IsAnyPOPreparedAgainstQuotation(QuotationRegister obj)
        {
            return await quotationRepository.IsAnyPOPreparedAgainstQuotation(obj);
        }

        /// <summary>
        /// The repository's int result is returned as it is, with no conversion to bool.
        /// </summary>
        public async Task<int> DeleteQuotationRegister(QuotationRegister obj)
        {
            return await quotationRepository.DeleteQuotationRegister(obj);
        }
        #endregion
    }
}
