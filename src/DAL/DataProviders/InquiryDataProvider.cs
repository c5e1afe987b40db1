/*
 * Synchronously forwards inquiry lookups to an InquiryRepository. These are inquiry numbers,
 * closed and all-inquiry pages with their counts, quotation, process and item details, a download
 * and an image record. The page methods and their count methods take the same filters, and the
 * counts omit pageNumber, pageSize and initialLoad. Arguments are passed on in their declared
 * order without validation, and each DataTable or int is returned unchanged.
 */
using System;
using System.Data;

namespace DAL
{
    public sealed class InquiryDataProvider : BaseDataProvider
    {
        private InquiryRepository inquiryRepository;

        /// <summary>
        /// Internal; stored without a null check, so a null repository fails at the first call.
        /// </summary>
        internal InquiryDataProvider(InquiryRepository inquiryRepository)
        {
            this.inquiryRepository = inquiryRepository;
        }       

       
        public DataTable GetAllInquiryNo(int entityId, string plantId)
        {
            return inquiryRepository.GetAllInquiryNo(entityId, plantId);
        }

        /// <summary>
        /// Eleven arguments passed positionally. Keeping their order identical to the repository
        /// signature matters, because startDate/endDate and customerId/inquiryId share types, so a
        /// swap would still compile.
        /// </summary>
        public DataTable GetClosedInquiryRecords(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate,
            bool active, int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId)
        {
            return inquiryRepository.GetClosedInquiryRecords(pageNumber, pageSize, initialLoad, startDate, endDate,
                active, seriesId, customerId, inquiryId, entityId, plantId);
        }

        /// <summary>
        /// GetClosedInquiryRecords's filter arguments minus the three paging ones, in the same
        /// order.
        /// </summary>
        public int GetClosedInquiryTotalNumberOfRecords(DateTime startDate, DateTime endDate,
            bool active, int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId)
        {
            return inquiryRepository.GetClosedInquiryTotalNumberOfRecords(startDate, endDate, active, seriesId, customerId, inquiryId, entityId, plantId);
        }

        /// <summary>
        /// Same parameters as GetClosedInquiryRecords plus a trailing isAll int, forwarded last.
        /// </summary>
        public DataTable GetAllInquiries(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate,
             bool active, int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId,int isAll)
        {
            return inquiryRepository.GetAllInquiries(pageNumber, pageSize, initialLoad, startDate, endDate,
                active, seriesId, customerId, inquiryId, entityId, plantId, isAll);
        }

        /// <summary>
        /// Count counterpart of GetAllInquiries: the same filters including isAll, without paging.
        /// </summary>
        public int GetAllInquiriesTotalNumberOfRecords(DateTime startDate, DateTime endDate,
            bool active, int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId,int isAll)
        {
            return inquiryRepository.GetAllInquiriesTotalNumberOfRecords(startDate, endDate, active, seriesId, customerId, inquiryId, entityId, plantId, isAll);
        }

        public DataTable GetInquiryItemWiseQuatationDetails(Guid inquiryId)
        {
            return inquiryRepository.GetInquiryItemWiseQuatationDetails(inquiryId);
        }

        /// <summary>
        /// Takes GetAllInquiries's filters, isAll included, but no paging arguments.
        /// </summary>
        public DataTable GetInquiryDetailsDownload(DateTime startDate, DateTime endDate, bool active,
            int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId , int isAll)
        {
            return inquiryRepository.GetInquiryDetailsDownload(startDate, endDate, active, seriesId, customerId, inquiryId, entityId, plantId, isAll);
        }

        public DataTable GetInquiryProcessDetails(Guid inquiryTransId)
        {
            return inquiryRepository.GetInquiryProcessDetails(inquiryTransId);
        }

        public DataTable GetItemDetails(Guid inquiryTransId)
        {
            return inquiryRepository.GetItemDetails(inquiryTransId);
        }

        /// <summary>
        /// Keyed by an image path Guid rather than an inquiry ID; the DataTable is returned as the
        /// repository fills it.
        /// </summary>
        public DataTable GetImage(Guid ImagePathId)
        {
            return inquiryRepository.GetImage(ImagePathId);
        }       
    }
}
