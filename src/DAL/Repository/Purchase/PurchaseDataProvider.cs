/*
 * Serves purchase data to callers by handing each request to a PurchaseRepository supplied at
 * construction. Every public method passes its arguments to one PurchaseRepository method and
 * returns that result unchanged. Nothing is validated, converted or caught along the way, so
 * nulls, empty results and exceptions reach the caller exactly as the repository produces them.
 * The only state is the two repository references set in the constructor, so the methods need no
 * particular call order. Several features come as a paged list, a matching total-records count and
 * an unpaged download, and some purchase-order register and approval calls have synchronous and
 * asynchronous twins.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Sealed, with an internal constructor, so only code in the same assembly that already holds
    /// both repositories can create an instance. Nothing is cached here, so every call goes to the
    /// repository again.
    /// </summary>
    public sealed class PurchaseDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Receives every call in this class; it is assigned only in the constructor and never
        /// reassigned, so all calls on one instance reach the same repository.
        /// </summary>
        private PurchaseRepository purchaseRepository;
        private PlantRepository plantRepository;

        /// <summary>
        /// Stores both references without null checks. A null purchaseRepository is not detected
        /// here and only fails later, with a NullReferenceException on the first forwarded call.
        /// </summary>
        internal PurchaseDataProvider(PurchaseRepository purchaseRepository, PlantRepository plantRepository)
        {
            this.purchaseRepository = purchaseRepository;
            this.plantRepository = plantRepository;
        }

        #region "Purchase Average Rate"
        /// <summary>
        /// Get Purchase Average Rate for report
        /// </summary>
        /// <param name="invoiceDateFrom"></param>
        /// <param name="invoiceDateTo"></param>
        /// <param name="itemId"></param>
        /// <param name="supplierId"></param>
        /// <param name="groupId"></param>
        /// <param name="subGroupId"></param>
        /// <param name="typeId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetPurchaseAvgRateReport(DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid itemId, Guid supplierId, Guid groupId, Guid subGroupId, Guid typeId, int entityId)
        {
            // The date range and the four Guid filters are forwarded as given. No check that
            // invoiceDateFrom precedes invoiceDateTo is made here, so how a reversed or open range
            // behaves depends entirely on the repository.
            return purchaseRepository.GetPurchaseAvgRateReport(invoiceDateFrom, invoiceDateTo, itemId, supplierId, groupId, subGroupId, typeId, entityId);
        }
        #endregion

        public DataTable GetLastPoRate(Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId)
        {
            // Uses the same item, group, sub-group and type filters as the average-rate report,
            // but has no date range and no supplier filter.
            return purchaseRepository.GetLastPoRate(itemId, groupId, subGroupId, typeId, entityId);
        }

        /// <summary>
        /// This and the PO lookups below take a single PODetailsRequestContext, so filters can be
        /// added to the context without changing these signatures. The same object reference is
        /// handed on, and a null context is not intercepted here.
        /// </summary>
        public DataTable GetPONo(PODetailsRequestContext pODetailsRequestContext)
        {
            return purchaseRepository.GetPONo(pODetailsRequestContext);
        }

        public DataTable GetCastingPurchasePONo(PODetailsRequestContext pODetailsRequestContext)
        {
            // Calls a separate repository method from GetPONo even though the argument type is the
            // same, so the caller picks the result set by choosing the method.
            return purchaseRepository.GetCastingPurchasePONo(pODetailsRequestContext);
        }

        public DataTable GetCastingPurchasePODetail(PODetailsRequestContext pODetailsRequestContext)
        {
            return purchaseRepository.GetCastingPurchasePODetail(pODetailsRequestContext);
        }

        public DataTable GetPoDetails(PODetailsRequestContext pODetailsRequestContext)
        {
            // GetPoDetails, GetPoDetailsItemWise and GetPoDetailsSupplierWise take the same
            // context type but call three distinct repository methods. Which grouping comes back
            // depends only on the method called, not on anything in the context.
            return purchaseRepository.GetPoDetails(pODetailsRequestContext);
        }

        public DataTable GetPoDetailsItemWise(PODetailsRequestContext pODetailsRequestContext)
        {
            return purchaseRepository.GetPoDetailsItemWise(pODetailsRequestContext);
        }

        public DataTable GetPoDetailsSupplierWise(PODetailsRequestContext pODetailsRequestContext)
        {
            return purchaseRepository.GetPoDetailsSupplierWise(pODetailsRequestContext);
        }


        /// <summary>
        /// Get Pending Invoice PO No
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetPendingInvoicePoNo(int entityId, string plantId)
        {
            // plantId is a string, unlike the int entityId, and is passed along without parsing.
            // Any list or format it carries is interpreted by the repository.
            return purchaseRepository.GetPendingInvoicePoNo(entityId, plantId);
        }

        /// <summary>
        /// Get Pending Invoice
        /// </summary>
        /// <param name="supplierId"></param>
        /// <param name="itemId"></param>
        /// <param name="itemName"></param>
        /// <param name="purchaseOrderId"></param>
        /// <param name="castingName"></param>
        /// <param name="castingId"></param>
        /// <param name="groupId"></param>
        /// <param name="subGroupId"></param>
        /// <param name="typeId"></param>
        /// <param name="inwardDateFrom"></param>
        /// <param name="inwardDateTo"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetPendingInvoice(Guid supplierId, Guid itemId, string itemName, Guid purchaseOrderId, Guid castingId, string castingName, Guid groupId, Guid subGroupId, Guid typeId, DateTime inwardDateFrom, DateTime inwardDateTo, int entityId, string plantId)
        {
            // Positional callers must pass castingId before castingName, as the signature
            // declares. Several neighbouring parameters are Guids, so swapping, for example,
            // groupId and subGroupId still compiles but filters on the wrong field.
            return purchaseRepository.GetPendingInvoice(supplierId, itemId, itemName, purchaseOrderId, castingId, castingName, groupId, subGroupId, typeId, inwardDateFrom, inwardDateTo, entityId, plantId);
        }

        /// <summary>
        /// Get Rate History
        /// </summary>
        /// <param name="purchaseItemId"></param>
        /// <param name="customerId"></param>
        /// <param name="itemGrupId"></param>
        /// <param name="itemSubGroupId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetRawMaterialRateHistory(Guid purchaseItemId, Guid customerId, Guid itemGrupId, Guid itemSubGroupId, Guid itemTypeId, int entityId)
        {
            // This is the base rate-history query. The View variant below adds a showHistory flag,
            // and the Sub variant narrows the filters to item and customer only.
            return purchaseRepository.GetRawMaterialRateHistory(purchaseItemId, customerId, itemGrupId, itemSubGroupId, itemTypeId, entityId);
        }

        /// <summary>
        /// Get Rate History New
        /// </summary>
        /// <param name="purchaseItemId"></param>
        /// <param name="customerId"></param>
        /// <param name="itemGrupId"></param>
        /// <param name="itemSubGroupId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="showHistory"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetRawMaterialRateHistoryView(Guid purchaseItemId, Guid customerId, Guid itemGrupId, Guid itemSubGroupId, Guid itemTypeId, bool showHistory, int entityId)
        {
            // Has the same filters as GetRawMaterialRateHistory plus showHistory, which sits just
            // before entityId. It calls a separate repository method rather than reusing the base
            // query.
            return purchaseRepository.GetRawMaterialRateHistoryView(purchaseItemId, customerId, itemGrupId, itemSubGroupId, itemTypeId, showHistory, entityId);
        }


        public DataTable GetRawMaterialRateHistorySub(Guid purchaseItemId, Guid customerId)
        {
            // Takes only the item and customer. None of the group, sub-group, type or entity
            // filters are applied at this layer.
            return purchaseRepository.GetRawMaterialRateHistorySub(purchaseItemId, customerId);
        }
        #region BillLetterReport
        public DataTable GetMonthlyBillLetterData(Guid purchaseItemId, Guid supplierId, DateTime startDate, DateTime endDate)
        {
            // startDate and endDate are DateTime values, so any time-of-day component the caller
            // leaves on them reaches the repository unchanged.
            return purchaseRepository.GetMonthlyBillLetterData(purchaseItemId, supplierId, startDate, endDate);
        }
        #endregion


        #region Dashboard
        public DataTable GetPurchaseAmountTrendMoMChart(int entityId, string plantId)
        {
            // GetPurchaseAmountTrendMoMChart and PurchaseAmountTrendMoMChart take identical
            // parameters but call two different repository methods, so they are not aliases. A
            // caller switching between them may get different data.
            return purchaseRepository.GetPurchaseAmountTrendMoMChart(entityId, plantId);
        }

        public DataTable PurchaseAmountTrendMoMChart(int entityId, string plantId)
        {
            // Has the same parameters as the method above but calls the repository's
            // PurchaseAmountTrendMoMChart, not GetPurchaseAmountTrendMoMChart.
            return purchaseRepository.PurchaseAmountTrendMoMChart(entityId, plantId);
        }
        #endregion

        #region Home Dashboard
        /// <summary>
        /// Get Top Supplier
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetTopSupplier(int entityId, string plantId)
        {
            // Filters by entity and plant only. The number of suppliers returned is decided by the
            // repository, not here.
            return purchaseRepository.GetTopSupplier(entityId, plantId);
        }
        #endregion

        public DataTable GetPOFollowUpDetail(Guid customerId, int entityId, string plantId)
        {
            // Takes customer, entity and plant. The list-report variant below adds item filters to
            // the same three.
            return purchaseRepository.GetPOFollowUpDetail(customerId, entityId, plantId);
        }

        public DataTable GetPOFolloUpListReport(Guid customerId, int entityId, string plantId, Guid itemId, string itemName)
        {
            // The repository method is called by exactly this name, so renaming either side breaks
            // the build. itemId and itemName are both forwarded, and any precedence between them
            // is left to the repository.
            return purchaseRepository.GetPOFolloUpListReport(customerId, entityId, plantId, itemId, itemName);
        }

        public DataTable GetItemParameterFromPo(Guid purchaseOrderTransId)
        {
            // Looks up by a purchase-order transaction id rather than a purchase-order id; the two
            // are separate Guid parameters across this class and are easy to confuse.
            return purchaseRepository.GetItemParameterFromPo(purchaseOrderTransId);
        }
        #region Approval
        public int GetApproveRights(int userId, int accessType, int entityId)
        {
            // Returns the repository's int as is. What each value means is defined there, so
            // callers should not read a meaning into it at this layer.
            return purchaseRepository.GetApproveRights(userId, accessType, entityId);
        }
        #endregion
        public DataTable GetItemDetails(Guid orderId)
        {
            return purchaseRepository.GetItemDetails(orderId);
        }

        #region Purchase Order
        /// <summary>
        /// Get Purchase Order Details
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="initialLoad"></param>
        /// <param name="orderStatus"></param>
        /// <param name="cancelStatus"></param>
        /// <param name="showAll"></param>
        /// <param name="itemId"></param>
        /// <param name="customerId"></param>
        /// <param name="customerOrderNo"></param>
        /// <param name="purchaseOrderId"></param>
        /// <param name="itemName"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="seriesId"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetPurchaseOrderDetails(int pageNumber, int pageSize, int initialLoad, bool orderStatus, bool showAll, bool cancelStatus, Guid itemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName, DateTime dateFrom, DateTime dateTo, int seriesId, int entityId, string plantId)
        {
            // showAll comes before cancelStatus in this signature. Both are bool, as is
            // orderStatus, so a call site that swaps them compiles and silently changes the
            // filter. pageNumber, pageSize and initialLoad are forwarded without range checks.
            return purchaseRepository.GetPurchaseOrderDetails(pageNumber, pageSize, initialLoad, orderStatus, showAll, cancelStatus, itemId, customerId, customerOrderNo, purchaseOrderId, itemName, dateFrom, dateTo, seriesId, entityId, plantId);
        }

        /// <summary>
        /// Get PurchaseOrder Details Total Records
        /// </summary>
        /// <param name="orderStatus"></param>
        /// <param name="cancelStatus"></param>
        /// <param name="showAll"></param>
        /// <param name="itemId"></param>
        /// <param name="customerId"></param>
        /// <param name="customerOrderNo"></param>
        /// <param name="purchaseOrderId"></param>
        /// <param name="itemName"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="seriesId"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public int GetPurchaseOrderDetailsTotalRecords(bool orderStatus, bool showAll, bool cancelStatus, Guid itemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName, DateTime dateFrom, DateTime dateTo, int seriesId, int entityId, string plantId)
        {
            // Takes the same filters as GetPurchaseOrderDetails without the three paging
            // arguments. A filter added to one method and not the other leaves the page query and
            // the count query using different criteria, so totals and pages stop agreeing.
            return purchaseRepository.GetPurchaseOrderDetailsTotalRecords(orderStatus, showAll, cancelStatus, itemId, customerId, customerOrderNo, purchaseOrderId, itemName, dateFrom, dateTo, seriesId, entityId, plantId);
        }

        /// <summary>
        /// Check Job Work Prepared
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public int CheckJobWorkPrepared(Guid purchaseOrderId)
        {
            // Returns the repository's int unchanged. Callers decide what to do with it before
            // changing or deleting the order.
            return purchaseRepository.CheckJobWorkPrepared(purchaseOrderId);
        }

        /// <summary>
        /// Get Order Version
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public DataTable GetMaxVersion(Guid purchaseOrderId)
        {
            // Returns a DataTable rather than a scalar, so callers must read the version from its
            // rows.
            return purchaseRepository.GetMaxVersion(purchaseOrderId);
        }

        /// <summary>
        /// Get Purchase Invoice Service Item For Order
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public DataTable GetPurchaseInvoiceServiceItemForOrder(Guid purchaseOrderId)
        {
            return purchaseRepository.GetPurchaseInvoiceServiceItemForOrder(purchaseOrderId);
        }

        /// <summary>
        /// Get Inward For Order
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public DataTable GetInwardForOrder(Guid purchaseOrderId)
        {
            return purchaseRepository.GetInwardForOrder(purchaseOrderId);
        }

        /// <summary>
        /// Delete From Order
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="deletedBy"></param>
        /// <param name="deletedOn"></param>
        /// <returns></returns>
        public int DeleteFromOrder(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            // deletedBy and deletedOn come from the caller rather than being set here, so the
            // caller controls which user and which clock are recorded.
            return purchaseRepository.DeleteFromOrder(orderId, deletedBy, deletedOn);
        }

        /// <summary>
        /// Unblock From Order
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="deletedBy"></param>
        /// <param name="deletedOn"></param>
        /// <returns></returns>
        public int UnblockFromOrder(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            // Takes the same deletedBy and deletedOn pair as DeleteFromOrder, supplied by the
            // caller, and calls a separate repository method.
            return purchaseRepository.UnblockFromOrder(orderId, deletedBy, deletedOn);
        }

        /// <summary>
        /// Get Total Amount At Order
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public DataTable GetTotalAmountByOrder(Guid purchaseOrderId)
        {
            // Returns the totals as a DataTable keyed only by the purchase order id.
            return purchaseRepository.GetTotalAmountByOrder(purchaseOrderId);
        }

        /// <summary>
        /// Update Approve
        /// </summary>
        /// <param name="isApprove"></param>
        /// <param name="isDisApprove"></param>
        /// <param name="isApproveFinal"></param>
        /// <param name="purchaseOrderId"></param>
        /// <param name="approveLevel"></param>
        /// <param name="userId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public int UpdateApprove(Guid purchaseOrderId, bool isApprove, bool isDisApprove, bool isApproveFinal, bool approveLevel, int userId, int entityId)
        {
            // purchaseOrderId comes first, followed by four bool parameters in a row (isApprove,
            // isDisApprove, isApproveFinal, approveLevel). Positional callers that reorder them
            // still compile but record a different approval outcome.
            return purchaseRepository.UpdateApprove(purchaseOrderId, isApprove, isDisApprove, isApproveFinal, approveLevel, userId, entityId);
        }

        /// <summary>
        /// Get Reason
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public DataTable GetReason(Guid purchaseOrderId)
        {
            // Reads by purchase order id only, with no entity or plant filter at this layer.
            return purchaseRepository.GetReason(purchaseOrderId);
        }
        #endregion

        #region Downlaod
        public DataTable GetPurchaseOrderDetailsDownload(bool orderStatus, bool showAll, bool cancelStatus, Guid itemId, Guid customerId, Guid customerOrderId, string itemName, DateTime dateFrom, DateTime dateTo, int seriesId, int entityId, string plantId)
        {
            // Unlike GetPurchaseOrderDetails, this takes a customerOrderId Guid in place of both
            // customerOrderNo and purchaseOrderId, and it has no paging arguments.
            return purchaseRepository.GetPurchaseOrderDetailsDownload(orderStatus, showAll, cancelStatus, itemId, customerId, customerOrderId, itemName, dateFrom, dateTo, seriesId, entityId, plantId);
        }
        #endregion

        /// <summary>
        /// Get OA Sr Number
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <param name="DateFrom"></param>
        /// <param name="DateTo"></param>
        /// <returns></returns>
        public DataTable GetOASrNumber(int entityId, string plantId, DateTime DateFrom, DateTime DateTo)
        {
            // DateFrom and DateTo are forwarded unchanged along with entity and plant.
            return purchaseRepository.GetOASrNumber(entityId, plantId, DateFrom, DateTo);
        }

        #region Purchase Invoice Register
        /// <summary>
        /// Get Purchse Invoice Register
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="initialLoad"></param>
        /// <param name="supplierId"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="itemName"></param>
        /// <param name="seriesId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataSet GetPurchaseInvoiceRegister(int pageNumber, int pageSize, int initialLoad, Guid supplierId, Guid purchaseItemId, Guid purchaseInvoiceId, string itemName, int seriesId, DateTime startDate, DateTime endDate, int entityId, string plantId, Guid poId)
        {
            // Returns a DataSet rather than a DataTable, so callers may receive more than one
            // table. poId is the last parameter and is forwarded in that position.
            return purchaseRepository.GetPurchaseInvoiceRegister(pageNumber, pageSize, initialLoad, supplierId, purchaseItemId, purchaseInvoiceId, itemName, seriesId, startDate, endDate, entityId, plantId, poId);
        }

        /// <summary>
        /// Get Purchse Invoice Register Total Records
        /// </summary>
        /// <param name="supplierId"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="itemName"></param>
        /// <param name="seriesId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public int GetPurchaseInvoiceRegisterTotalRecords(Guid supplierId, Guid purchaseItemId, Guid purchaseInvoiceId, string itemName, int seriesId, DateTime startDate, DateTime endDate, int entityId, string plantId, Guid poId)
        {
            // Matches the register's filters, including the trailing poId, but without paging.
            // Both methods must be changed together for counts to match pages.
            return purchaseRepository.GetPurchaseInvoiceRegisterTotalRecords(supplierId, purchaseItemId, purchaseInvoiceId, itemName, seriesId, startDate, endDate, entityId, plantId, poId);
        }

        /// <summary>
        /// Get Purchse Invoice Register Download
        /// </summary>
        /// <param name="supplierId"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="itemName"></param>
        /// <param name="seriesId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataSet GetPurchaseInvoiceRegisterDownload(Guid supplierId, Guid purchaseItemId, Guid purchaseInvoiceId, string itemName, int seriesId, DateTime startDate, DateTime endDate, int entityId, string plantId, Guid poId)
        {
            // Uses the same filters as the register and its count, without paging, and likewise
            // returns a DataSet.
            return purchaseRepository.GetPurchaseInvoiceRegisterDownload(supplierId, purchaseItemId, purchaseInvoiceId, itemName, seriesId, startDate, endDate, entityId, plantId, poId);
        }

        /// <summary>
        /// Check Account Payble
        /// </summary>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="EntityId"></param>
        /// <returns></returns>
        public int CheckAccountPayble(Guid purchaseInvoiceId, int EntityId)
        {
            // Returns the repository's int without interpreting it. Callers use it before deleting
            // an invoice.
            return purchaseRepository.CheckAccountPayble(purchaseInvoiceId, EntityId);
        }

        /// <summary>
        /// Delete Dispatch
        /// </summary>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int DeleteDispatch(Guid purchaseInvoiceId, int userId)
        {
            // Although named for dispatch, it is keyed by purchaseInvoiceId. userId is forwarded
            // as the acting user.
            return purchaseRepository.DeleteDispatch(purchaseInvoiceId, userId);
        }

        /// <summary>
        /// Get Dispatch Item Details For Purchase Register
        /// </summary>
        /// <param name="purchaseInvoiceId"></param>
        /// <returns></returns>
        public DataTable GetDispatchItemDetailsForPurchaseRegister(Guid purchaseInvoiceId)
        {
            // Keyed by purchase invoice id, like the other register detail calls.
            return purchaseRepository.GetDispatchItemDetailsForPurchaseRegister(purchaseInvoiceId);
        }
        #endregion

        #region Payment Receipt
        /// <summary>
        /// Get Supplier Invoice No
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public DataTable GetSupplierInvoiceNo(int entityId, DateTime StartDate, DateTime EndDate)
        {
            // The invoice numbers are filtered by entity and the StartDate to EndDate range only,
            // with no plant argument.
            return purchaseRepository.GetSupplierInvoiceNo(entityId, StartDate, EndDate);
        }

        /// <summary>
        /// Get Payment Details
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="initialLoad"></param>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="supplierId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetPaymentDetails(int pageNumber, int pageSize, int initialLoad, Guid purchaseInvoiceId, Guid supplierId, DateTime startDate, DateTime endDate, int entityId)
        {
            // Paged list. The count and download methods below share its filters except for the
            // three paging arguments.
            return purchaseRepository.GetPaymentDetails(pageNumber, pageSize, initialLoad, purchaseInvoiceId, supplierId, startDate, endDate, entityId);
        }

        /// <summary>
        /// Get Payment Details Total Records
        /// </summary>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="supplierId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public int GetPaymentDetailsTotalRecords(Guid purchaseInvoiceId, Guid supplierId, DateTime startDate, DateTime endDate, int entityId)
        {
            // Has the same five filters as GetPaymentDetails without paging. Keep the two in step.
            return purchaseRepository.GetPaymentDetailsTotalRecords(purchaseInvoiceId, supplierId, startDate, endDate, entityId);
        }

        /// <summary>
        /// Delete Payment Receipt
        /// </summary>
        /// <param name="accountPaybleId"></param>
        /// <returns></returns>
        public int DeletePaymentReceipt(Guid accountPaybleId)
        {
            // Deletes by accountPaybleId, which is a different key from the purchaseInvoiceId used
            // for listing.
            return purchaseRepository.DeletePaymentReceipt(accountPaybleId);
        }

        /// <summary>
        /// Get Invoice Details
        /// </summary>
        /// <param name="accountPaybleId"></param>
        /// <returns></returns>
        public DataTable GetInvoiceDetails(Guid accountPaybleId)
        {
            // Takes the same accountPaybleId key as DeletePaymentReceipt.
            return purchaseRepository.GetInvoiceDetails(accountPaybleId);
        }

        /// <summary>
        /// Get Payment Details Download
        /// </summary>
        /// <param name="purchaseInvoiceId"></param>
        /// <param name="supplierId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetPaymentDetailsDownload(Guid purchaseInvoiceId, Guid supplierId, DateTime startDate, DateTime endDate, int entityId)
        {
            // Unpaged form of GetPaymentDetails with identical filters.
            return purchaseRepository.GetPaymentDetailsDownload(purchaseInvoiceId, supplierId, startDate, endDate, entityId);
        }
        #endregion

        #region BOQ Master
        public DataTable GetBOQDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId, Guid purchaseItemId, string castingName, long metalId, int entityId, int isForPouring, string bomName, string bomCode, int all, int block, string PlantString, string pageType = "", string otherName = "")
        {
            // pageType and otherName are optional. Whatever value a caller ends up with, given or
            // defaulted, is forwarded unchanged. metalId is a long, while the int parameters all,
            // block and isForPouring are passed through as given.
            return purchaseRepository.GetBOQDetails(pageNumber, pageSize, initialLoad, castingId, purchaseItemId, castingName, metalId, entityId, isForPouring, bomName, bomCode, all, block, PlantString, pageType, otherName);
        }

        public int GetBOQDetailsTotalRecords(Guid castingId, Guid purchaseItemId, string castingName, long metalId, int entityId, int isForPouring, string bomName, string bomCode, int all, int block, string PlantString, string pageType = "", string otherName = "")
        {
            // Has the same filters as GetBOQDetails without the paging arguments, including
            // PlantString and the two optional trailing parameters.
            return purchaseRepository.GetBOQDetailsTotalRecords(castingId, purchaseItemId, castingName, metalId, entityId, isForPouring, bomName, bomCode, all, block, PlantString, pageType, otherName);
        }

        public int DeleteBOQDetails(Guid boqTransId)
        {
            // Deletes by a BOQ transaction id, not by the BOQ id strings used by IsDeleteBOM and
            // DeleteBOM below.
            return purchaseRepository.DeleteBOQDetails(boqTransId);
        }

        public DataTable GetBOQDetailsDownload(Guid castingId, Guid purchaseItemId, long metalId, int entityId, string bomName, string bomCode, int isForPouring, int all, int block, string pageType = "", string otherName = "")
        {
            // Has no castingName or PlantString. Its order also differs from the list method,
            // placing bomName and bomCode before isForPouring, so positional callers must follow
            // this signature rather than copy the list call.
            return purchaseRepository.GetBOQDetailsDownload(castingId, purchaseItemId, metalId, entityId, bomName, bomCode, isForPouring, all, block, pageType, otherName);
        }
        #endregion

        public int ShortCloseOrderServiceItem(Guid purchaseOrderTransId, string shortCloseReason)
        {
            // shortCloseReason is passed through as given, with no length or null check here.
            return purchaseRepository.ShortCloseOrderServiceItem(purchaseOrderTransId, shortCloseReason);
        }

        public DataTable GetAllBOQItems(PODetailsRequestContext poDetailsRequestContext)
        {
            // Another context-based lookup. It shares PODetailsRequestContext with the PO and
            // costing methods, so which fields matter is decided by the repository method.
            return purchaseRepository.GetAllBOQItems(poDetailsRequestContext);
        }

        public DataTable GetBomCode(int entityId, Guid purchaseItemId, string pageType = "")
        {
            // pageType is optional and is forwarded in third position.
            return purchaseRepository.GetBomCode(entityId, purchaseItemId, pageType);
        }
        public DataTable GetRateContractBOMItems(PODetailsRequestContext poDetailsRequestContext)
        {
            return purchaseRepository.GetRateContractBOMItems(poDetailsRequestContext);
        }

        public DataTable GetJobOutBOMItems(PODetailsRequestContext poDetailsRequestContext)
        {
            return purchaseRepository.GetJobOutBOMItems(poDetailsRequestContext);
        }

        public DataTable GetBOMMasterItemType(int jotransId)
        {
            // Takes an int id, unlike the Guid keys used by most other lookups here.
            return purchaseRepository.GetBOMMasterItemType(jotransId);
        }

        public DataTable FetchRateContractOfService(Guid serviceItemId, Guid supplierId)
        {
            // Looks up by the pair of service item and supplier.
            return purchaseRepository.FetchRateContractOfService(serviceItemId, supplierId);
        }
        public int CheckInvoiceNoAlreadyExists(int plantid, int entityId, Guid supplierid, int inwardYear, string invoiceNo, Guid inwardId)
        {
            // Returns the repository's int count or flag. inwardId is forwarded alongside the
            // uniqueness fields, with plant, entity, supplier and year scoping the check.
            return purchaseRepository.CheckInvoiceNoAlreadyExists(plantid, entityId, supplierid, inwardYear, invoiceNo, inwardId);

        }

        public int CheckChallanNoAlreadyExists(int plantid, int entityId, Guid supplierid, int inwardYear, string ChallanNo, Guid inwardId)
        {

            // Has the same scoping as the invoice-number check, with ChallanNo in place of
            // invoiceNo.
            return purchaseRepository.CheckChallanNoAlreadyExists(plantid, entityId, supplierid, inwardYear, ChallanNo, inwardId);
        }

        public int CheckCastMetalOrderChallanNoCombiAlreadyExists(Guid castingId, int MetalId, Guid OrderTransId, string ChallanNo, Guid InwardId)
        {

            // Checks the combination of casting, metal, order line and challan. MetalId is an int
            // here but a long in the BOQ methods.
            return purchaseRepository.CheckCastMetalOrderChallanNoCombiAlreadyExists(castingId, MetalId, OrderTransId, ChallanNo, InwardId);

        }

        public DataSet GetLastCreatedOnPO(Guid itemId, int entityId, DateTime date, Guid purchaseOrderId, string plantIdString, bool isApprove)
        {
            // Returns a DataSet. isApprove is the final argument and date is a single DateTime,
            // not a range.
            return purchaseRepository.GetLastCreatedOnPO(itemId, entityId, date, purchaseOrderId, plantIdString, isApprove);
        }

        #region Purchase Order Register
        public DataTable GetPurchaseOrderRegisterList(Guid purchaseItemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName, string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize, int initialLoad, bool showAll, bool orderStatus, bool cancelStatus, long userId, long entityId, string plantId, int app, int pageCon_ApproveLevel)
        {
            // Here dateFrom and dateTo are strings and the paging values are long, unlike
            // GetPurchaseOrderDetails. The bools come in the order showAll, orderStatus,
            // cancelStatus, which differs from that method, so argument lists cannot be copied
            // between the two.
            return purchaseRepository.GetPurchaseOrderRegisterList(purchaseItemId, customerId, customerOrderNo, purchaseOrderId, itemName, dateFrom, dateTo, seriesId, pageNumber, pageSize, initialLoad, showAll, orderStatus, cancelStatus, userId, entityId, plantId, app, pageCon_ApproveLevel);
        }

        public async Task<IEnumerable<T>> GetPurchaseOrderRegisterListAsync<T>(Guid purchaseItemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName, string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize, int initialLoad, bool showAll, bool orderStatus, bool cancelStatus, long userId, long entityId, string plantId, int app, int pageCon_ApproveLevel) where T : class
        {
            // Typed asynchronous twin of the list above with identical arguments. T must be a
            // class, and ConfigureAwait(false) lets the continuation run without resuming on a
            // captured synchronization context.
            return await purchaseRepository.GetPurchaseOrderRegisterListAsync<T>(purchaseItemId, customerId, customerOrderNo, purchaseOrderId, itemName, dateFrom, dateTo, seriesId, pageNumber, pageSize, initialLoad, showAll, orderStatus, cancelStatus, userId, entityId, plantId, app, pageCon_ApproveLevel).ConfigureAwait(false);
        }

        public DataTable GetPurchaseOrderItemList(Guid purchaseOrderId)
        {
            // Synchronous form returning a DataTable; the next method is its typed asynchronous
            // twin.
            return purchaseRepository.GetPurchaseOrderItemList(purchaseOrderId);
        }

        public async Task<IEnumerable<T>> GetPurchaseOrderItemListAsync<T>(Guid purchaseOrderId) where T : class
        {
            // Has the same single key as GetPurchaseOrderItemList, with results mapped to T by the
            // repository.
            return await purchaseRepository.GetPurchaseOrderItemListAsync<T>(purchaseOrderId).ConfigureAwait(false);
        }

        public int ApprovePurchaseOrder(Guid purchaseOrderId, string userType, int pageCon_ApproveLevel, long UserId = 0)
        {
            // UserId defaults to 0 when omitted, and that 0 is forwarded unchanged.
            return purchaseRepository.ApprovePurchaseOrder(purchaseOrderId, userType, pageCon_ApproveLevel, UserId);
        }

        public async Task<int> ApprovePurchaseOrderAsync(Guid purchaseOrderId, string userType, int pageCon_ApproveLevel, long UserId = 0)
        {
            // Asynchronous twin with the same defaulted UserId. ConfigureAwait(false) applies as
            // in the other twins.
            return await purchaseRepository.ApprovePurchaseOrderAsync(purchaseOrderId, userType, pageCon_ApproveLevel, UserId).ConfigureAwait(false);
        }

        public int DisapprovePurchaseOrder(Guid purchaseOrderId, long userId, string reason, int pageCon_ApproveLevel)
        {
            // The reason text is forwarded as given. Note that userId is second here but last in
            // ApprovePurchaseOrder.
            return purchaseRepository.DisapprovePurchaseOrder(purchaseOrderId, userId, reason, pageCon_ApproveLevel);
        }

        public async Task<int> DisapprovePurchaseOrderAsync(Guid purchaseOrderId, long userId, string reason, int pageCon_ApproveLevel)
        {
            // Asynchronous twin of DisapprovePurchaseOrder with the same argument order.
            return await purchaseRepository.DisapprovePurchaseOrderAsync(purchaseOrderId, userId, reason, pageCon_ApproveLevel).ConfigureAwait(false);
        }

        public int InsertMachineScrap(PODetailsRequestContext poDetailsRequestContext, DateTime CreatedOn, int CreatedBy)
        {
            // CreatedOn and CreatedBy are supplied by the caller, so the timestamp is not taken
            // here.
            return purchaseRepository.InsertMachineScrap(poDetailsRequestContext, CreatedOn, CreatedBy);
        }

        public DataTable GetMachineScrapForRegister(int entityId, string plantID, Guid itemID, DateTime fromDate, DateTime toDate)
        {
            // Filters by entity, plant, item and the fromDate to toDate range.
            return purchaseRepository.GetMachineScrapForRegister(entityId, plantID, itemID, fromDate, toDate);
        }

        public int DeleteMachineScrap(Guid returnID, bool isInwardBatchWise, bool isRRAutoIsuue, int deletedBy)
        {
            // The two bool flags are adjacent, so swapping isInwardBatchWise and isRRAutoIsuue
            // compiles unnoticed.
            return purchaseRepository.DeleteMachineScrap(returnID, isInwardBatchWise, isRRAutoIsuue, deletedBy);
        }
        #endregion
        #region Costing Calculation

        public int InsertCostingCalculationCategory(PODetailsRequestContext poDetailsRequestContext)
        {
            // The insert and the read below both take a PODetailsRequestContext and share nothing
            // else at this layer.
            return purchaseRepository.InsertCostingCalculationCategory(poDetailsRequestContext);
        }

        public DataTable GetCostingCalculationCategory(PODetailsRequestContext poDetailsRequestContext)
        {
            // Reads through the same context type used for the insert above.
            return purchaseRepository.GetCostingCalculationCategory(poDetailsRequestContext);
        }


        #endregion

        public DataTable GetPurchaseItemsByItemCode(string itemCodes)
        {
            // itemCodes is a single string. Any splitting into individual codes is done by the
            // repository.
            return purchaseRepository.GetPurchaseItemsByItemCode(itemCodes);
        }


        /// <summary>
        /// Bulk Insert Purchase Order
        /// </summary>
        /// <param name="dtPurchaseOrder"></param>
        /// <returns></returns>
        public async Task<DataTable> BulkInsertPurchaseOrder(DataTable dtPurchaseOrder)
        {
            // Passes the same DataTable instance without copying it, and awaits the repository
            // with ConfigureAwait(false).
            return await purchaseRepository.BulkInsertPurchaseOrder(dtPurchaseOrder).ConfigureAwait(false);
        }

        /// <summary>
        /// GetCountForDashboard
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plant"></param>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public DataSet GetCountForDashboard(long entityId, string plant, string pageName)
        {
            // Returns a DataSet whose tables are decided by the repository for the given pageName.
            return purchaseRepository.GetCountForDashboard(entityId, plant, pageName);
        }

        #region PurchaseItem

        public int RateDeleteHistory(Guid historyId, int parameter, int userId)
        {
            // parameter is an int forwarded unchanged alongside the history id and acting user.
            return purchaseRepository.RateDeleteHistory(historyId, parameter, userId);
        }

        #endregion

        public DataSet GetCountDetailForDashboard(long entityId, string pageName, string pageCycle)
        {
            // Unlike GetCountForDashboard it takes pageCycle and has no plant argument.
            return purchaseRepository.GetCountDetailForDashboard(entityId, pageName, pageCycle);
        }


        #region Invoice Booking

        /// <summary>
        /// Invoice Booking
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="PlantString"></param>
        /// <param name="CustomerId"></param>
        /// <param name="EntityId"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public DataTable GetInvoiceBooking(DateTime startDate, DateTime endDate, string PlantString, Guid CustomerId, int EntityId, string Type)
        {
            // Type is a string forwarded as given; PlantString carries the plants.
            return purchaseRepository.GetInvoiceBooking(startDate, endDate, PlantString, CustomerId, EntityId, Type);
        }

        public DataTable GetEmailIdContactNo(Guid customerId)
        {
            // Keyed only by customer id.
            return purchaseRepository.GetEmailIdContactNo(customerId);
        }

        #endregion

        public DataSet GetPurchaseDashboardCount(long entityId, string plant, int parameter, DateTime startDate, DateTime endDate)
        {
            // parameter is an int selector forwarded unchanged together with the date range.
            return purchaseRepository.GetPurchaseDashboardCount(entityId, plant, parameter, startDate, endDate);
        }
        public DataTable GetPONoFilter(int entityID, string plantId, string pONo, Guid inwardId, Guid purchaseOrderId, DateTime dateFrom, DateTime dateTo, Guid supplierId, Guid purchaseItemId, Guid customerId, Guid purchaseItemGroupId, Guid purchaseItemSubGroupId,
            Guid purchaseItemTypeId, DateTime startDate, DateTime endDate, bool isPendingInward, int storeSummary, DateTime orderDateFrom, DateTime orderDateTo, Guid itemId, Guid castingId, string castingName, int seriesId, string itemName, string reportType)
        {
            // Forwards all 25 filters in declaration order. There are three separate DateTime
            // ranges and many adjacent Guids, so a positional slip compiles and quietly filters on
            // the wrong field.
            return purchaseRepository.GetPONoFilter(entityID, plantId, pONo, inwardId, purchaseOrderId, dateFrom, dateTo, supplierId, purchaseItemId, customerId, purchaseItemGroupId, purchaseItemSubGroupId, purchaseItemTypeId,
                startDate, endDate, isPendingInward, storeSummary, orderDateFrom, orderDateTo, itemId, castingId, castingName, seriesId, itemName, reportType);
        }

        public DataTable GetPurchaseAmountTrendChartDrillThrough(int startYear, string invoiceMonth, int entityid, string plantIdString)
        {
            // The year is an int and the month a string, both forwarded as given.
            return purchaseRepository.GetPurchaseAmountTrendChartDrillThrough(startYear, invoiceMonth, entityid, plantIdString);
        }

        #region NewMachineScrap
        public DataTable GetItemNameItemCodeFoundryRetun(int entityid)
        {
            // Filters by entity id only.
            return purchaseRepository.GetItemNameItemCodeFoundryRetun(entityid);
        }
        #endregion

        #region Pattern
        public DataSet GetAmendLetterDetail(PatternPORegisterRequestContext obj)
        {
            // Takes a PatternPORegisterRequestContext rather than PODetailsRequestContext and
            // returns a DataSet.
            return purchaseRepository.GetAmendLetterDetail(obj);
        }
        public DataTable GetItem_PORegister(PatternPORegisterRequestContext obj)
        {
            // Uses the same request type as GetAmendLetterDetail but returns a single DataTable.
            return purchaseRepository.GetItem_PORegister(obj);
        }
        #endregion

        public DataSet GetDispatchDetailsPrint(Guid purchaseInvoiceId, int entityID)
        {
            // Returns a DataSet, keyed by purchase invoice and entity.
            return purchaseRepository.GetDispatchDetailsPrint(purchaseInvoiceId, entityID);
        }

        public DataSet GetPurchaseInvoiceReportTitle(Guid purchaseInvoiceId)
        {
            // Keyed by purchase invoice only.
            return purchaseRepository.GetPurchaseInvoiceReportTitle(purchaseInvoiceId);
        }

        public DataTable GetPurchaseProcurementPlan(string startDate, string endDate, int entityId, int pageNumber, int pageSize)
        {
            // startDate and endDate are strings here, and the paging values are forwarded without
            // range checks.
            return purchaseRepository.GetPurchaseProcurementPlan(startDate, endDate, entityId, pageNumber, pageSize);
        }

        public async Task<DataSet> GetEditLog(SupplierBillBookingRegisterRequestContext obj)
        {
            // Unlike the purchase-order twins, this await does not call ConfigureAwait(false), so
            // its continuation resumes on any captured synchronization context.
            return await purchaseRepository.GetEditLog(obj);
        }
        public DataTable GetTallyIDandVoucherType(Guid purchaseinvoiceid)
        {
            // Calls the repository's GetTallyIdOfSupplierInvoice, whose name differs from this
            // method's, so a search by this method's name does not find the repository side.
            return purchaseRepository.GetTallyIdOfSupplierInvoice(purchaseinvoiceid);
        }

        public DataTable POvsReturnMaterial(PODetailsRequestContext pODetailsRequestContext)
        {
            // Another PODetailsRequestContext lookup with its own repository method.
            return purchaseRepository.POvsReturnMaterial(pODetailsRequestContext);
        }

        public async Task<bool> IsDeleteBOM(string BOQId)
        {
            // BOQId is a string here, unlike the Guid boqTransId used by DeleteBOQDetails. The
            // await uses no ConfigureAwait.
            return await purchaseRepository.IsDeleteBOM(BOQId);
        }

        public async Task<int> DeleteBOM(string BOQId, int IsDeleted, int DeletedBy, bool IsAssembly = false)
        {
            // IsAssembly defaults to false, and IsDeleted is an int forwarded unchanged with
            // DeletedBy.
            return await purchaseRepository.DeleteBOM(BOQId, IsDeleted, DeletedBy, IsAssembly);
        }
    }
}
