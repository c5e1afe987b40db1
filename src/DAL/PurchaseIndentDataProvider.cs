/*
 * Exposes purchase-indent operations as a thin layer over one PurchaseIndentRepository, passing
 * each argument in its declared order and returning the repository's result unchanged. Several
 * operations come in two forms: a synchronous form returning a DataTable or int, and an async form
 * awaited with ConfigureAwait(false). The async register and item lists are generic and return an
 * IEnumerable of whatever reference type T the caller names. The paged purchase-order list, its
 * total count and its download share one set of filters, so a new filter must be added to all
 * three to keep them consistent.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;

    public sealed class PurchaseIndentDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The only dependency; it is set in the constructor and not reassigned.
        /// </summary>
        private PurchaseIndentRepository purchaseIndentRepository;

        internal PurchaseIndentDataProvider(PurchaseIndentRepository purchaseIndentRepository)
        {
            this.purchaseIndentRepository = purchaseIndentRepository;
        }

        public DataTable GetIndentCode(int entityId, string plantId)
        {
            return this.purchaseIndentRepository.GetIndentCode(entityId, plantId);
        }

        public DataTable GetIndentWisePurchaseOrder(int pageNumber, int pageSize, int initialLoad, Guid purchaseItemId, string indentCode,
                                                    string poNumber, string referenceDocNo, Guid customerId, DateTime startDate, DateTime endDate,
                                                    DateTime orderDateFrom, DateTime orderDateTo, int entityId, string plantId)
        {
            // pageNumber, pageSize and initialLoad are the only inputs that the count and download
            // variants do not take. The remaining filters, entityId and plantId are forwarded in
            // the same order by all three methods.
            return this.purchaseIndentRepository.GetIndentWisePurchaseOrder(pageNumber, pageSize, initialLoad, purchaseItemId, indentCode,
                                                                poNumber, referenceDocNo, customerId, startDate, endDate,
                                                                orderDateFrom, orderDateTo, entityId, plantId);
        }

        public DataTable GetReferenceDocNumber(int entityId, string plantId)
        {
            return this.purchaseIndentRepository.GetReferenceDocNumber(entityId, plantId);
        }

        public int GetIndentWisePurchaseOrderTotalRecords(Guid purchaseItemId, string indentCode, string poNumber, string referenceDocNo, Guid customerId,
                                                            DateTime startDate, DateTime endDate, DateTime orderDateFrom, DateTime orderDateTo, int entityId, string plantId)
        {
            // Takes the same filters as GetIndentWisePurchaseOrder minus the paging values; if the
            // two lists drift apart, the count and the rows will be computed from different
            // filters.
            return this.purchaseIndentRepository.GetIndentWisePurchaseOrderTotalRecords(purchaseItemId, indentCode, poNumber, referenceDocNo, customerId,
                                                                          startDate, endDate, orderDateFrom, orderDateTo, entityId, plantId);
        }

        public DataTable GetIndentByIndentId(int indentId)
        {
            // Returns the repository's table for one indentId; GetIndentTransByIndentId below
            // takes the same id for the trans rows.
            return purchaseIndentRepository.GetIndentByIndentId(indentId);
        }

        public DataTable GetIndentTransByIndentId(int indentId)
        {
            return purchaseIndentRepository.GetIndentTransByIndentId(indentId);
        }

        public DataTable GetIndentWisePurchaseOrderDownload(Guid purchaseItemId, string indentCode, string poNumber, string referenceDocNo, Guid customerId,
                                                            DateTime startDate, DateTime endDate, DateTime orderDateFrom, DateTime orderDateTo, int entityId, string plantId)
        {
            // Uses the same filter list as the total-count method, with no paging, and returns the
            // repository's DataTable as is.
            return this.purchaseIndentRepository.GetIndentWisePurchaseOrderDownload(purchaseItemId, indentCode, poNumber, referenceDocNo, customerId,
                                                                          startDate, endDate, orderDateFrom, orderDateTo, entityId, plantId);
        }

        public int ShortCloseIndent(int indentTransId)
        {
            // Returns the repository's int as is; no check is made here that indentTransId refers
            // to an existing row.
            return this.purchaseIndentRepository.ShortCloseIndent(indentTransId);
        }

        public DataTable GetPurchaseIndentRegisterList(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId,
                                                    string indentStatus, Guid purchaseItemId, long entityId, string plantId, int pia)
        {
            // In the synchronous register list, the plant is a plain plantId string and pia an
            // int, and both are forwarded untouched.
            return this.purchaseIndentRepository.GetPurchaseIndentRegisterList(pageNumber, pageSize, dateFrom, dateTo, employeeId, indentStatus,
                                                                                    purchaseItemId, entityId, plantId, pia);
        }

        public async Task<IEnumerable<T>> GetPurchaseIndentRegisterListAsync<T>(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId,
                                                                        string indentStatus, Guid purchaseItemId, long entityId, string PlantIdString, int pia, string IndentCode,
                                                                        Guid PurchaseItemGroupId,Guid PurchaseItemSubGroupId ,Guid PurchaseItemTypeId) where T : class
        {
            // The async register list adds four filters: IndentCode and the three Guid group,
            // sub-group and type ids. Results are materialized as the caller's T.
            // ConfigureAwait(false) means the continuation does not return to the caller's
            // synchronization context.
            return await this.purchaseIndentRepository.GetPurchaseIndentRegisterListAsync<T>(pageNumber, pageSize, dateFrom, dateTo, employeeId, indentStatus,
                                                                                    purchaseItemId, entityId, PlantIdString, pia, IndentCode, PurchaseItemGroupId, PurchaseItemSubGroupId, PurchaseItemTypeId).ConfigureAwait(false);
        }

        public DataTable GetPurchaseIndentItemList(long indentId)
        {
            return this.purchaseIndentRepository.GetPurchaseIndentItemList(indentId);
        }

        public async Task<IEnumerable<T>> GetPurchaseIndentItemListAsync<T>(long indentId) where T : class
        {
            // The generic async form of GetPurchaseIndentItemList: it uses the same indentId, but
            // results come back as an IEnumerable of T instead of a DataTable.
            return await this.purchaseIndentRepository.GetPurchaseIndentItemListAsync<T>(indentId).ConfigureAwait(false);
        }

        public int ApprovePurchaseIndent(long indentId, long userId)
        {
            return this.purchaseIndentRepository.ApprovePurchaseIndent(indentId, userId);
        }

        public async Task<int> ApprovePurchaseIndentAsync(long indentId, long userId)
        {
            // The sync and async approvals take the same indentId and userId and both return the
            // repository's int, so callers can switch forms without changing how they read the
            // result.
            return await this.purchaseIndentRepository.ApprovePurchaseIndentAsync(indentId, userId).ConfigureAwait(false);
        }

        public int DisapprovePurchaseIndent(long indentId, long userId, string reason)
        {
            return this.purchaseIndentRepository.DisapprovePurchaseIndent(indentId, userId, reason);
        }

        public async Task<int> DisapprovePurchaseIndentAsync(long indentId, long userId, string reason)
        {
            // The reason string is forwarded as given; no empty or null check is made at this
            // level in either disapproval form.
            return await this.purchaseIndentRepository.DisapprovePurchaseIndentAsync(indentId, userId, reason).ConfigureAwait(false);
        }

        public DataTable GetDetailForApproval(long indentId, bool isApprove)
        {
            // isApprove is forwarded as given; this layer does not branch on it.
            return this.purchaseIndentRepository.GetDetailForApproval(indentId, isApprove);
        }

        public DataTable GetApprovalDetail(long indentId)
        {
            return this.purchaseIndentRepository.GetApprovalDetail(indentId);
        }

    }
}
