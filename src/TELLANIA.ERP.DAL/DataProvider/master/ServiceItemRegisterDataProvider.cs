/*
 * Forwards service item register lookups to ServiceItemRegisterRepository: master details, names,
 * codes, item types and a single record by id. Every method except GetTotalRecords runs
 * synchronously and returns a DataTable; the count is awaited with ConfigureAwait(false).
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class ServiceItemRegisterDataProvider : BaseDataProvider
    {
        private ServiceItemRegisterRepository serviceItemRegisterRepository;

        internal ServiceItemRegisterDataProvider(ServiceItemRegisterRepository serviceItemRegisterRepository)
        {
            this.serviceItemRegisterRepository = serviceItemRegisterRepository;
        }

        public DataTable GetServiceItemMasterDetails(ServiceItemRegisterRequestContext obj)
        {
            return serviceItemRegisterRepository.GetServiceItemMasterDetails(obj);
        }

        /// <summary>
        /// Returns the repository's int count for the same request context type the detail query
        /// uses, so both can share one filter.
        /// </summary>
        public async Task<int> GetTotalRecords(ServiceItemRegisterRequestContext obj)
        {
            return await serviceItemRegisterRepository.GetTotalRecords(obj).ConfigureAwait(false);
        }

        public DataTable GetServiceItemName(ServiceItemRegisterRequestContext obj)
        {
            return serviceItemRegisterRepository.GetServiceItemName(obj);
        }

        public DataTable GetServiceCode(ServiceItemRegisterRequestContext obj)
        {
            return serviceItemRegisterRepository.GetServiceCode(obj);
        }

        public DataTable GetItemTypeForServiceItem(ServiceItemRegisterRequestContext obj)
        {
            return serviceItemRegisterRepository.GetItemTypeForServiceItem(obj);
        }

        /// <summary>
        /// Which record comes back depends on the id the caller places in the request context;
        /// nothing here checks that it is set.
        /// </summary>
        public DataTable GetServiceItemMasterDetailsById(ServiceItemRegisterRequestContext obj)
        {
            return serviceItemRegisterRepository.GetServiceItemMasterDetailsById(obj);
        }
    }
}
