/*
 * Forwards bill pass register queries and a delete to one repository and passes results back
 * unchanged. The four queries are synchronous and block the calling thread until the repository
 * returns, while the delete is async and awaited.
 */
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class BillPassRegisterDataProvider : BaseDataProvider
    {
        private BillPassRegisterRepository _BillPassRegisterRepository;

        internal BillPassRegisterDataProvider(BillPassRegisterRepository billPassRegisterRepository)
        {
            _BillPassRegisterRepository = billPassRegisterRepository;
        }
        /// <summary>
        /// A repository exception is thrown directly from this call, unlike the awaited delete,
        /// whose failures arrive through its Task.
        /// </summary>
        public DataTable GetInvoicePass(BillPassRegisterRequestContext obj)
        {
            return _BillPassRegisterRepository.GetInvoicePass(obj);
        }

        /// <summary>
        /// This filter list and the GRN list below take no request, so caller input cannot narrow
        /// them here.
        /// </summary>
        public DataTable GetInvoiceNoRegisterFilter()
        {
            return _BillPassRegisterRepository.GetInvoiceNoRegisterFilter();
        }

        public DataTable GetGrnNoRegisterFilter()
        {
            return _BillPassRegisterRepository.GetGrnNoRegisterFilter();
        }

        public DataTable BillPassDetail(BillPassRegisterRequestContext obj)
        {
            return _BillPassRegisterRepository.BillPassDetail(obj);
        }
        public async Task<int> DeleteInvoiceBillPass(BillPassRegisterRequestContext obj)
        {
            return await _BillPassRegisterRepository.DeleteInvoiceBillPass(obj);
        }
    }
}
