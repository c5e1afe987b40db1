/*
 * Builds named parameter lists for stored procedures about customer orders, schedules, deliveries,
 * stock and related lookups, and returns each procedure's output as a DataTable, DataSet, mapped
 * sequence or int. Each method creates its own List<Parameter>, always adds its fixed arguments,
 * and adds optional filters only when they differ from an unset value (IsNullOrEmpty or Guid.Empty
 * for Guids, blank text, -1 or 0 for numbers). It then makes exactly one dbContext call. Several
 * methods share one procedure, such as Order_Master, Order_Register or Casting_Master, and pass an
 * @Parameter code that picks the branch. Calls share no state besides the context, so they can run
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using CommonUtilities;
using DAL.Models;
using DAL.Models.Request;
using Dapper;

namespace DAL
{
    /// <summary>
    /// Repository for order data in which every public method wraps one stored procedure call.
    /// Beyond the sentinel checks it does no caching or validation of its own, so the procedure
    /// defines what each argument really means.
    /// </summary>
    internal class OrderRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository. Every method below then issues its call through the
        /// dbContext member, so one repository instance uses that context for all its calls.
        /// </summary>
        public OrderRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable GetCustomerOrderNo(CustomerOrderNoRequestContext customerOrderNoRequestContext)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@entityId", customerOrderNoRequestContext.EntityId));
            list.Add(new Parameter("@PlantIdString", customerOrderNoRequestContext.PlantId));
            list.Add(new Parameter("@OrderOrSchedule", customerOrderNoRequestContext.IsOrder));
            // CustomerId is the only optional filter here. When IsNullOrEmpty reports it as empty,
            // @CustomerId is left out altogether rather than sent with an empty value, so the
            // procedure sees that parameter as not supplied.
            if (!customerOrderNoRequestContext.CustomerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerOrderNoRequestContext.CustomerId));
            list.Add(new Parameter("@OrderApprovalRequire", customerOrderNoRequestContext.OrderApprovalRequire));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCustomerOrderNo", list);
        }

        /// <summary>
        /// Returns schedule or delivery rows for a plant and a date window. orderOrSchedule is
        /// never sent as a parameter; it only picks which procedure runs and whether the customer
        /// group filter applies. Both dates and the pending and approval flags are always sent.
        /// </summary>
        public DataTable GetScheduleDeliveries(int entityId, string plantId, bool orderOrSchedule, Guid customerId, Guid castingId, string castingName, bool isPending, Guid customerOrderID, DateTime deliveryDateFrom, DateTime deliveryDateTo, bool OrderApprovalRequire, Guid customerGroupId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@entityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            list.Add(new Parameter("@ISPending", isPending));
            list.Add(new Parameter("@DeliveryDateFrom", deliveryDateFrom));
            list.Add(new Parameter("@DeliveryDateTo", deliveryDateTo));
            list.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            // Each of these four filters (customer, casting, casting name, customer order) is
            // added only when IsNullOrEmpty reports a value, so an unset one is simply not
            // supplied to the procedure.
            if (!customerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerId));
            if (!castingId.IsNullOrEmpty()) list.Add(new Parameter("@CastingId", castingId));
            if (!castingName.IsNullOrEmpty()) list.Add(new Parameter("@CastingName", castingName));
            if (!customerOrderID.IsNullOrEmpty()) list.Add(new Parameter("@CustomerOrderID", customerOrderID));
            // customerGroupId is attached only on the ScheduleDelivery path. When orderOrSchedule
            // is true it is dropped even if set, so OrderScheduleReport is never given
            // @customerGroupId.
            if (!orderOrSchedule)
            {
                if (!customerGroupId.IsNullOrEmpty()) list.Add(new Parameter("@customerGroupId", customerGroupId));
            }
            // Example: orderOrSchedule true runs OrderScheduleReport, and false runs
            // ScheduleDelivery. Both procedures receive the same base list built above.
            var shedulePram = orderOrSchedule ? "OrderScheduleReport" : "ScheduleDelivery";
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, shedulePram, list);
        }

        public DataTable GetPendingOrderDetails(string customerOrderNo, string castingName, Guid castingId, Guid customerId,
            Guid moldLineId, int priority, Int32 sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered,
            string pageType, string fromDate, string toDate, string metalType, int metalId)
        {
            List<Parameter> listParameters = new List<Parameter>();
            // Text filters are skipped when they are null, empty or whitespace, and Guid filters
            // when IsNullOrEmpty says so. Each skipped filter is simply absent from the call.
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) listParameters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) listParameters.Add(new Parameter("@CastingName", castingName));
            if (!castingId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(metalType)) listParameters.Add(new Parameter("@MetalType", metalType));
            if (!moldLineId.IsNullOrEmpty()) listParameters.Add(new Parameter("@MoldlineId", moldLineId));
            // priority and core use -1 as their 'no filter' value, while sandTypeId and seriesId
            // use 0. So 0 is a real priority or core filter, but never a real sand type or series
            // filter. Example: priority 0 and core -1 sends @Priority = 0 and omits @Core.
            if (priority != -1) listParameters.Add(new Parameter("@Priority", priority));
            if (sandTypeId != 0) listParameters.Add(new Parameter("@SandTypeID", sandTypeId));
            if (seriesId != 0) listParameters.Add(new Parameter("@SeriesId", seriesId));
            if (core != -1) listParameters.Add(new Parameter("@Core", core));
            // Entity, plant, page type and metal id are always sent. metalId is added even when it
            // is 0, unlike seriesId and sandTypeId.
            listParameters.Add(new Parameter("@EntityId", entityId));
            listParameters.Add(new Parameter("@PlantIdString", plantId));
            // isDelivered is tested only for null, so an empty string is still sent as
            // @IsDelivered in this overload.
            if (isDelivered != null) listParameters.Add(new Parameter("@IsDelivered", isDelivered));
            listParameters.Add(new Parameter("@PageType", pageType));
            listParameters.Add(new Parameter("@MetalId", metalId));
            // Dates arrive as strings and are converted with DateTime.Parse, which reads them with
            // the current culture and throws FormatException on text it cannot read. An empty
            // string is not null, so it reaches the parse and throws.
            if (fromDate != null) listParameters.Add(new Parameter("@FromDate", DateTime.Parse(fromDate)));
            if (toDate != null) listParameters.Add(new Parameter("@ToDate", DateTime.Parse(toDate)));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingOrderStatus", listParameters);
        }

        /// <summary>
        /// Async counterpart of the 19-argument GetPendingOrderDetails, with the same normalising
        /// and the same filters. Rows are mapped to T by GetAllAsync instead of being returned as a
        /// DataTable.
        /// </summary>
        public async Task<IEnumerable<T>> GetPendingOrderDetailsAsync<T>(string customerOrderNo, string castingName, Guid castingId, Guid customerId,
           Guid moldLineId, int priority, Int32 sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered,
           string pageType, string fromDate, string toDate, string metalType, int metalId, int userId, int printCustomerCode) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Before any check runs, both the literal text "null" and the empty string become a
            // real null for castingName, metalType and isDelivered. This order matters, because
            // the null and whitespace tests below rely on it. Example: isDelivered "null" becomes
            // null, so @IsDelivered is omitted.
            if (castingName == "null" || castingName == "") { castingName = null; }
            if (metalType == "null" || metalType == "") { metalType = null; }
            if (isDelivered == "null" || isDelivered == "") { isDelivered = null; }
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) paremeters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) paremeters.Add(new Parameter("@CastingName", castingName));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(metalType)) paremeters.Add(new Parameter("@MetalType", metalType));
            if (!moldLineId.IsNullOrEmpty()) paremeters.Add(new Parameter("@MoldlineId", moldLineId));
            // The sentinels match the synchronous overloads: -1 switches off priority and core,
            // and 0 switches off sand type and series.
            if (priority != -1) paremeters.Add(new Parameter("@Priority", priority));
            if (sandTypeId != 0) paremeters.Add(new Parameter("@SandTypeID", sandTypeId));
            if (seriesId != 0) paremeters.Add(new Parameter("@SeriesId", seriesId));
            if (core != -1) paremeters.Add(new Parameter("@Core", core));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            if (isDelivered != null) paremeters.Add(new Parameter("@IsDelivered", isDelivered));
            paremeters.Add(new Parameter("@PageType", pageType));
            paremeters.Add(new Parameter("@MetalId", metalId));
            // DateTime.Parse throws FormatException on unreadable text. fromDate and toDate are
            // not normalised like the other strings above, so an empty date string still reaches
            // the parse.
            if (fromDate != null) paremeters.Add(new Parameter("@FromDate", DateTime.Parse(fromDate)));
            if (toDate != null) paremeters.Add(new Parameter("@ToDate", DateTime.Parse(toDate)));
            // ConfigureAwait(false) lets the continuation run without the captured synchronisation
            // context. The awaited sequence is then returned as is.
            return await dbContext.GetAllAsync<T>("PendingOrderStatus", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// DataTable version of GetPendingOrderDetailsAsync that builds an identical list for
        /// PendingOrderStatus. Keep the two in step when adding or renaming a filter.
        /// </summary>
        public DataTable GetPendingOrderDetails(string customerOrderNo, string castingName, Guid castingId, Guid customerId,
           Guid moldLineId, int priority, Int32 sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered,
           string pageType, string fromDate, string toDate, string metalType, int metalId, int userId, int printCustomerCode)
        {
            List<Parameter> listParameters = new List<Parameter>();
            // This normalising is what sets the overload apart from the 17-argument one. Because
            // "" and "null" end up as null, the later null check on isDelivered also covers the
            // empty string and the "null" text.
            if (castingName == "null" || castingName == "") { castingName = null; }
            if (metalType == "null" || metalType == "") { metalType = null; }
            if (isDelivered == "null" || isDelivered == "") { isDelivered = null; }
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) listParameters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) listParameters.Add(new Parameter("@CastingName", castingName));
            if (!castingId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(metalType)) listParameters.Add(new Parameter("@MetalType", metalType));
            if (!moldLineId.IsNullOrEmpty()) listParameters.Add(new Parameter("@MoldlineId", moldLineId));
            if (priority != -1) listParameters.Add(new Parameter("@Priority", priority));
            if (sandTypeId != 0) listParameters.Add(new Parameter("@SandTypeID", sandTypeId));
            if (seriesId != 0) listParameters.Add(new Parameter("@SeriesId", seriesId));
            if (core != -1) listParameters.Add(new Parameter("@Core", core));
            listParameters.Add(new Parameter("@EntityId", entityId));
            listParameters.Add(new Parameter("@PlantIdString", plantId));
            if (isDelivered != null) listParameters.Add(new Parameter("@IsDelivered", isDelivered));
            listParameters.Add(new Parameter("@PageType", pageType));
            listParameters.Add(new Parameter("@MetalId", metalId));
            if (fromDate != null) listParameters.Add(new Parameter("@FromDate", DateTime.Parse(fromDate)));
            if (toDate != null) listParameters.Add(new Parameter("@ToDate", DateTime.Parse(toDate)));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingOrderStatus", listParameters);
        }

        /// <summary>
        /// Order status report on the same PendingOrderStatus procedure. It sends the shared
        /// pending-order filters plus order status, the approval flag, port code and customer
        /// group. It does not normalise "null" strings, so only null, empty or whitespace text is
        /// skipped.
        /// </summary>
        public DataTable GetOrderStatusReport(string customerOrderNo, string castingName, Guid castingId, Guid customerId,
           Guid moldLineId, int priority, Int32 sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered,
           string pageType, string fromDate, string toDate, string metalType, int metalId, string oStatus, string portCode, bool OrderApprovalRequire, Guid customerGroupId)
        {
            List<Parameter> listParameters = new List<Parameter>();
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) listParameters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) listParameters.Add(new Parameter("@CastingName", castingName));
            if (!castingId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(metalType)) listParameters.Add(new Parameter("@MetalType", metalType));
            if (!moldLineId.IsNullOrEmpty()) listParameters.Add(new Parameter("@MoldlineId", moldLineId));
            if (priority != -1) listParameters.Add(new Parameter("@Priority", priority));
            if (sandTypeId != 0) listParameters.Add(new Parameter("@SandTypeID", sandTypeId));
            if (seriesId != 0) listParameters.Add(new Parameter("@SeriesId", seriesId));
            if (core != -1) listParameters.Add(new Parameter("@Core", core));
            listParameters.Add(new Parameter("@EntityId", entityId));
            listParameters.Add(new Parameter("@PlantIdString", plantId));
            if (isDelivered != null) listParameters.Add(new Parameter("@IsDelivered", isDelivered));
            listParameters.Add(new Parameter("@PageType", pageType));
            listParameters.Add(new Parameter("@MetalId", metalId));
            // The dates are parsed with DateTime.Parse, as in the pending-order methods, so an
            // unreadable or empty date string throws before the procedure is called.
            if (fromDate != null) listParameters.Add(new Parameter("@FromDate", DateTime.Parse(fromDate)));
            if (toDate != null) listParameters.Add(new Parameter("@ToDate", DateTime.Parse(toDate)));
            // oStatus and OrderApprovalRequire are always added. portCode is skipped when blank,
            // and customerGroupId when IsNullOrEmpty reports it empty.
            listParameters.Add(new Parameter("@OStatus", oStatus));
            listParameters.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            if (!string.IsNullOrWhiteSpace(portCode)) listParameters.Add(new Parameter("@PortCode", portCode));
            if (!customerGroupId.IsNullOrEmpty()) listParameters.Add(new Parameter("@customerGroupId", customerGroupId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingOrderStatus", listParameters); 
        }

        /// <summary>
        /// Builds the same parameter list as GetOrderStatusReport but sends it to
        /// PendingOrderStatusStock. The procedure name is the only difference between the two, so
        /// edits to one list usually belong in both.
        /// </summary>
        public DataTable GetOrderStatusReportStock(string customerOrderNo, string castingName, Guid castingId, Guid customerId,
         Guid moldLineId, int priority, Int32 sandTypeId, int core, int seriesId, int entityId, string plantId, string isDelivered,
         string pageType, string fromDate, string toDate, string metalType, int metalId, string oStatus, string portCode, bool OrderApprovalRequire, Guid customerGroupId)
        {
            List<Parameter> listParameters = new List<Parameter>();
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) listParameters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) listParameters.Add(new Parameter("@CastingName", castingName));
            if (!castingId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(metalType)) listParameters.Add(new Parameter("@MetalType", metalType));
            if (!moldLineId.IsNullOrEmpty()) listParameters.Add(new Parameter("@MoldlineId", moldLineId));
            if (priority != -1) listParameters.Add(new Parameter("@Priority", priority));
            if (sandTypeId != 0) listParameters.Add(new Parameter("@SandTypeID", sandTypeId));
            if (seriesId != 0) listParameters.Add(new Parameter("@SeriesId", seriesId));
            if (core != -1) listParameters.Add(new Parameter("@Core", core));
            listParameters.Add(new Parameter("@EntityId", entityId));
            listParameters.Add(new Parameter("@PlantIdString", plantId));
            if (isDelivered != null) listParameters.Add(new Parameter("@IsDelivered", isDelivered));
            listParameters.Add(new Parameter("@PageType", pageType));
            listParameters.Add(new Parameter("@MetalId", metalId));
            if (fromDate != null) listParameters.Add(new Parameter("@FromDate", DateTime.Parse(fromDate)));
            if (toDate != null) listParameters.Add(new Parameter("@ToDate", DateTime.Parse(toDate)));
            listParameters.Add(new Parameter("@OStatus", oStatus));
            // The $ prefix has no interpolation holes, so this string is just
            // @OrderApprovalRequire, the same name GetOrderStatusReport uses.
            listParameters.Add(new Parameter($"@OrderApprovalRequire", OrderApprovalRequire));
            if (!string.IsNullOrWhiteSpace(portCode)) listParameters.Add(new Parameter("@PortCode", portCode));
            if (!customerGroupId.IsNullOrEmpty()) listParameters.Add(new Parameter("@customerGroupId", customerGroupId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingOrderStatusStock", listParameters); 
        }

        /// <summary>
        /// Fetches dispatch rows for one order line, identified by order id, casting id and serial
        /// number. All three are always sent with no empty checks, and the rows are mapped to T
        /// through GetAllAsync.
        /// </summary>
        public async Task<IEnumerable<T>> GetPendingOrderDispatchDetailsAsync<T>(Guid castingId, Guid customerOrderId, int serialNo) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CustomerOrderId", customerOrderId));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@SerialNo", serialNo));
            return await dbContext.GetAllAsync<T>("PendingOrderDispatchDetails", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Delivery status report over Sp_Deliverystatusreport with two separate date windows, one
        /// on dispatch dates and one on order dates. All four dates are always sent, so a default
        /// DateTime goes to the procedure as its value rather than being omitted.
        /// </summary>
        public DataTable GetDeliveryStatus(Guid castingId, Guid customerId, string castingName, string customerOrderNumber, DateTime dispatchDateFrom, DateTime dispatchDateTo, DateTime orderDateFrom, DateTime orderDateTo, int entityId, string plantId)
        {
            var param = new List<Parameter>();
            // Here the Guid filters are compared directly with Guid.Empty instead of through
            // IsNullOrEmpty. An empty casting or customer id leaves its parameter out.
            if (castingId != Guid.Empty) param.Add(new Parameter("@CastingID", castingId));
            if (customerId != Guid.Empty) param.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(castingName)) param.Add(new Parameter("@CastingName", castingName));
            if (!string.IsNullOrWhiteSpace(customerOrderNumber)) param.Add(new Parameter("@CustomerOrderNo", customerOrderNumber));
            // The dispatch window is sent under the @DeliveryDate names, not under dispatch names.
            param.Add(new Parameter("@DeliveryDatefrom", dispatchDateFrom));
            param.Add(new Parameter("@DeliveryDateTo", dispatchDateTo));
            param.Add(new Parameter("@OrderDatefrom", orderDateFrom));
            param.Add(new Parameter("@OrderDateto", orderDateTo));
            param.Add(new Parameter("@EntityId", entityId));
            param.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_Deliverystatusreport", param);
        }

        public DataTable GetSeriesType(string PlantId, int SeriesType, string PageName, bool IsBlock)
        {
            List<Parameter> listParameters = new List<Parameter>();
            listParameters.Add(new Parameter("@PlantIdString", PlantId));
            listParameters.Add(new Parameter("@SeriesType", SeriesType));
            if (!PageName.IsNullOrEmpty()) listParameters.Add(new Parameter("@ps_PageName", PageName));
            listParameters.Add(new Parameter("@IsBlock", IsBlock));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchSeriesType", listParameters);
        }

        public DataTable GetMetalType(int entityId, int assemblyNotFetch)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 56));
            list.Add(new Parameter("@entityId", entityId));
            list.Add(new Parameter("@AssemblyNotFetch", assemblyNotFetch));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", list);
        }

        public DataTable GetMetalGrade(int entityId, int assemblyNotFetch, long plantId, string metalName, int viewBlock)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 18));
            list.Add(new Parameter("@EntityID", entityId));
            list.Add(new Parameter("@AssemblyNotFetch", assemblyNotFetch));
            list.Add(new Parameter("@plantId", plantId));
            list.Add(new Parameter("@MetalName", metalName));
            list.Add(new Parameter("@ViewBlock", viewBlock));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", list);
        }

        /// <summary>
        /// Order-wise stock report that returns a DataSet, so OrderWiseStockReport can hand back
        /// more than one result table. The heat-wise, heat-code-wise, kilogram and print-order
        /// flags are always sent; the ids, metal, batch and heat code are optional.
        /// </summary>
        public DataSet OrderWiseStockReport(Guid customerId, string castingName, Guid castingId, int metalId, bool showHeatWise, bool showHeatCodeWise
            , bool isKgCheck, Guid orderId, int batchId, bool printOrderNumber, int entityId, string plantId, string heatCode)
        {
            List<Parameter> listParameters = new List<Parameter>();
            if (!customerId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(castingName)) listParameters.Add(new Parameter("@CastingName", castingName));
            if (!castingId.IsNullOrEmpty()) listParameters.Add(new Parameter("@CastingID", castingId));
            // metalId and batchId treat 0 as unset, so 0 can never be requested as an actual metal
            // or batch.
            if (metalId != 0) listParameters.Add(new Parameter("@MetalID", metalId));
            listParameters.Add(new Parameter("@ShowHeatwise", showHeatWise));
            listParameters.Add(new Parameter("@ShowHeatCodewise", showHeatCodeWise));
            listParameters.Add(new Parameter("@IsKg", isKgCheck));
            if (!orderId.IsNullOrEmpty()) listParameters.Add(new Parameter("@OrderTranseId", orderId));
            if (batchId != 0) listParameters.Add(new Parameter("@batchid", batchId));
            listParameters.Add(new Parameter("@PrintOrderNo", printOrderNumber));
            listParameters.Add(new Parameter("@EntityId", entityId));
            listParameters.Add(new Parameter("@PlantIdString", plantId));
            // Only the exact empty string is skipped here. A null heatCode passes the check and is
            // added as @HeatCode, and so does whitespace such as " ".
            if (heatCode != "") listParameters.Add(new Parameter("@HeatCode", heatCode));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "OrderWiseStockReport", listParameters);
        }
        
        public DataTable GetOrderNumber(bool printOrderNumber)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 59));
            list.Add(new Parameter("@PrintOrderNo", printOrderNumber));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", list);
        }

        /// <summary>
        /// Ready-for-dispatch report. Casting and customer are optional, while entity, plant and
        /// user id are always passed to ReadyForDispatchReport.
        /// </summary>
        public DataTable GetReadyForDispatchReport(Guid castingId, Guid customerId, int entityId, string plantId, int userId, int printCustomerCode)
        {
            List<Parameter> list = new List<Parameter>();
            if (!castingId.IsNullOrEmpty()) list.Add(new Parameter("@castingID", castingId));
            if (!customerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerId));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            list.Add(new Parameter("@UserId", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReadyForDispatchReport", list);
        }

        /// <summary>
        /// Loads dynamic control data for one customer order within an entity. Both ids are always
        /// sent, with no empty-Guid check.
        /// </summary>
        public DataTable GetDynamicControlByCustomerOrderId(Guid customerOrderId, int entityId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@CustomerOrderId", customerOrderId));
            list.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_DynamicControlByCustomerOrderId", list);
        }

        public DataTable GetScheduleDetail(Guid customerId, Guid orderTranseId, bool isInsert, bool OrderApprovalRequire)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 39));
            list.Add(new Parameter("@CustomerId", customerId));
            if (!orderTranseId.IsNullOrEmpty()) list.Add(new Parameter("@OrderTranseId", orderTranseId));
            list.Add(new Parameter("@IsInsertOrEdit", isInsert));
            list.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        /// <summary>
        /// Reads the other details of the customer's last order through its own Order_Master
        /// branch. Only the customer id is passed.
        /// </summary>
        public DataTable GetOrderOtherDetailOfLastOrderOfCustomer(Guid customerId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 46));
            list.Add(new Parameter("@CustomerId", customerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        /// <summary>
        /// Serial-number lookup for a customer order on its own Order_Master branch.
        /// GetSpecialRequirementOfOrderSrNo takes an srNo alongside the same order id.
        /// </summary>
        public DataTable GetCustomerOrderSrNo(Guid customerOrderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 43));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetSpecialRequirementOfOrderSrNo(Guid customerOrderId, int srNo)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 44));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            list.Add(new Parameter("@SrNo", srNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public int IsOrderPlacedForSchedule(Guid orderTransId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 40));
            list.Add(new Parameter("@OrderTranseId", orderTransId));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Master", list, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Checks a customer order number by running an Order_Master query and reducing the table
        /// to a flag. It gives 0 when IsNullOrEmpty reports the table null or empty, and 1
        /// otherwise. Example: one matching row gives 1, and no rows gives 0.
        /// </summary>
        public int IsCustomerOrderNoExist(Guid customerId, string oderNo)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 27));
            list.Add(new Parameter("@customerId", customerId));
            list.Add(new Parameter("@CustomerOrderNo", oderNo));
            DataTable dataTable = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
            if (dataTable.IsNullOrEmpty()) return 0;
            else return 1;
        }

        public DataTable GetOrderSpecialRequirement(int userId, Guid orderTranseId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 32));
            list.Add(new Parameter("@OrderTranseId", orderTranseId));
            if (userId != 0) list.Add(new Parameter("@UserId", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetOrderDetail(Guid customerOrderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 8));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetOrderItemDetail(Guid customerOrderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 13));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetMaterialOrderItemDetail(Guid customerOrderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 47));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetPurchaseOrderReturnDetail(Guid customerOrderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 51));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetServiceOrderItemDetail(Guid customerOrderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 21));
            list.Add(new Parameter("@customerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public DataTable GetOrderNo(int entityId, string plantId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 14));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingProduction", list);
        }

        public DataTable GetOrderDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId, Guid customerId, string customerOrderNo, Guid customerOrderId,
            string castingName, string otherName, DateTime startDate, DateTime endDate, bool orderStatus, bool all, bool active, bool cancel, int seriesId, string oaSRNo
            , int entityId, string plantId, string pageName, int condOfSupply, int metalId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 1));
            // Ids and text filters are optional, while the dates and the four status flags are
            // always sent. orderStatus is sent as @IsDelivered, and cancel as @IsDeletedFlag.
            if (!castingId.IsNullOrEmpty()) list.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) list.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!customerOrderId.IsNullOrEmpty()) list.Add(new Parameter("@customerOrderId", customerOrderId));
            if (!string.IsNullOrWhiteSpace(castingName)) list.Add(new Parameter("@CastingName", castingName));
            if (!string.IsNullOrWhiteSpace(otherName)) list.Add(new Parameter("@OtherName", otherName));
            list.Add(new Parameter("@StartDate", startDate));
            list.Add(new Parameter("@EndDate", endDate));
            list.Add(new Parameter("@PageNumber", pageNumber));
            list.Add(new Parameter("@PageSize", pageSize));
            list.Add(new Parameter("@InitialLoad", initialLoad));
            list.Add(new Parameter("@IsDelivered", orderStatus));
            list.Add(new Parameter("@IsALL", all));
            list.Add(new Parameter("@Active", active));
            list.Add(new Parameter("@IsDeletedFlag", cancel));
            // seriesId 0 and a blank oaSRNo leave those filters out. Page name, entity, plant,
            // metal id (even 0) and condition of supply are always added.
            if (seriesId != 0) list.Add(new Parameter("@SeriesId", seriesId));
            if (!string.IsNullOrWhiteSpace(oaSRNo)) list.Add(new Parameter("@OASrNo", oaSRNo));
            list.Add(new Parameter("@ps_PageName", pageName));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            list.Add(new Parameter("@MetalId", metalId));
            list.Add(new Parameter("@condOfSupply", condOfSupply));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Register", list);
        }

        public int GetOrderDetailsTotalRecords(Guid castingId, Guid customerId, string customerOrderNo, Guid customerOrderId,
            string castingName, string otherName, DateTime startDate, DateTime endDate, bool orderStatus, bool all, bool active, bool cancel, int seriesId, string oaSRNo
            , int entityId, string plantId, string pageName, int condOfSupply, int metalId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 2));
            if (!castingId.IsNullOrEmpty()) list.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) list.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!customerOrderId.IsNullOrEmpty()) list.Add(new Parameter("@customerOrderId", customerOrderId));
            if (!string.IsNullOrWhiteSpace(castingName)) list.Add(new Parameter("@CastingName", castingName));
            if (!string.IsNullOrWhiteSpace(otherName)) list.Add(new Parameter("@OtherName", otherName));
            list.Add(new Parameter("@StartDate", startDate));
            list.Add(new Parameter("@EndDate", endDate));
            list.Add(new Parameter("@IsDelivered", orderStatus));
            list.Add(new Parameter("@IsALL", all));
            list.Add(new Parameter("@Active", active));
            list.Add(new Parameter("@IsDeletedFlag", cancel));
            if (seriesId != 0) list.Add(new Parameter("@SeriesId", seriesId));
            if (!string.IsNullOrWhiteSpace(oaSRNo)) list.Add(new Parameter("@OASrNo", oaSRNo));
            list.Add(new Parameter("@ps_PageName", pageName));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            list.Add(new Parameter("@condOfSupply", condOfSupply));
            list.Add(new Parameter("@MetalId", metalId));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Register", list, CommandType.StoredProcedure);
        }

        public int CheckOrderPlacedForSchedule(Guid orderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 41));
            if (!orderId.IsNullOrEmpty()) list.Add(new Parameter("@customerOrderId", orderId));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Master", list, CommandType.StoredProcedure);
        }

        public int CheckOrderPlacedForCasting(Guid orderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 62));
            if (!orderId.IsNullOrEmpty()) list.Add(new Parameter("@customerOrderId", orderId));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Master", list, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Dispatch rows for an order from an Order_Master branch. The order id is optional and is
        /// left out when IsNullOrEmpty reports it empty.
        /// </summary>
        public DataTable GetDispatchForOrder(Guid orderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 17));
            if (!orderId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerORderID", orderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public int DeleteFromOrderMaster(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 15));
            list.Add(new Parameter("@CustomerOrderID", orderId));
            list.Add(new Parameter("@DeletedBy", deletedBy));
            list.Add(new Parameter("@DeletedOn", deletedOn));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Master", list, CommandType.StoredProcedure);
        }

        public int UnblockFromOrderMaster(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 20));
            list.Add(new Parameter("@CustomerOrderID", orderId));
            list.Add(new Parameter("@DeletedBy", deletedBy));
            list.Add(new Parameter("@DeletedOn", deletedOn));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Master", list, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Order_Master query for one order's image data, with the order id added only when set.
        /// </summary>
        public DataTable GetImage(Guid orderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 31));
            if (!orderId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerOrderID", orderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        public int GetUpdateApprove(Guid orderId, bool isApprove, bool isDisApprove, int entityId, int AuthenticatedBy, string ApprovalType)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 35));
            list.Add(new Parameter("@CustomerOrderID", orderId));
            list.Add(new Parameter("@IsApprove", isApprove));
            list.Add(new Parameter("@IsDisapprove", isDisApprove));
            list.Add(new Parameter("@EntityID", entityId));
            list.Add(new Parameter("@AuthenticatedBy", AuthenticatedBy));
            list.Add(new Parameter("@ApprovalType", ApprovalType));
            list.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Order_Master", list, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads the reason data for one order through its own Order_Master branch. The id is sent
        /// without an empty check.
        /// </summary>
        public DataTable GetShowReason(Guid orderId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 37));
            list.Add(new Parameter("@CustomerOrderID", orderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        /// <summary>
        /// Unpaged counterpart of GetOrderDetails on its own Order_Register branch. It sends the
        /// same filters except customerOrderId and otherName, and no page arguments, so its rows
        /// come back in one table.
        /// </summary>
        public DataTable GetOrderDetailsDownload(Guid castingId, Guid customerId, string customerOrderNo, string castingName, DateTime startDate, DateTime endDate, bool orderStatus, bool all, bool active, bool cancel, int seriesId, string oaSRNo, int entityId, string plantId, string pageName, int condOfSupply, int metalid)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 3));
            if (!castingId.IsNullOrEmpty()) list.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) list.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (!string.IsNullOrWhiteSpace(castingName)) list.Add(new Parameter("@CastingName", castingName));
            list.Add(new Parameter("@StartDate", startDate));
            list.Add(new Parameter("@EndDate", endDate));
            list.Add(new Parameter("@IsDelivered", orderStatus));
            list.Add(new Parameter("@IsALL", all));
            list.Add(new Parameter("@Active", active));
            list.Add(new Parameter("@IsDeletedFlag", cancel));
            if (seriesId != 0) list.Add(new Parameter("@SeriesId", seriesId));
            if (!string.IsNullOrWhiteSpace(oaSRNo)) list.Add(new Parameter("@OASrNo", oaSRNo));
            list.Add(new Parameter("@ps_PageName", pageName));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            list.Add(new Parameter("@condOfSupply", condOfSupply));
            list.Add(new Parameter("@MetalId", metalid));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Register", list);
        }

        /// <summary>
        /// Pending order numbers for an entity and plant from PendingAllOrderNo. All three
        /// arguments are always sent.
        /// </summary>
        public DataTable GetAllPendingOrderNumber(bool printOrderNo, int entityId, string plantId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@PrintOrderNo", printOrderNo));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingAllOrderNo", list);
        }

        /// <summary>
        /// Port codes found on orders in an entity, read through an Order_Master branch.
        /// </summary>
        public DataTable GetPortCodeFromOrder(int entityId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 55));
            list.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }

        /// <summary>
        /// Departments linked to a user, read through FetchDepartmentUserWise with the user id as
        /// its only argument.
        /// </summary>
        public DataTable GetDepartmentUserWise(int userId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@UserId", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchDepartmentUserWise", list);
        }

        public async Task<DataSet> GerOrderRepoertDetail(CustomerOrderRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@CustomerId", obj.CustomerID));
            if (obj.Active) paremeters.Add(new Parameter("@IfActive", obj.Active));
            // DepartmentID is compared with Guid.Empty directly and UserId with 0, and each is
            // left out when unset.
            if (obj.DepartmentID != Guid.Empty) paremeters.Add(new Parameter("@DepartmentID", obj.DepartmentID));
            paremeters.Add(new Parameter("@EntityID", obj.EntityId));
            if (obj.UserId != 0) paremeters.Add(new Parameter("@UserId", obj.UserId));
            paremeters.Add(new Parameter("@ShowSPDescription", obj.ShowSPDescription));
            paremeters.Add(new Parameter("@IsWorkOrderOrOrderAcceptance", obj.IsWorkOrderOrOrderAcceptance));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SP_Temp", paremeters);
        }

        public DataTable GetOrderDocRequired(Guid orderTranseId)
        {
            List<Parameter> listParameters = new List<Parameter>();
            listParameters.Add(new Parameter("@Parameter", 3));
            listParameters.Add(new Parameter("@OrderTranseId", orderTranseId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_DocRequired", listParameters);
        }

        public DataTable GetOrderDocRequiredDispatch(Guid orderTranseId,Guid DispatchId)
        {
            List<Parameter> listParameters = new List<Parameter>();
            listParameters.Add(new Parameter("@Parameter", 5));
            listParameters.Add(new Parameter("@OrderTranseId", orderTranseId));
            listParameters.Add(new Parameter("@DispatchAdviceId", DispatchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_DocRequired", listParameters);
        }
        public DataTable CustomerOrderSplit(string castingName, Guid castingId, Guid customerId, int entityId, string plantId, string fromDate, string toDate, bool orderApprovalRequire)
        {
            List<Parameter> list = new List<Parameter>();
            if (!castingId.IsNullOrEmpty()) list.Add(new Parameter("@CastingId", castingId));
            if (!string.IsNullOrWhiteSpace(castingName)) list.Add(new Parameter("@CastingName", castingName));
            if (!customerId.IsNullOrEmpty()) list.Add(new Parameter("@CustomerId", customerId));
            list.Add(new Parameter("@EntityId", entityId));
            list.Add(new Parameter("@PlantIdString", plantId));
            list.Add(new Parameter("@EndDate", toDate));
            list.Add(new Parameter("@StartDate", fromDate));
            list.Add(new Parameter("@OrderApprovalRequire", orderApprovalRequire));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_GetOutSourceData", list);
        }

        public DataTable GetPurchaseOrderData(Guid OrdertransId)
        {
            List<Parameter> list = new List<Parameter>();
            list.Add(new Parameter("@Parameter", 63));
            if (OrdertransId != Guid.Empty) list.Add(new Parameter("@OrderTranseId", OrdertransId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", list);
        }


    }
}
