/*
 * Serves purchase item data, including names, codes, groups, types, parameters, GST details, price
 * trends and lookups for Excel loading, by passing each call to one ItemRepository. The older
 * methods return a DataTable or DataSet, some synchronously and some as tasks. The Excel-loading
 * methods are generic and let the caller pick the row type T of the returned sequence.
 * BulkInsertPurchaseItems takes three DataTables, for items, supplier details and parameters, and
 * returns the repository's DataTable result. The repository is given to the internal constructor
 * and shared by every call.
 */
using DAL.Entities;
using DAL.Models;
using DAL.Repositories;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class ItemDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once in the constructor and read by all methods in this class.
        /// </summary>
        private ItemRepository itemRepository;

        internal ItemDataProvider(ItemRepository itemRepository)
        {
            this.itemRepository = itemRepository;
        }

        #region  " Get Item methods "

        public DataTable GetItemName(ItemRequestContext itemRequestContext)
        {
            return itemRepository.GetItemName(itemRequestContext);
        }

        public DataTable GetItemCode(ItemRequestContext itemRequestContext)
        {
            return itemRepository.GetItemCode(itemRequestContext);
        }

        /// <summary>
        /// There are two GetPurchaseItems overloads: this one takes an entity and returns a
        /// DataSet, while the parameterless one below returns a single DataTable.
        /// </summary>
        public DataSet GetPurchaseItems(long entityId)
        {
            return itemRepository.GetPurchaseItems(entityId);
        }

        /// <summary>
        /// isPurchaseItem defaults to 1 here and in GetItemSubGroup and GetItemGroup, so callers
        /// that omit it pass 1 to the repository.
        /// </summary>
        public DataTable GetItemType(int entityId, int isPurchaseItem = 1)
        {
            return itemRepository.GetItemType(entityId, isPurchaseItem);
        }

        /// <summary>
        /// itemGroupId narrows the subgroups to one group within the entity; all three values are
        /// passed on unchanged.
        /// </summary>
        public DataTable GetItemSubGroup(int entityId, Guid itemGroupId, int isPurchaseItem = 1)
        {
            return itemRepository.GetItemSubGroup(entityId, itemGroupId, isPurchaseItem);
        }

        public DataTable GetItemGroup(int entityId, int isPurchaseItem = 1)
        {
            return itemRepository.GetItemGroup(entityId, isPurchaseItem);
        }
        
        public DataTable GetItemNameFromItemCode(ItemRequestContext itemRequestContext)
        {
            return itemRepository.GetItemNameFromItemCode(itemRequestContext);
        }


        public DataTable GetItemNameItemCodeDetails(ItemRequestContext itemRequestContext)
        {
            return itemRepository.GetItemNameItemCodeDetails(itemRequestContext);
        }

        public DataTable GetItemParameter(Guid purchaseItemId)
        {
            return itemRepository.GetItemParameter(purchaseItemId);
        }

        public DataTable GetSupplierProductionDetail(Guid purchaseItemId)
        {
            return itemRepository.GetSupplierProductionDetail(purchaseItemId);
        }

        public DataTable GetElementDetailsAndItemParameter(Guid itemId, string plantId)
        {
            return itemRepository.GetElementDetailsAndItemParameter(itemId, plantId);
        }

        public DataSet GetImageItemParameter(Guid purchaseId)
        {
            return itemRepository.GetImageItemParameter(purchaseId);
        }

        public DataTable GetPurchaseItemDetail(Guid purchaseItemId)
        {
            return itemRepository.GetPurchaseItemDetail(purchaseItemId);
        }

        public DataTable GetItemGstDetail(Guid purchaseItemId)
        {
            return itemRepository.GetItemGstDetail(purchaseItemId);
        }

        public DataTable GetEvaluationNumber()
        {
            return itemRepository.GetEvaluationNumber();

        }

        public DataTable GetItemCodeForPurchaseRegister(int EntityId)
        {
            return itemRepository.GetItemCodeForPurchaseRegister(EntityId);
        }

        public DataTable GetItemNameForPurchaseRegister(int EntityId)
        {
            return itemRepository.GetItemNameForPurchaseRegister(EntityId);
        }

        public DataTable GetPurchaseItems()
        {
            return itemRepository.GetPurchaseItems();
        }

        /// <summary>
        /// These async methods take a long entityId, whereas the purchase-register lookups above
        /// take an int.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemNames(long entityId)
        {
            return await itemRepository.GetPurchaseItemNames(entityId);           
        }

        public async Task<DataTable> GetPurchaseItemsPriceTrend(long entityId)
        {
            return await itemRepository.GetPurchaseItemsPriceTrend(entityId);
        }

        public async Task<DataTable> GetPurchaseItemsPriceTrendSupplier(long entityId, Guid purchaseitemId)
        {
            return await itemRepository.GetPurchaseItemsPriceTrendSupplier(entityId, purchaseitemId);
        }

        #endregion

        #region  " new methods to load data for Excel Data Reader

        /// <summary>
        /// timeType defaults to 0, supplierId to null and entityid to 0, and these values are
        /// passed on as given. ConfigureAwait(false) means the continuation need not resume on the
        /// caller's synchronization context; nothing runs after the await except returning the
        /// result.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<T>> GetPurchasePriceTrendChartAsync<T>(DateTime fromDate, DateTime toDate, Guid purchaseItemId, int timeType = 0, Guid? supplierId = null, int entityid = 0) where T : class
        {
            return await itemRepository.GetPurchasePriceTrendChartAsync<T>(fromDate, toDate, purchaseItemId, timeType, supplierId, entityid).ConfigureAwait(false);
        }
        public async Task<System.Collections.Generic.IEnumerable<T>> GetPurchaseItemCodesByEntityId<T>(long entityId) where T : class
        {
            return await itemRepository.GetPurchaseItemCodesByEntityId<T>(entityId).ConfigureAwait(false);
        }

        public async Task<System.Collections.Generic.IEnumerable<T>> GetPurchaseItemGroupMaster<T>(long entityId) where T : class
        {
            return await itemRepository.GetPurchaseItemGroupMaster<T>(entityId).ConfigureAwait(false);
        }
        public async Task<System.Collections.Generic.IEnumerable<T>> GetPurchaseItemCategoryMaster<T>(long entityId) where T : class
        {
            return await itemRepository.GetPurchaseItemCategoryMaster<T>(entityId).ConfigureAwait(false);
        }

        public async Task<System.Collections.Generic.IEnumerable<T>> GetPurchaseItemTypeMaster<T>(long entityId) where T : class
        {
            return await itemRepository.GetPurchaseItemTypeMaster<T>(entityId).ConfigureAwait(false);
        }

        public async Task<System.Collections.Generic.IEnumerable<T>> GetUOMMasterLookup<T>(long entityId) where T : class
        {
            return await itemRepository.GetUOMMasterLookup<T>(entityId).ConfigureAwait(false);
        }
        public async Task<System.Collections.Generic.IEnumerable<T>> GetStoreLookup<T>(long entityId) where T : class
        {
            return await itemRepository.GetStoreLookup<T>(entityId).ConfigureAwait(false);
        }

        /// <summary>
        /// The only lookup in this group that takes no entity argument.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<T>> GetInvoiceSeriesLookup<T>() where T : class
        {
            return await itemRepository.GetInvoiceSeriesLookup<T>().ConfigureAwait(false);
        }

        /// <summary>
        /// All three tables are sent in one repository call, and the returned DataTable is the
        /// repository's result for that batch.
        /// </summary>
        public async Task<DataTable> BulkInsertPurchaseItems(DataTable dtPurchaseItems, DataTable dtSupplierDetails, DataTable dtParameters)
        {
            return await itemRepository.BulkInsertPurchaseItems(dtPurchaseItems, dtSupplierDetails, dtParameters).ConfigureAwait(false);
        }
        #endregion
    }
}
