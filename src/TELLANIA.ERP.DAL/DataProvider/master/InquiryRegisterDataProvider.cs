/*
 * Passes inquiry register lookups to an InquiryRegisterRepository. The notes query runs
 * synchronously and returns a DataTable, while CheckInquiryRegretorQuote is awaited with
 * ConfigureAwait(false) and its int result is returned unchanged.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class InquiryRegisterDataProvider : BaseDataProvider
    {
        private InquiryRegisterRepository _InquiryRegisterRepository;

        internal InquiryRegisterDataProvider(InquiryRegisterRepository inquiryRegisterRepository)
        {
            _InquiryRegisterRepository = inquiryRegisterRepository;
        }

        public DataTable GetInquiryNotesForEdit(InquiryRegisterRequestContex obj)
        {
            return _InquiryRegisterRepository.GetInquiryNotesForEdit(obj);
        }

        public async Task<int> CheckInquiryRegretorQuote(InquiryRegisterRequestContex obj)
        {
            return await _InquiryRegisterRepository.CheckInquiryRegretorQuote(obj).ConfigureAwait(false);
        }
    }
}
