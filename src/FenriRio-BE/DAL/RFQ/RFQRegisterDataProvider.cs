/*
 * Forwards RFQ register calls to one repository. Grid data, its count, items, report data and the
 * grid download are synchronous, while the quotation check and the delete are async. All results
 * are returned unchanged.
 */
using System.Data;
using DAL.Models.Request;
using System.Threading.Tasks;

namespace DAL
{
    public class RFQRegisterDataProvider : BaseDataProvider
    {
        private RFQRegisterRepository _RFQRegisterRepository;

        internal RFQRegisterDataProvider(RFQRegisterRepository rfqRegisterRepository)
        {
            _RFQRegisterRepository = rfqRegisterRepository;

        }

        public DataTable GetRFQRegisterData(RFQRegisterRequestContext obj)
        {
            return _RFQRegisterRepository.GetRFQRegisterData(obj);
        }

        public int GetRFQGridTotalRecord(RFQRegisterRequestContext obj)
        {
            return _RFQRegisterRepository.GetRFQGridTotalRecord(obj);
        }
        public DataTable GetRFQItem(RFQRegisterRequestContext obj)
        {
            return _RFQRegisterRepository.GetRFQItem(obj);
        }
        public DataTable GetRFQReportDownload(RFQRegisterRequestContext obj)
        {
            return _RFQRegisterRepository.GetRFQReportDownload(obj);
        }

        /// <summary>
        /// The only method here that returns a DataSet rather than a DataTable, so the repository
        /// can hand back several tables in one result.
        /// </summary>
        public DataSet GetRFQRegisterGridDownload(RFQRegisterRequestContext obj)
        {
            return _RFQRegisterRepository.GetRFQRegisterGridDownload(obj);

        }
        public async Task<DataTable> CheckQuotationPrepared(RFQRegisterRequestContext obj)
        {
            return await _RFQRegisterRepository.CheckQuotationPrepared(obj);
        }
        /// <summary>
        /// CheckQuotationPrepared is not called first here, so any check before deleting is left to
        /// the caller.
        /// </summary>
        public async Task<int> DeleteRFQRegister(RFQRegisterRequestContext obj)
        {
            return await _RFQRegisterRepository.DeleteRFQRegister(obj);
        }
    }
}
