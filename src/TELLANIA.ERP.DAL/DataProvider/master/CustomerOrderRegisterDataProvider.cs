/*
 * Forwards customer order register queries and short-close actions to a
 * CustomerOrderRegisterRepository, passing each request context through unchanged and returning
 * the repository's result as is. GetCastingNameForCustomerOrderRegister is synchronous. The rest
 * await the repository with ConfigureAwait(false), so their continuations do not resume on the
 * caller's captured synchronization context. The provider keeps no state beyond the repository
 * reference it is given.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class CustomerOrderRegisterDataProvider : BaseDataProvider
    {
        private CustomerOrderRegisterRepository _customerOrderRegisterRepository;

        /// <summary>
        /// Internal, so only code in the same assembly can build the provider. The repository is
        /// stored without a null check, so a null one surfaces only as a NullReferenceException on
        /// the first call.
        /// </summary>
        internal CustomerOrderRegisterDataProvider(CustomerOrderRegisterRepository customerOrderRegisterRepository)
        {
            _customerOrderRegisterRepository = customerOrderRegisterRepository;
        }

        public DataTable GetCastingNameForCustomerOrderRegister(CustomerOrderRegisterRequestContext obj)
        {
            return _customerOrderRegisterRepository.GetCastingNameForCustomerOrderRegister(obj);
        }

        public async Task<DataTable> FetchItemDetailsAsync(CustomerOrderRegisterRequestContext obj)
        {
            return await _customerOrderRegisterRepository.FetchItemDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessDetailsAsync(CustomerOrderRegisterRequestContext obj)
        {
            return await _customerOrderRegisterRepository.FetchProcessDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchRequirementDetailAsync(CustomerOrderRegisterRequestContext obj)
        {
            return await _customerOrderRegisterRepository.FetchRequirementDetailAsync(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Each of the three short-close methods returns the repository's int unchanged. This layer
        /// neither interprets that value nor chooses between the order, service item and set item
        /// paths, so the caller must pick the right method.
        /// </summary>
        public async Task<int> ShortCloseOrderAsync(CustomerOrderRegisterRequestContext obj)
        {
            return await _customerOrderRegisterRepository.ShortCloseOrderAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> ShortCloseOrderServiceItemAsync(CustomerOrderRegisterRequestContext obj)
        {
            return await _customerOrderRegisterRepository.ShortCloseOrderServiceItemAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> ShortCloseOrderSetItemAsync(CustomerOrderRegisterRequestContext obj)
        {
            return await _customerOrderRegisterRepository.ShortCloseOrderSetItemAsync(obj).ConfigureAwait(false);
        }
    }
}
