/*
 * Exposes material-requisition register lists, requisition item lists, and approve and disapprove
 * actions over a single MaterialRepository. Each comes as a blocking method and an asynchronous
 * one. Every method passes its arguments straight through in the same order and returns the
 * repository's result, and the async versions await with ConfigureAwait(false). The async register
 * lists take four more filters than the blocking one: an MR code and purchase item group, subgroup
 * and type ids. Nothing here checks page numbers, date strings or Guid values.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class MaterialDataProvider : BaseDataProvider
    {
        private MaterialRepository materialRepository;

        internal MaterialDataProvider(MaterialRepository materialRepository)
        {
            this.materialRepository = materialRepository;
        }

        /// <summary>
        /// Dates travel as strings and plantId as a string while entityId is a long; any conversion
        /// and paging arithmetic happen in the repository.
        /// </summary>
        public DataTable GetMaterialRequisitionRegisterList(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId, string mr_Status, Guid purchaseItemId, long entityId, string plantId, int mra)
        {
            return materialRepository.GetMaterialRequisitionRegisterList(pageNumber, pageSize, dateFrom, dateTo, employeeId, mr_Status, purchaseItemId, entityId, plantId, mra);
        }

        public async Task<DataTable> GetMaterialRequisitionRegisterListAsync(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId, string mr_Status, Guid purchaseItemId, long entityId, string plantId, int mra,string MRCode,Guid PurchaseItemGroupId, Guid PurchaseItemSubGroupId,Guid PurchaseItemTypeId)
        {
            return await materialRepository.GetMaterialRequisitionRegisterListAsync(pageNumber, pageSize, dateFrom, dateTo, employeeId, mr_Status, purchaseItemId, entityId, plantId, mra, MRCode,PurchaseItemGroupId,PurchaseItemSubGroupId,PurchaseItemTypeId).ConfigureAwait(false);
        }

        /// <summary>
        /// Same parameter list as the previous method, sent to the repository's desktop variant
        /// instead.
        /// </summary>
        public async Task<DataTable> GetDesktopMaterialRequisitionRegisterListAsync(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId, string mr_Status, Guid purchaseItemId, long entityId, string plantId, int mra, string MRCode, Guid PurchaseItemGroupId, Guid PurchaseItemSubGroupId, Guid PurchaseItemTypeId)
        {
            return await materialRepository.GetDesktopMaterialRequisitionRegisterListAsync(pageNumber, pageSize, dateFrom, dateTo, employeeId, mr_Status, purchaseItemId, entityId, plantId, mra, MRCode, PurchaseItemGroupId, PurchaseItemSubGroupId, PurchaseItemTypeId).ConfigureAwait(false);
        }

        public DataTable GetMaterialRequisitionItemList(long mrId)
        {
            return materialRepository.GetMaterialRequisitionItemList(mrId);
        }

        /// <summary>
        /// T must be a reference type that the repository maps rows into; the blocking form above
        /// returns a DataTable instead.
        /// </summary>
        public async Task<IEnumerable<T>> GetMaterialRequisitionItemListAsync<T>(long mrId) where T : class
        {
            return await materialRepository.GetMaterialRequisitionItemListAsync<T>(mrId).ConfigureAwait(false);
        }

        public int ApproveMaterialRequisition(long mrId, long userId)
        {
            return materialRepository.ApproveMaterialRequisition(mrId, userId);
        }

        public async Task<int> ApproveMaterialRequisitionAsync(long mrId, long userId)
        {
            return await materialRepository.ApproveMaterialRequisitionAsync(mrId, userId).ConfigureAwait(false);
        }

        /// <summary>
        /// Disapproval carries a reason string that approval does not; both pass the acting userId
        /// and return the repository's int.
        /// </summary>
        public int DisapproveMaterialRequisition(long mrId, long userId, string reason)
        {
            return materialRepository.DisapproveMaterialRequisition(mrId, userId, reason);
        }

        public async Task<int> DisapproveMaterialRequisitionAsync(long mrId, long userId, string reason)
        {
            return await materialRepository.DisapproveMaterialRequisitionAsync(mrId, userId, reason).ConfigureAwait(false);
        }
    }
}
