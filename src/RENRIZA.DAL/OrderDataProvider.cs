/*
 * Exposes order queries and updates as a thin pass-through layer over one OrderRepository
 * instance. Each public method forwards its arguments, unchanged and in the same order, to the
 * repository method of the same name. It returns that method's result as is, whether a DataTable,
 * DataSet, int or task. The repository reference, set once by the internal constructor, is the
 * only state, and no method adds validation, caching, transformation or error handling. The async
 * members await the repository task, so an exception the task faults with reaches the caller
 * through the await.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// This class is responsible to hold functions that will encapsulate Order operations.
    /// </summary>
    public sealed class OrderDataProvider : BaseDataProvider
    {
        #region Global Variables

        /// <summary>
        /// Sole dependency, shared by every method. Within this class it is assigned only in the
        /// constructor, though it is not marked readonly. Nothing checks it for null, so a provider
        /// built with null throws NullReferenceException on its first call rather than at
        /// construction.
        /// </summary>
        OrderRepository orderRepository;

        #endregion

        #region Constructor

        /// <summary>
        /// Parameterised constructor for OrderDataProvider.
        /// </summary>
        /// <param name="orderRepository">Order repository.</param>
        internal OrderDataProvider(OrderRepository orderRepository)
        {
            // The constructor is internal, so only code in this assembly can create the provider.
            // The stored repository is the caller's instance, not a new one.
            this.orderRepository = orderRepository;
        }

        #endregion
     
        /// <summary>
        /// The whole request object is handed over, so a field added to
        /// CustomerOrderNoRequestContext reaches the repository without changing this signature.
        /// </summary>
        public DataTable GetCustomerOrderNo(CustomerOrderNoRequestContext customerOrderNoRequestContext)
        {
            return orderRepository.GetCustomerOrderNo(customerOrderNoRequestContext);
        }

        /// <summary>
        /// Several Guid, bool and DateTime parameters sit next to each other and are passed by
        /// position, so the compiler cannot catch two same-typed arguments being swapped. Keep the
        /// order identical to the repository signature when editing.
        /// </summary>
        public DataTable GetScheduleDeliveries(int entityId, string plantId, bool orderOrSchedule, Guid customerId, Guid castingId, string castingName, bool isPending, Guid customerOrderID, DateTime deliveryDateFrom, DateTime deliveryDateTo, bool OrderApprovalRequire, Guid customerGroupId)
        {
            return orderRepository.GetScheduleDeliveries(entityId,plantId, orderOrSchedule, customerId, castingId, castingName, isPending, customerOrderID,deliveryDateFrom,deliveryDateTo, OrderApprovalRequire,customerGroupId);
        }

        /// <summary>
        /// A call with exactly seventeen arguments binds to this overload rather than the
        /// nineteen-parameter one below, because C# prefers the candidate that needs no default
        /// values filled in.
        /// </summary>
        public DataTable GetPendingOrderDetails(string customerOrderNo, string castingName, Guid castingId, Guid customerId, Guid moldLineId, int priority, int sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered, string pageType, string fromDate, string toDate, string metalType, int metalId)
        {
            return orderRepository.GetPendingOrderDetails(customerOrderNo, castingName, castingId, customerId, moldLineId, priority, sandTypeId, core, seriesId, entityId, plantId, isDelivered, pageType, fromDate, toDate, metalType, metalId);
        }

        /// <summary>
        /// T must be a reference type, and any shaping of the results as T is left to the
        /// repository. ConfigureAwait(false) lets the continuation run without the caller's
        /// synchronization context. The defaults of 0 for userId and printCustomerCode are
        /// forwarded explicitly.
        /// </summary>
        public async Task<IEnumerable<T>> GetPendingOrderDetailsAsync<T>(string customerOrderNo, string castingName, Guid castingId, Guid customerId, Guid moldLineId, int priority, int sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered, string pageType, string fromDate, string toDate, string metalType, int metalId, int userId=0,int printCustomerCode=0) where T : class
        {
            return await orderRepository.GetPendingOrderDetailsAsync<T>(customerOrderNo, castingName, castingId, customerId, moldLineId, priority, sandTypeId, core, seriesId, entityId, plantId, isDelivered, pageType, fromDate, toDate, metalType, metalId, userId, printCustomerCode).ConfigureAwait(false);
        }

        /// <summary>
        /// This overload is chosen only when at least one of the two trailing arguments is
        /// supplied. Both default to 0 and are always forwarded, so the repository receives
        /// nineteen values either way.
        /// </summary>
        public DataTable GetPendingOrderDetails(string customerOrderNo, string castingName, Guid castingId, Guid customerId, Guid moldLineId, int priority, int sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered, string pageType, string fromDate, string toDate, string metalType, int metalId,int userId=0, int printCustomerCode=0)
        {
            return orderRepository.GetPendingOrderDetails(customerOrderNo, castingName, castingId, customerId, moldLineId, priority, sandTypeId, core, seriesId, entityId, plantId, isDelivered, pageType, fromDate, toDate, metalType, metalId, userId, printCustomerCode);
        }

        /// <summary>
        /// Takes the same parameter list as GetOrderStatusReportStock below, so the two differ only
        /// in the repository method they call. String filters such as fromDate, toDate, oStatus and
        /// portCode are passed through unparsed.
        /// </summary>
        public DataTable GetOrderStatusReport(string customerOrderNo, string castingName, Guid castingId, Guid customerId, Guid moldLineId, int priority, int sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered, string pageType, string fromDate, string toDate, string metalType, int metalId, string oStatus, string portCode, bool OrderApprovalRequire, Guid customerGroupId)
        {
            return orderRepository.GetOrderStatusReport(customerOrderNo, castingName, castingId, customerId, moldLineId, priority, sandTypeId, core, seriesId, entityId, plantId, isDelivered, pageType, fromDate, toDate, metalType, metalId, oStatus, portCode, OrderApprovalRequire, customerGroupId);
        }

        /// <summary>
        /// Same arguments in the same order as GetOrderStatusReport. Keep both signatures in step
        /// when a filter is added.
        /// </summary>
        public DataTable GetOrderStatusReportStock(string customerOrderNo, string castingName, Guid castingId, Guid customerId, Guid moldLineId, int priority, int sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered, string pageType, string fromDate, string toDate, string metalType, int metalId, string oStatus, string portCode,bool OrderApprovalRequire, Guid customerGroupId)
        {
            return orderRepository.GetOrderStatusReportStock(customerOrderNo, castingName, castingId, customerId, moldLineId, priority, sandTypeId, core, seriesId, entityId, plantId, isDelivered, pageType, fromDate, toDate, metalType, metalId, oStatus, portCode, OrderApprovalRequire, customerGroupId);
        }

        /// <summary>
        /// Uses ConfigureAwait(false) like the generic pending-order method. serialNo is forwarded
        /// as given, with no range check here.
        /// </summary>
        public async Task<IEnumerable<T>> GetPendingOrderDispatchDetailsAsync<T>(Guid castingId, Guid customerOrderId, int serialNo)
            where T : class
        {
            return await orderRepository.GetPendingOrderDispatchDetailsAsync<T>(castingId, customerOrderId, serialNo).ConfigureAwait(false);
        }

        /// <summary>
        /// The dispatch and order date ranges arrive as four separate DateTime values. None are
        /// compared or clamped here, so a From later than its To reaches the repository unchanged.
        /// </summary>
        public DataTable GetDeliveryStatus(Guid castingId, Guid customerId, string castingName, string customerOrderNumber, DateTime dispatchDateFrom, DateTime dispatchDateTo, DateTime orderDateFrom, DateTime orderDateTo, int entityId, string plantId) 
        {
            return orderRepository.GetDeliveryStatus(castingId, customerId, castingName, customerOrderNumber, dispatchDateFrom, dispatchDateTo, orderDateFrom, orderDateTo, entityId, plantId);
        }

        /// <summary>
        /// IsBlock defaults to false, and that default is forwarded explicitly, so the repository
        /// always receives a value.
        /// </summary>
        public DataTable GetSeriesType(string PlantId, int SeriesType, string PageName, bool IsBlock=false)
        {
            return orderRepository.GetSeriesType(PlantId, SeriesType, PageName, IsBlock);
        }

        public DataTable GetMetalType(int entityId, int assemblyNotFetch)
        {
            return orderRepository.GetMetalType(entityId, assemblyNotFetch);
        }

        /// <summary>
        /// plantId is a long here, while most other methods take plantId as a string. Callers must
        /// pass the matching type.
        /// </summary>
        public DataTable GetMetalGrade(int entityId, int assemblyNotFetch, long plantId, string metalName, int viewBlock)
        {
            return orderRepository.GetMetalGrade(entityId, assemblyNotFetch, plantId, metalName, viewBlock);
        }
 
        /// <summary>
        /// Returns the repository's DataSet with all its tables as built. The many boolean switches
        /// are forwarded untouched and never checked against each other.
        /// </summary>
        public DataSet OrderWiseStockReport(Guid customerId, string castingName, Guid castingId, int metalId, bool showHeatWise, bool showHeatCodeWise, bool isKgCheck, Guid orderId, int batchId, bool printOrderNumber, int entityId, string plantId, string heatCode)
        {
            return orderRepository.OrderWiseStockReport(customerId, castingName, castingId, metalId, showHeatWise, showHeatCodeWise, isKgCheck, orderId, batchId, printOrderNumber, entityId, plantId, heatCode);
        }

        /// <summary>
        /// The printOrderNumber flag is the only input. There is no entity or plant filter at this
        /// layer.
        /// </summary>
        public DataTable GetOrderNumber(bool printOrderNumber)
        {
            return orderRepository.GetOrderNumber(printOrderNumber);
        }

        /// <summary>
        /// userId and printCustomerCode default to 0, and those defaults are forwarded like in the
        /// nineteen-argument pending-order overload.
        /// </summary>
        public DataTable GetReadyForDispatchReport(Guid castingId, Guid customerId, int entityId, string plantId,int userId = 0, int printCustomerCode =0)
        {
            return orderRepository.GetReadyForDispatchReport(castingId, customerId, entityId, plantId, userId, printCustomerCode);
        }

        public DataTable GetDynamicControlByCustomerOrderId(Guid customerOrderId, int entityId)
        {
            return orderRepository.GetDynamicControlByCustomerOrderId(customerOrderId, entityId);
        }

        /// <summary>
        /// OrderApprovalRequire defaults to false when omitted. isInsert is passed straight
        /// through.
        /// </summary>
        public DataTable GetScheduleDetail(Guid customerId,Guid orderTranseId,bool isInsert,bool OrderApprovalRequire=false)
        {
            return orderRepository.GetScheduleDetail(customerId, orderTranseId,isInsert, OrderApprovalRequire);
        }

        public DataTable GetOrderOtherDetailOfLastOrderOfCustomer(Guid customerId)
        {
            return orderRepository.GetOrderOtherDetailOfLastOrderOfCustomer(customerId);
        }

        public DataTable GetCustomerOrderSrNo(Guid customerOrderId)
        {
            return orderRepository.GetCustomerOrderSrNo(customerOrderId);
        }

        public DataTable GetSpecialRequirementOfOrderSrNo(Guid customerOrderId, int srNo)
        {
            return orderRepository.GetSpecialRequirementOfOrderSrNo(customerOrderId, srNo);
        }

        /// <summary>
        /// The int result is returned raw, not turned into a bool, so callers interpret the
        /// repository's value themselves.
        /// </summary>
        public int IsOrderPlacedForSchedule(Guid orderTransId)
        {
            return orderRepository.IsOrderPlacedForSchedule(orderTransId);
        }

        /// <summary>
        /// The customer number is forwarded as given, with no trimming, null or empty check.
        /// </summary>
        public int IsCustomerOrderNoExist(Guid customerId, string oderNo)
        {
            return orderRepository.IsCustomerOrderNoExist(customerId, oderNo);
        }

        public DataTable GetOrderSpecialRequirement(int userId, Guid orderTranseId)
        {
            return orderRepository.GetOrderSpecialRequirement(userId, orderTranseId);
        }

        public DataTable GetOrderDetail(Guid customerOrderId)
        {
            return orderRepository.GetOrderDetail(customerOrderId);
        }

        public DataTable GetOrderItemDetail(Guid customerOrderId)
        {
            return orderRepository.GetOrderItemDetail(customerOrderId);
        }

        public DataTable GetMaterialOrderItemDetail(Guid customerOrderId)
        {
            return orderRepository.GetMaterialOrderItemDetail(customerOrderId);
        }

        public DataTable GetPurchaseOrderReturnDetail(Guid customerOrderId)
        {
            return orderRepository.GetPurchaseOrderReturnDetail(customerOrderId);
        }

        public DataTable GetServiceOrderItemDetail(Guid customerOrderId)
        {
            return orderRepository.GetServiceOrderItemDetail(customerOrderId);
        }
        
        public DataTable GetOrderNo(int entityId, string plantId)
        {
            return orderRepository.GetOrderNo(entityId, plantId);
        }
        
        /// <summary>
        /// The filters after the three paging values match GetOrderDetailsTotalRecords one for one.
        /// A pager should pass identical filters to both, or the row set and the total count can
        /// disagree.
        /// </summary>
        public DataTable GetOrderDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId, Guid customerId, string customerOrderNo, Guid customerOrderId, string castingName, string otherName, DateTime startDate, DateTime endDate, bool orderStatus, bool all, bool active, bool cancel, int seriesId, string oaSRNo, int entityId, string plantId, string pageName,int condOfSupply,int metalId)
        {
            return orderRepository.GetOrderDetails(pageNumber, pageSize, initialLoad, castingId, customerId, customerOrderNo, customerOrderId, castingName, otherName, startDate, endDate, orderStatus, all, active, cancel,seriesId, oaSRNo, entityId, plantId, pageName, condOfSupply,metalId);
        }

        /// <summary>
        /// Same filters as GetOrderDetails without pageNumber, pageSize and initialLoad. It returns
        /// the repository's count unchanged.
        /// </summary>
        public int GetOrderDetailsTotalRecords(Guid castingId, Guid customerId, string customerOrderNo, Guid customerOrderId, string castingName, string otherName, DateTime startDate, DateTime endDate, bool orderStatus, bool all, bool active, bool cancel,int seriesId, string oaSRNo, int entityId, string plantId, string pageName, int condOfSupply, int metalId)
        {
            return orderRepository.GetOrderDetailsTotalRecords(castingId, customerId, customerOrderNo, customerOrderId, castingName, otherName, startDate, endDate, orderStatus, all, active, cancel, seriesId, oaSRNo, entityId, plantId, pageName, condOfSupply, metalId);
        }

        /// <summary>
        /// Takes an order id, where IsOrderPlacedForSchedule takes an order transaction id. Each
        /// forwards to its own repository method.
        /// </summary>
        public int CheckOrderPlacedForSchedule(Guid orderId)
        {
            return orderRepository.CheckOrderPlacedForSchedule(orderId);
        }

        public int CheckOrderPlacedForCasting(Guid orderId)
        {
            return orderRepository.CheckOrderPlacedForCasting(orderId);
        }

        public DataTable GetDispatchForOrder(Guid orderId)
        {
            return orderRepository.GetDispatchForOrder(orderId);
        }

        /// <summary>
        /// deletedOn comes from the caller and this method does not read the clock, so the
        /// timestamp passed is the one forwarded.
        /// </summary>
        public int DeleteFromOrderMaster(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            return orderRepository.DeleteFromOrderMaster( orderId,  deletedBy,  deletedOn);
        }

        /// <summary>
        /// Takes the same deletedBy and deletedOn parameters as DeleteFromOrderMaster, forwarded in
        /// the same order.
        /// </summary>
        public int UnblockFromOrderMaster(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            return orderRepository.UnblockFromOrderMaster(orderId, deletedBy, deletedOn);
        }
        
        public DataTable GetImage(Guid orderId)
        {
            return orderRepository.GetImage(orderId);
        }

        /// <summary>
        /// isApprove and isDisApprove are separate flags that are not checked against each other
        /// here, so passing both as true reaches the repository unchanged.
        /// </summary>
        public int GetUpdateApprove(Guid orderId, bool isApprove, bool isDisApprove, int entityId, int AuthenticatedBy,string ApprovalType)
        {
            return orderRepository.GetUpdateApprove(orderId, isApprove, isDisApprove, entityId, AuthenticatedBy, ApprovalType);
        }

        public DataTable GetShowReason(Guid orderId)
        {
            return orderRepository.GetShowReason(orderId);
        }

        /// <summary>
        /// Unpaged form of the GetOrderDetails filters, without customerOrderId and otherName. The
        /// remaining filters keep the same order.
        /// </summary>
        public DataTable GetOrderDetailsDownload(Guid castingId, Guid customerId, string customerOrderNo, string castingName, DateTime startDate, DateTime endDate, bool orderStatus, bool all, bool active, bool cancel,int seriesId, string oaSRNo, int entityId, string plantId, string pageName, int condOfSupply,int metalId)
        {
            return orderRepository.GetOrderDetailsDownload(castingId, customerId, customerOrderNo, castingName, startDate, endDate, orderStatus, all, active, cancel,seriesId, oaSRNo, entityId, plantId,pageName,condOfSupply,metalId);
        }
        /// <summary>
        /// Unlike GetOrderNumber, this narrows by entityId and plantId in addition to the print
        /// flag.
        /// </summary>
        public DataTable GetAllPendingOrderNumber(bool printOrderNo, int entityId, string plantId)
        {
            return orderRepository.GetAllPendingOrderNumber(printOrderNo, entityId, plantId);
        }

        public DataTable GetPortCodeFromOrder(int entityId)
        {
            return orderRepository.GetPortCodeFromOrder(entityId);
        }

        
        public DataTable GetDepartmentUserWise(int userId)
        {
            return orderRepository.GetDepartmentUserWise(userId);
        }
        /// <summary>
        /// Awaited without ConfigureAwait(false), unlike the generic async methods. Where a
        /// synchronization context exists, the continuation resumes on it.
        /// </summary>
        public async System.Threading.Tasks.Task<DataSet> GerOrderRepoertDetail(CustomerOrderRegisterRequestContext obj)
        {
            return await orderRepository.GerOrderRepoertDetail(obj);
        }

        public DataTable GetOrderDocRequired(Guid orderTransId)
        {
            return orderRepository.GetOrderDocRequired(orderTransId);
        }
        /// <summary>
        /// Adds DispatchAdviceId to the orderTransId that GetOrderDocRequired takes, and forwards
        /// both.
        /// </summary>
        public DataTable GetOrderDocRequiredDispatch(Guid orderTransId, Guid DispatchAdviceId)
        {
            return orderRepository.GetOrderDocRequiredDispatch(orderTransId, DispatchAdviceId);
        }

        /// <summary>
        /// fromDate and toDate are strings, passed without parsing. orderApprovalRequire has no
        /// default here, so every caller must supply it.
        /// </summary>
        public DataTable CustomerOrderSplit(string castingName, Guid castingId, Guid customerId, int entityId, string plantId, string fromDate, string toDate, bool orderApprovalRequire)
        {
            return orderRepository.CustomerOrderSplit(castingName, castingId, customerId, entityId, plantId, fromDate,toDate,orderApprovalRequire);
        }

        /// <summary>
        /// The transaction id is forwarded unchanged, and the table comes back as the repository
        /// built it.
        /// </summary>
        public DataTable GetPurchaseOrderData(Guid OrdertransId)
        {
            return orderRepository.GetPurchaseOrderData(OrdertransId);
        }

    }
}
