/*
 * Forwards insert, update, delete and fetch of customer casting HSN tax mappings to one
 * repository, each call taking the same request context type. The three writes return the
 * repository's integer result and the fetch returns its DataTable; nothing here awaits, so all
 * four run synchronously despite the Async suffix on their names.
 */
using DAL.Models.Request;
using System.Data;

namespace DAL
{
    public class CustomerCastingHSNTaxMappingDataProvider : BaseDataProvider
    {
        private CustomerCastingHSNTaxMappingRepository customerCastingHSNTaxMappingRepository;

        /// <summary>
        /// No null check is made, so a null repository surfaces only as a NullReferenceException on
        /// the first method call.
        /// </summary>
        internal CustomerCastingHSNTaxMappingDataProvider(CustomerCastingHSNTaxMappingRepository customerCastingHSNTaxMappingRepository)
        {
            this.customerCastingHSNTaxMappingRepository = customerCastingHSNTaxMappingRepository;
        }

        public int InsertCustomerCastingHSNTaxMappingAsync(CustomerCastingHSNTaxMappingContext obj)
        {
            return customerCastingHSNTaxMappingRepository.InsertCustomerCastingHSNTaxMapping(obj);
        }

        public int UpdateCustomerCastingHSNTaxMappingAsync(CustomerCastingHSNTaxMappingContext obj)
        {
            return customerCastingHSNTaxMappingRepository.UpdateCustomerCastingHSNTaxMapping(obj);
        }

        public int DeleteCustomerCastingHSNTaxMappingAsync(CustomerCastingHSNTaxMappingContext obj)
        {
            return customerCastingHSNTaxMappingRepository.DeleteCustomerCastingHSNTaxMapping(obj);
        }

        public DataTable GetCustomerCastingHSNTaxMappingAsync(CustomerCastingHSNTaxMappingContext obj)
        {
            return customerCastingHSNTaxMappingRepository.GetCustomerCastingHSNTaxMapping(obj);
        }
    }
}
