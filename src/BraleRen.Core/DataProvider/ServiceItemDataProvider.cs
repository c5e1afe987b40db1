/*
 * Looks up service items (names, codes, details, GST data and units of measure) by passing each
 * call to one ServiceItemRepository. Most calls return a DataTable; GetServiceItemDetails returns
 * a ServiceItemMaster entity instead.
 */
using DAL.Entities;
using DAL.Repositories;
using System;
using System.Data;

namespace DAL
{
    public sealed class ServiceItemDataProvider : BaseDataProvider
    {
        private ServiceItemRepository serviceItemRepository;

        internal ServiceItemDataProvider(ServiceItemRepository serviceItemRepository)
        {
            this.serviceItemRepository = serviceItemRepository;
        }

        #region  " Public methods "

        public DataTable GetServiceItemName(Guid serviceItemId, int entityId)
        {
            return serviceItemRepository.GetServiceItemName(serviceItemId, entityId);
        }

        public DataTable GetServiceItemNameWithId(int entityId)
        {
            return serviceItemRepository.GetServiceItemNameWithId(entityId);
        }

        /// <summary>
        /// Looks up by the item's name string rather than its Guid, together with the entity.
        /// </summary>
        public DataTable GetServiceItemCode(string itemName, int entityId)
        {
            return serviceItemRepository.GetServiceItemCode(itemName, entityId);
        }

        public ServiceItemMaster GetServiceItemDetails(Guid serviceItemId, int entityId)
        {
            return serviceItemRepository.GetServiceItemDetails(serviceItemId, entityId);
        }

        public DataTable GetServiceItemGstDetails(Guid serviceItemId, int entityId)
        {
            return serviceItemRepository.GetServiceItemGstDetails(serviceItemId, entityId);
        }

        /// <summary>
        /// The only query in this class that takes no entityId; it keys on the service item alone.
        /// </summary>
        public DataTable GetServiceUOM(Guid serviceItemId)
        {
            return serviceItemRepository.GetServiceUOM(serviceItemId);
        }

        #endregion
    }
}
