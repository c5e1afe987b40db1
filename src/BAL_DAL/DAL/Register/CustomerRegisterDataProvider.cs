/*
 * Supplies customer register data by passing requests to a CustomerRegisterRepository given to the
 * internal constructor and returning the repository's output as is. The lists, counts, address,
 * contact and bank fetches and the Excel export take a CustomerRegisterRequestContext, while the
 * contact, bank, testing charge and TD lookups take a customer Guid directly. DeleteCustomerMaster
 * and GetTotalCustomerRecords are the async members; the rest block until the repository returns.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class CustomerRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private CustomerRegisterRepository customerRegisterRepository;

        #endregion Private Properties

        #region Constructor
        internal CustomerRegisterDataProvider(CustomerRegisterRepository customerRegisterRepository)
        {
            this.customerRegisterRepository = customerRegisterRepository;
        }

        #endregion

        public DataTable GetCustomerDetail(CustomerRegisterRequestContext obj)
        {
            return customerRegisterRepository.GetCustomerDetail(obj);
        }

        public async Task<int> GetTotalCustomerRecords(CustomerRegisterRequestContext obj)
        {
            return await customerRegisterRepository.GetTotalCustomerRecords(obj).ConfigureAwait(false);
        }

       

        /// <summary>
        /// Contact and bank detail each have a Fetch and a Get form. The Fetch form takes the
        /// request context, the Get form takes a Guid, and each calls its own repository method.
        /// </summary>
        public DataTable FetchCustomerAddressDetail(CustomerRegisterRequestContext obj)
        {
            return customerRegisterRepository.FetchCustomerAddressDetail(obj);
        }

        public DataTable FetchCustomerContactDetail(CustomerRegisterRequestContext obj)
        {
            return customerRegisterRepository.FetchCustomerContactDetail(obj);
        }

        public DataTable GetCustomerContactDetail(Guid customerId)
        {
            return customerRegisterRepository.GetCustomerContactDetail(customerId);
        }

        public DataTable GetCustomerBankDetail(Guid customerId)
        {
            return customerRegisterRepository.GetCustomerBankDetail(customerId);
        }

        public DataTable GetTestingChargeDetail(Guid customerId)
        {
            return customerRegisterRepository.GetTestingChargeDetail(customerId);
        }

        public DataTable GetTDDetail(Guid customerId)
        {
            return customerRegisterRepository.GetTDDetail(customerId);
        }


        public DataTable CustomerDetailExcel(CustomerRegisterRequestContext obj)
        {
            return customerRegisterRepository.CustomerDetailExcel(obj);
        }

        public DataTable FetchCustomerBankDetail(CustomerRegisterRequestContext obj) { 
        
            return customerRegisterRepository.FetchCustomerBankDetail(obj);
        }

        /// <summary>
        /// Returns the repository's int unchanged and awaits with ConfigureAwait(false). This
        /// method performs no confirmation of its own.
        /// </summary>
        public async Task<int> DeleteCustomerMaster(CustomerRegisterRequestContext obj)
        {
            return await customerRegisterRepository.DeleteCustomerMaster(obj).ConfigureAwait(false);
        }


    }

}
