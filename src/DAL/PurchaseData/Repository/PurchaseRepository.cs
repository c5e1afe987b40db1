/*
 * Runs purchase-order, invoice, payable, BOM and dashboard queries against the database. Each
 * method packs its arguments into a list of Parameter objects and passes it to the inherited
 * dbContext, which runs a stored procedure (or, in one place, a text query) and returns a
 * DataTable, DataSet, typed list or int. Optional filters follow one pattern: a value is added
 * only when it is set (non-empty Guid, non-blank string, non-zero number, non-MinValue date), so
 * an unset filter is simply not sent. Many methods call the same procedure and differ only in the
 * integer sent as @Parameter. Paged registers come in pairs, a page query and a count query that
 * reads the procedure's return value, and both must send the same filters for the count to
 * describe the same rows.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static CommonUtilities.DotNetExtensions;

namespace DAL
{
    /// <summary>
    /// Repository over stored procedures. It keeps no fields of its own beyond what BaseRepository
    /// supplies, and no method here depends on another having been called first.
    /// </summary>
    internal class PurchaseRepository : BaseRepository
    {
        /// <summary>
        /// The context is handed straight to the base class, and every query below reaches the
        /// database through that inherited dbContext.
        /// </summary>
        public PurchaseRepository(DbContext dbContext) : base(dbContext) { }

        public DataTable GetPurchaseAvgRateReport(DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid itemId, Guid supplierId, Guid groupId,
            Guid subGroupId, Guid typeId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            // Item, supplier and classification filters are left out of the list when empty rather
            // than sent as empty values.
            if (!itemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            if (!groupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", typeId));


            // Both dates and the entity are added on every call, so an unassigned DateTime
            // argument is sent as is instead of being dropped the way GetPONo drops MinValue
            // dates.
            parameters.Add(new Parameter("@InvoiceDateFrom", invoiceDateFrom));
            parameters.Add(new Parameter("@InvoiceDateTo", invoiceDateTo));
            parameters.Add(new Parameter("@entityId", entityId));

            // GetTabularResult runs the named procedure and returns its rows as a DataTable.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportAvgPurchaseRate", parameters);
        }

        public DataTable GetLastPoRate(Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            if (!itemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!groupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", typeId));

            parameters.Add(new Parameter("@entityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "LastPoRate", parameters);
        }

        public DataTable GetPONo(PODetailsRequestContext pODetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            // Many methods here call SP_PurchaseOrder_Master; this number is what separates this
            // call from the others, so it has to stay paired with the parameter set below.
            parameters.Add(new Parameter("@parameter", 44));
            parameters.Add(new Parameter("@EntityId", pODetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", pODetailsRequestContext.PlantId));
            // The supplier travels under the parameter name @CustomerId.
            if (!pODetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", pODetailsRequestContext.SupplierId));
            // DateTime.MinValue serves as the "not set" marker, which is also the value of a
            // DateTime property that was never assigned.
            if (pODetailsRequestContext.OrderDateFrom != DateTime.MinValue) parameters.Add(new Parameter("@DateFrom", pODetailsRequestContext.OrderDateFrom));
            if (pODetailsRequestContext.OrderDateTo != DateTime.MinValue) parameters.Add(new Parameter("@DateTo", pODetailsRequestContext.OrderDateTo));
           
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        public DataTable GetCastingPurchasePONo(PODetailsRequestContext pODetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 48));
            parameters.Add(new Parameter("@entityId", pODetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", pODetailsRequestContext.PlantId));
            if (!pODetailsRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", pODetailsRequestContext.CastingId));
            if (pODetailsRequestContext.MetalID != 0) parameters.Add(new Parameter("@MetalId", pODetailsRequestContext.MetalID));
            // HasValue is the test here, so a StartDate explicitly set to DateTime.MinValue is
            // still sent, unlike the MinValue checks in GetPONo.
            if (pODetailsRequestContext.StartDate.HasValue) parameters.Add(new Parameter("@DateFrom", pODetailsRequestContext.StartDate));
            if (pODetailsRequestContext.EndDate.HasValue) parameters.Add(new Parameter("@DateTo", pODetailsRequestContext.EndDate));
            if (!pODetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerID", pODetailsRequestContext.SupplierId));
            

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public DataTable GetCastingPurchasePODetail(PODetailsRequestContext pODetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 49));
            if (!pODetailsRequestContext.PurchaseOrderId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", pODetailsRequestContext.PurchaseOrderId));
            if (!pODetailsRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", pODetailsRequestContext.CastingId));
            if (pODetailsRequestContext.MetalID != 0) parameters.Add(new Parameter("@MetalId", pODetailsRequestContext.MetalID));
            // The entity is sent between the optional filters. It is mandatory, so it is not
            // guarded.
            parameters.Add(new Parameter("@EntityId", pODetailsRequestContext.EntityId));
            if (!pODetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@Customerid", pODetailsRequestContext.SupplierId));
            parameters.Add(new Parameter("@PlantIdString", pODetailsRequestContext.PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        /// <summary>
        /// Feeds the ReportGetPODetails report. Nine Guid or string filters and SeriesId are
        /// optional, while store summary, entity, plant, order date range and PO status are always
        /// sent. GetPoDetailsItemWise and GetPoDetailsSupplierWise repeat the same optional filters
        /// against other procedures, so keeping the three lists aligned keeps the reports
        /// filterable in the same way.
        /// </summary>
        public DataTable GetPoDetails(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            // The request's SupplierId is bound to @CustomerId, as in the other PO report methods.
            if (!poDetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", poDetailsRequestContext.SupplierId));
            if (!poDetailsRequestContext.Itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", poDetailsRequestContext.Itemid));
            if (!poDetailsRequestContext.ItemName.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemName", poDetailsRequestContext.ItemName));
            if (!poDetailsRequestContext.PurchaseOrderId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poDetailsRequestContext.PurchaseOrderId));
            if (!poDetailsRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", poDetailsRequestContext.CastingId));
            if (!poDetailsRequestContext.CastingName.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingName", poDetailsRequestContext.CastingName));
            if (!poDetailsRequestContext.GroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", poDetailsRequestContext.GroupId));
            if (!poDetailsRequestContext.SubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", poDetailsRequestContext.SubGroupId));
            if (!poDetailsRequestContext.TypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", poDetailsRequestContext.TypeId));
            // A SeriesId of 0 means no series filter. Any other value, negatives included, is
            // sent.
            if (poDetailsRequestContext.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", poDetailsRequestContext.SeriesId));
            // @IsInward is added with the literal text "InInward" only when IsPendingInward
            // compares equal to false. When it is true the parameter is omitted, so the flag
            // reaches the procedure as the presence or absence of this text rather than as a
            // boolean.
            if (poDetailsRequestContext.IsPendingInward == false)
            {
                parameters.Add(new Parameter("@IsInward", "InInward"));
            }
            // These five are sent on every call, so an unset OrderDateFrom or OrderDateTo goes out
            // as its default value instead of being omitted as in GetPONo.
            parameters.Add(new Parameter("@StoreSummary", poDetailsRequestContext.storeSummary));
            parameters.Add(new Parameter("@entityId", poDetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", poDetailsRequestContext.PlantId));
            parameters.Add(new Parameter("@OrderDateFrom", poDetailsRequestContext.OrderDateFrom));
            parameters.Add(new Parameter("@OrderDateTo", poDetailsRequestContext.OrderDateTo));
            parameters.Add(new Parameter("@POStatus", poDetailsRequestContext.POStatus));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportGetPODetails", parameters);
        }
        public DataTable GetPoDetailsItemWise(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            // The filter block is a copy of GetPoDetails; a change to one filter's name or guard
            // here should be checked against the other two report methods.
            if (!poDetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", poDetailsRequestContext.SupplierId));
            if (!poDetailsRequestContext.Itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", poDetailsRequestContext.Itemid));
            if (!poDetailsRequestContext.ItemName.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemName", poDetailsRequestContext.ItemName));
            if (!poDetailsRequestContext.PurchaseOrderId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poDetailsRequestContext.PurchaseOrderId));
            if (!poDetailsRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", poDetailsRequestContext.CastingId));
            if (!poDetailsRequestContext.CastingName.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingName", poDetailsRequestContext.CastingName));
            if (!poDetailsRequestContext.GroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", poDetailsRequestContext.GroupId));
            if (!poDetailsRequestContext.SubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", poDetailsRequestContext.SubGroupId));
            if (!poDetailsRequestContext.TypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", poDetailsRequestContext.TypeId));
            if (poDetailsRequestContext.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", poDetailsRequestContext.SeriesId));
            parameters.Add(new Parameter("@entityId", poDetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", poDetailsRequestContext.PlantId));
            parameters.Add(new Parameter("@OrderDateFrom", poDetailsRequestContext.OrderDateFrom));
            parameters.Add(new Parameter("@OrderDateTo", poDetailsRequestContext.OrderDateTo));
            parameters.Add(new Parameter("@POStatus", poDetailsRequestContext.POStatus));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportGetPODetailsItemWise", parameters);
        }
        public DataTable GetPoDetailsSupplierWise(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!poDetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", poDetailsRequestContext.SupplierId));
            if (!poDetailsRequestContext.Itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", poDetailsRequestContext.Itemid));
            if (!poDetailsRequestContext.ItemName.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemName", poDetailsRequestContext.ItemName));
            if (!poDetailsRequestContext.PurchaseOrderId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poDetailsRequestContext.PurchaseOrderId));
            if (!poDetailsRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", poDetailsRequestContext.CastingId));
            if (!poDetailsRequestContext.CastingName.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingName", poDetailsRequestContext.CastingName));
            if (!poDetailsRequestContext.GroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", poDetailsRequestContext.GroupId));
            if (!poDetailsRequestContext.SubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", poDetailsRequestContext.SubGroupId));
            if (!poDetailsRequestContext.TypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", poDetailsRequestContext.TypeId));
            if (poDetailsRequestContext.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", poDetailsRequestContext.SeriesId));
            parameters.Add(new Parameter("@EntityId", poDetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", poDetailsRequestContext.PlantId));
            parameters.Add(new Parameter("@OrderDateFrom", poDetailsRequestContext.OrderDateFrom));
            parameters.Add(new Parameter("@OrderDateTo", poDetailsRequestContext.OrderDateTo));
            parameters.Add(new Parameter("@POStatus", poDetailsRequestContext.POStatus));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPurchaseSummarySupplierWise", parameters);
        }
        public DataTable GetPendingInvoicePoNo(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 3));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingInvoice", parameters);
        }

        
        /// <summary>
        /// Pending-invoice report from ReportPendingInvoice. It uses the same optional filter set
        /// as GetPoDetails, taken as separate arguments instead of a request object, with the range
        /// bound to inward dates rather than order dates. Entity, plant and both inward dates are
        /// always sent.
        /// </summary>
        public DataTable GetPendingInvoice(Guid supplierId, Guid itemId, string itemName, Guid purchaseOrderId, Guid castingId, string castingName, Guid groupId, Guid subGroupId, Guid typeId,
            DateTime inwardDateFrom, DateTime inwardDateTo, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();

            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", supplierId));
            if (!itemId.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", itemId));
            // String filters go through the same IsNullOrEmpty extension as the Guid filters.
            if (!itemName.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemName", itemName));
            if (!purchaseOrderId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingId));
            if (!castingName.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingName", castingName));
            if (!groupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", typeId));

            // Mandatory values are appended after all optional ones. Each parameter carries its
            // own name.
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@InwardDateFrom", inwardDateFrom));
            parameters.Add(new Parameter("@InwardDateTo", inwardDateTo));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPendingInvoice", parameters);
        }

        public DataTable GetRawMaterialRateHistory(Guid purchaseItemId, Guid customerId, Guid itemGrupId, Guid itemSubGroupId, Guid itemTypeId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityId", entityId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerID", customerId));
            if (!itemGrupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", itemGrupId));
            if (!itemSubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroupId));
            if (!itemTypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", itemTypeId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RawMaterialRateHistory", parameters);
        }

        public DataTable GetRawMaterialRateHistoryView(Guid purchaseItemId, Guid customerId, Guid itemGrupId, Guid itemSubGroupId, Guid itemTypeId, bool showHistory, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@ShowHistory", showHistory));
            // Each Guid filter is sent only when it is not Guid.Empty, so an all-empty call sends
            // just @EntityId and @ShowHistory.
            if (purchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", customerId));
            if (itemGrupId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemGroupId", itemGrupId));
            if (itemSubGroupId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroupId));
            if (itemTypeId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemTypeId", itemTypeId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportRawMaterialRateHistory", parameters);
        }

        public DataTable GetRawMaterialRateHistorySub(Guid purchaseItemId, Guid customerId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 13));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerID", customerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_FGRate", parameters);
        }

        /// <summary>
        /// Data for MonthlyBillLetter. Start and end dates are always sent, item and supplier
        /// narrow the result when set, and no entity or plant is passed.
        /// </summary>
        public DataTable GetMonthlyBillLetterData(Guid purchaseItemId, Guid supplierId, DateTime startDate, DateTime endDate)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MonthlyBillLetter", parameters);
        }

        public DataTable GetPurchaseAmountTrendMoMChart(int entityId , string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPurchaseAmountTrendChart", parameters);
        }
        public DataTable PurchaseAmountTrendMoMChart(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseAmountTrendMoMChart", parameters);
        }
        /// <summary>
        /// Rows from TopSupplierByAmountChart, filtered only by entity and plant string.
        /// </summary>
        public DataTable GetTopSupplier(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "TopSupplierByAmountChart", parameters);
        }
        /// <summary>
        /// Rows from POFollowUpDetail, optionally for one customer. GetPOFolloUpListReport calls
        /// the same procedure and also accepts item filters.
        /// </summary>
        public DataTable GetPOFollowUpDetail(Guid customerId, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "POFollowUpDetail", parameters);
        }
        public DataTable GetPOFolloUpListReport(Guid customerId, int entityId, string plantId, Guid itemId, string itemName)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@plantIdString", plantId));
            if (!itemId.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", itemId));
            if (!itemName.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemName", itemName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "POFollowUpDetail", parameters);
        }
        #region PurchaseOrderRegister
        public DataTable GetItemParameterFromPo(Guid purchaseOrderTransId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 46));
            // This guard is the only thing between an empty id and a call that carries no key at
            // all.
            if (!purchaseOrderTransId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderTransId", purchaseOrderTransId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public int GetApproveRights(int userId, int accessType, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 32));
            parameters.Add(new Parameter("@UserId", userId));
            parameters.Add(new Parameter("@AccessType", accessType));
            parameters.Add(new Parameter("@EntityID", entityId));
            // A parameter with ReturnValue direction travels with the inputs so that
            // GetResultFromReturnParameter has a slot for the procedure's return status. The same
            // pattern appears in every int-returning method below.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetItemDetails(Guid orderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@PurchaseOrderId", orderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public DataTable GetPurchaseOrderDetails(int pageNumber, int pageSize, int initialLoad, bool orderStatus, bool showAll, bool cancelStatus, Guid itemId,
           Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName, DateTime dateFrom, DateTime dateTo, int seriesId, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            
            if (itemId != Guid.Empty) parameters.Add(new Parameter("@ItemId", itemId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", customerId));
            // Text filters use string.IsNullOrWhiteSpace, so a value of only spaces is treated
            // like null and not sent.
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) parameters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (purchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            parameters.Add(new Parameter("@DateFrom", dateFrom));
            parameters.Add(new Parameter("@DateTo", dateTo));
            if (seriesId != 0) parameters.Add(new Parameter("@SeriesId", seriesId));
            // pageNumber and pageSize are passed without checks. How zero or negative values
            // behave is up to the procedure.
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            // orderStatus only matters when showAll is false. With showAll=true and
            // orderStatus=true, @IsDelivered is absent and only @ShowAll=true reaches the
            // procedure. With showAll=false and orderStatus=false, @IsDelivered=false is sent.
            if (!showAll) parameters.Add(new Parameter("@IsDelivered", orderStatus));
            parameters.Add(new Parameter("@ShowAll", showAll));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // cancelStatus is forwarded as @IsDeletedFlag.
            parameters.Add(new Parameter("@IsDeletedFlag", cancelStatus));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Order_Register", parameters);
        }
        public int GetPurchaseOrderDetailsTotalRecords(bool orderStatus, bool showAll,
            bool cancelStatus, Guid itemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName, DateTime dateFrom,
            DateTime dateTo, int seriesId, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            
            if (itemId != Guid.Empty) parameters.Add(new Parameter("@ItemId", itemId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", customerId));
            if (!string.IsNullOrWhiteSpace(customerOrderNo)) parameters.Add(new Parameter("@CustomerOrderNo", customerOrderNo));
            if (purchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            parameters.Add(new Parameter("@DateFrom", dateFrom));
            parameters.Add(new Parameter("@DateTo", dateTo));
            if (seriesId != 0) parameters.Add(new Parameter("@SeriesId", seriesId));
            // Same rule as the page query: the delivered filter is sent only when showAll is
            // false.
            if (!showAll) parameters.Add(new Parameter("@IsDelivered", orderStatus));
            parameters.Add(new Parameter("@ShowAll", showAll));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@IsDeletedFlag", cancelStatus));
            // The count comes back as the procedure's return value, so it is limited to an int.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@TotalRecords";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Purchase_Order_Register", parameters, CommandType.StoredProcedure);
        }
        public int CheckJobWorkPrepared(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 40));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetMaxVersion(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 28));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public DataTable GetPurchaseInvoiceServiceItemForOrder(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 19));
            parameters.Add(new Parameter("@PurchaseOrderID", purchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", parameters);
        }
        public DataTable GetInwardForOrder(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public int DeleteFromOrder(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@PurchaseOrderId", orderId));
            parameters.Add(new Parameter("@DeletedBy", deletedBy));
            // The timestamp comes from the caller, not from the database clock.
            parameters.Add(new Parameter("@DeletedOn", deletedOn));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public int UnblockFromOrder(Guid orderId, int deletedBy, DateTime deletedOn)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@PurchaseOrderId", orderId));
            parameters.Add(new Parameter("@DeletedBy", deletedBy));
            parameters.Add(new Parameter("@DeletedOn", deletedOn));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetTotalAmountByOrder(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 33));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public int UpdateApprove(Guid purchaseOrderId, bool isApprove, bool isDisApprove, bool isApproveFinal, bool approveLevel, int userId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 30));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            parameters.Add(new Parameter("@IsApprove", isApprove));
            parameters.Add(new Parameter("@IsDisapprove", isDisApprove));
            parameters.Add(new Parameter("@IsApproveFinal", isApproveFinal));
            parameters.Add(new Parameter("@ApprovalLevel", approveLevel));
            parameters.Add(new Parameter("@AuthenticatedBy", userId));
            parameters.Add(new Parameter("@EntityID", entityId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetReason(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 31));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public DataTable GetPurchaseOrderDetailsDownload(bool orderStatus, bool showAll,
           bool cancelStatus, Guid itemId, Guid customerId, Guid customerOrderId, string itemName, DateTime dateFrom,
           DateTime dateTo, int seriesId, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));

            
            if (itemId != Guid.Empty) parameters.Add(new Parameter("@CastingID", itemId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", customerId));
            if (customerOrderId != Guid.Empty) parameters.Add(new Parameter("@CustomerOrderId", customerOrderId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@CastingName", itemName));
            parameters.Add(new Parameter("@StartDate", dateFrom));
            parameters.Add(new Parameter("@EndDate", dateTo));
            if (seriesId != 0) parameters.Add(new Parameter("@SeriesId", seriesId));
            // As in the paged register, orderStatus is dropped whenever showAll is true.
            if (!showAll) parameters.Add(new Parameter("@IsDelivered", orderStatus));
            parameters.Add(new Parameter("@ShowAll", showAll));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@IsDeletedFlag", cancelStatus));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Order_Register", parameters);
        }
        public DataTable GetOASrNumber(int entityId, string plantId, DateTime DateFrom, DateTime DateTo)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if (DateFrom != DateTime.MinValue) parameters.Add(new Parameter("@DateFrom", DateFrom));
            if (DateTo != DateTime.MinValue) parameters.Add(new Parameter("@DateTo", DateTo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        #endregion

        #region Purchase Invoice Register

        public DataSet GetPurchaseInvoiceRegister(int pageNumber, int pageSize, int initialLoad, Guid supplierId, Guid purchaseItemId, Guid purchaseInvoiceId,
           string itemName, int seriesId, DateTime startDate, DateTime endDate, int entityId, string plantId, Guid poId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!purchaseInvoiceId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            // The item name goes out as @PurchaseItemName here; the download variant calls it
            // @ItemName.
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@PurchaseItemName", itemName));
            if (seriesId != 0) parameters.Add(new Parameter("@SeriesID", seriesId));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if (!poId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Supplier_Bill_Booking_Register", parameters);
        }
        public int GetPurchaseInvoiceRegisterTotalRecords(Guid supplierId, Guid purchaseItemId, Guid purchaseInvoiceId,
            string itemName, int seriesId, DateTime startDate, DateTime endDate, int entityId, string plantId, Guid poId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!purchaseInvoiceId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@PurchaseItemName", itemName));
            if (seriesId != 0) parameters.Add(new Parameter("@SeriesID", seriesId));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if (!poId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Supplier_Bill_Booking_Register", parameters, CommandType.StoredProcedure);
        }
        public DataSet GetPurchaseInvoiceRegisterDownload(Guid supplierId, Guid purchaseItemId, Guid purchaseInvoiceId,
            string itemName, int seriesId, DateTime startDate, DateTime endDate, int entityId, string plantId, Guid poId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemID", purchaseItemId));
            if (!purchaseInvoiceId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseInvoiceid", purchaseInvoiceId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            if (seriesId != 0) parameters.Add(new Parameter("@SeriesId", seriesId));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if (!poId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Supplier_Bill_Booking_Register", parameters);
        }

        public int CheckAccountPayble(Guid purchaseInvoiceId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 25));
            parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            parameters.Add(new Parameter("@EntityID", entityId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("PurchaseInvoiceMaster", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetDispatchItemDetailsForPurchaseRegister(Guid purchaseInvoiceId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", parameters);
        }
        public int DeleteDispatch(Guid purchaseInvoiceId, int userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 16));
            parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            parameters.Add(new Parameter("@DeletedBy", userId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("PurchaseInvoiceMaster", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region AccountPayable
        public DataTable GetSupplierInvoiceNo(int entityId, DateTime StartDate, DateTime EndDate)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "AccountPayable", parameters);
        }
        public DataTable GetPaymentDetails(int pageNumber, int pageSize, int initialLoad, Guid purchaseInvoiceId, Guid supplierId, DateTime startDate, DateTime endDate, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            if (!purchaseInvoiceId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Account_Payable_Register", parameters);
        }
        public int GetPaymentDetailsTotalRecords(Guid purchaseInvoiceId, Guid supplierId, DateTime startDate, DateTime endDate, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (!purchaseInvoiceId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Account_Payable_Register", parameters, CommandType.StoredProcedure);
        }
        public int DeletePaymentReceipt(Guid accountPaybleId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@AccountPayableID", accountPaybleId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("AccountPayable", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetInvoiceDetails(Guid accountPaybleId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@AccountPayableID", accountPaybleId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "AccountPayable", parameters);
        }
        public DataTable GetPaymentDetailsDownload(Guid purchaseInvoiceId, Guid supplierId, DateTime startDate, DateTime endDate, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!purchaseInvoiceId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", supplierId));
            parameters.Add(new Parameter("@PaymentDateFrom", startDate));
            parameters.Add(new Parameter("@PaymentDateTo", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "AccountPayableReceiptForRegDownload", parameters);
        }
        #endregion

        #region BOQ

        public DataTable GetBOQDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId, Guid purchaseItemId, string castingName,
                                        long metalId, int entityId, int isForPouring, string bomName, string bomCode, int all, int block,string PlantString,
                                        string pageType="",string otherName ="")
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            parameters.Add(new Parameter("@PageType", pageType));
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!string.IsNullOrWhiteSpace(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            // metalId is a long, and 0 means no metal filter.
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@IsForPouring", isForPouring));
            parameters.Add(new Parameter("@BOMName", bomName));
            parameters.Add(new Parameter("@BOMCode", bomCode));
            parameters.Add(new Parameter("@PlantIdString", PlantString));
            parameters.Add(new Parameter("@IsAll",all));
            parameters.Add(new Parameter("@Block", block));
            // otherName is tested only against null and string.Empty, so a name of only spaces is
            // still sent.
            if (otherName != null && otherName != string.Empty) parameters.Add(new Parameter("@OtherName", otherName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOQ_Register", parameters);
        }

        public int GetBOQDetailsTotalRecords(Guid castingId, Guid purchaseItemId, string castingName, long metalId, int entityId, int isForPouring, string bomName,
                                            string bomCode, int all, int block,string PlantString, string pageType = "", string otherName = "")
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageType", pageType));
            // The optional guards match the page query one for one; changing one without the other
            // makes the total disagree with the pages.
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!string.IsNullOrWhiteSpace(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@IsForPouring", isForPouring));
            parameters.Add(new Parameter("@BOMName", bomName));
            parameters.Add(new Parameter("@BOMCode", bomCode));
            parameters.Add(new Parameter("@IsAll", all));
            parameters.Add(new Parameter("@Block", block));
            parameters.Add(new Parameter("@PlantIdString",PlantString));
            if (otherName != null && otherName != string.Empty) parameters.Add(new Parameter("@OtherName", otherName));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("BOQ_Register", parameters, CommandType.StoredProcedure);
        }

        public int DeleteBOQDetails(Guid boqTransId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            if (!boqTransId.IsNullOrEmpty()) parameters.Add(new Parameter("@BOQTransId", boqTransId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("BOQ", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetBOQDetailsDownload(Guid castingId, Guid purchaseItemId, long metalId, int entityId,
            string bomName, string bomCode, int isForPouring, int all, int block, string pageType, string otherName = "")
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!bomName.IsNullOrEmpty()) parameters.Add(new Parameter("@BomName", bomName));
            if (!bomCode.IsNullOrEmpty()) parameters.Add(new Parameter("@BomCode", bomCode));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@IsForPouring", isForPouring));
            parameters.Add(new Parameter("@IsAll", all));
            parameters.Add(new Parameter("@Block", block));
            parameters.Add(new Parameter("@PageType", pageType));
            if (otherName != null && otherName != string.Empty) parameters.Add(new Parameter("@OtherName", otherName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOQ_Register", parameters);
        }

        public int ShortCloseOrderServiceItem(Guid purchaseOrderTransId, string shortCloseReason)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 19));
            if (purchaseOrderTransId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderTransId", purchaseOrderTransId));
            parameters.Add(new Parameter("@ShortCloseReason", shortCloseReason));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }


        #endregion
        public DataTable GetAllBOQItems(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageType", poDetailsRequestContext.PageType));
            parameters.Add(new Parameter("@EntityId", poDetailsRequestContext.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

       

        public DataTable GetBomCode(int entityId, Guid purchaseItemId, string pageType)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (!purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            parameters.Add(new Parameter("@PageType", pageType));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }
        public DataTable GetRateContractBOMItems(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 32));
            parameters.Add(new Parameter("@EntityId", poDetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@AllItem", poDetailsRequestContext.AllItem));
            parameters.Add(new Parameter("@IsJobOutForCasting", poDetailsRequestContext.IsJobOutForCasting));
            if (poDetailsRequestContext.CustomerId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CustomerId", poDetailsRequestContext.CustomerId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameters);
        }

        public DataTable GetJobOutBOMItems(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@PlantId", poDetailsRequestContext.PlantId));
            parameters.Add(new Parameter("@EntityId", poDetailsRequestContext.EntityId));
            if (!poDetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierID", poDetailsRequestContext.SupplierId));
            parameters.Add(new Parameter("@EditTime", poDetailsRequestContext.EditTime));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobReturn", parameters);
        }

        public DataTable GetBOMMasterItemType(int jotransId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 30));
            parameters.Add(new Parameter("@JOtranseId", jotransId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }
        public DataTable FetchRateContractOfService(Guid serviceItemId, Guid supplierId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 51));
            parameters.Add(new Parameter("@ServiceItemId", serviceItemId));
            parameters.Add(new Parameter("@CustomerID", supplierId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        public int CheckInvoiceNoAlreadyExists(int plantid, int entityId, Guid supplierid, int inwardYear, string invoiceNo, Guid inwardId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 53));
            parameters.Add(new Parameter("@InvoiceNo", invoiceNo));
            parameters.Add(new Parameter("@POPlantId", plantid));
            parameters.Add(new Parameter("@CustomerId", supplierid));
            parameters.Add(new Parameter("@InwardYear", inwardYear));
            parameters.Add(new Parameter("@EntityId", entityId));
            // Leaving the id out, rather than sending Guid.Empty, is what lets the procedure tell
            // the two cases apart by the parameter's absence.
            if (inwardId != Guid.Empty) parameters.Add(new Parameter("@InwardId", inwardId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public int CheckChallanNoAlreadyExists(int plantid, int entityId, Guid supplierid, int inwardYear, string ChallanNo, Guid inwardId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 56));
            parameters.Add(new Parameter("@ChallanNo", ChallanNo));
            parameters.Add(new Parameter("@POPlantId", plantid));
            parameters.Add(new Parameter("@CustomerId", supplierid));
            parameters.Add(new Parameter("@InwardYear", inwardYear));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (inwardId != Guid.Empty) parameters.Add(new Parameter("@InwardId", inwardId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public int CheckCastMetalOrderChallanNoCombiAlreadyExists(Guid castingId, int MetalId, Guid OrderTransId, string ChallanNo, Guid InwardId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 57));
            parameters.Add(new Parameter("@ChallanNo", ChallanNo));
            parameters.Add(new Parameter("@CastingID", castingId));
            parameters.Add(new Parameter("@MetalId", MetalId));
            parameters.Add(new Parameter("@OrderTransId", OrderTransId));
            if (InwardId != Guid.Empty) parameters.Add(new Parameter("@InwardId", InwardId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PurchaseOrder_Master", parameters, CommandType.StoredProcedure);
        }
        public DataSet GetLastCreatedOnPO(Guid itemId, int entityId, DateTime date, Guid purchaseOrderId, string plantIdString, bool isApprove)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 54));
            parameters.Add(new Parameter("@ItemID", itemId));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@OrderDate", date));
            parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));
            parameters.Add(new Parameter("@IsApprove", isApprove));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }
        #region MachineShopScrap
        public int InsertMachineScrap(PODetailsRequestContext poDetailsRequestContext, DateTime CreatedOn, int CreatedBy)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@ReturnDate", poDetailsRequestContext.ReturnDate));
            parameters.Add(new Parameter("@ItemId", poDetailsRequestContext.Itemid));
            parameters.Add(new Parameter("@ScrapQty", poDetailsRequestContext.ScrapQty));
            parameters.Add(new Parameter("@CreatedOn", CreatedOn));
            parameters.Add(new Parameter("@CreatedBy", CreatedBy));
            parameters.Add(new Parameter("@EntityId", poDetailsRequestContext.EntityId));
            // The request's PlantId is bound to @PlantID here, while the register read below uses
            // @PlantIdString.
            parameters.Add(new Parameter("@PlantID", poDetailsRequestContext.PlantId));
            parameters.Add(new Parameter("@IsInwardBatchWise", poDetailsRequestContext.IsInwardBatchWise));
            // The request property IsRRAutoIsuue is bound to the parameter @IsRRAutoIssue.
            parameters.Add(new Parameter("@IsRRAutoIssue", poDetailsRequestContext.IsRRAutoIsuue));
            parameters.Add(new Parameter("@Rate", poDetailsRequestContext.Rate));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("MachineShopScrap", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetMachineScrapForRegister(int entityId, string plantID, Guid itemID, DateTime fromDate, DateTime toDate)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantID));
            if (!itemID.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", itemID));
            parameters.Add(new Parameter("@FromDate", fromDate));
            parameters.Add(new Parameter("@ToDate", toDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MachineShopScrap", parameters);
        }
        public int DeleteMachineScrap(Guid returnID, bool isInwardBatchWise, bool isRRAutoIsuue, int deletedBy)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@ReturnID", returnID));
            parameters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));
            parameters.Add(new Parameter("@IsRRAutoIssue", isRRAutoIsuue));
            parameters.Add(new Parameter("@DeletedBy", deletedBy));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("MachineShopScrap", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region App
        public DataTable GetPurchaseOrderRegisterList(Guid purchaseItemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName,
                                                string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize,
                                                int initialLoad, bool showAll, bool orderStatus, bool cancelStatus, long userId, long entityId,
                                                string plantId, int app, int pageCon_ApproveLevel)
                                                
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));

            if (purchaseItemId != Guid.Empty) parameters.Add(new Parameter("@P_ItemId", purchaseItemId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@P_CustomerId", customerId));
            // Only null and the empty string are skipped, so unlike the register methods above, an
            // order number of only spaces is still sent.
            if (customerOrderNo != null && customerOrderNo != "") parameters.Add(new Parameter("@P_CustomerOrderNo", customerOrderNo));
            if (purchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            if (itemName != null && itemName != "") parameters.Add(new Parameter("@P_ItemName", itemName));
            // Convert.ToDateTime parses with the current culture. A null string becomes
            // DateTime.MinValue, while text that is not a date throws FormatException before any
            // database call is made.
            parameters.Add(new Parameter("@P_DateFrom", Convert.ToDateTime(dateFrom)));
            parameters.Add(new Parameter("@P_DateTo", Convert.ToDateTime(dateTo)));
            if (seriesId != 0) parameters.Add(new Parameter("@P_SeriesId", seriesId));
            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));
            parameters.Add(new Parameter("@P_InitialLoad", initialLoad));
            // As in the web register, orderStatus is dropped whenever showAll is true.
            if (!showAll) parameters.Add(new Parameter("@P_IsDelivered", orderStatus));
            parameters.Add(new Parameter("@P_ShowAll", showAll));
            parameters.Add(new Parameter("@P_IsDeletedFlag", cancelStatus));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@APP", app));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagePurchaseOrder", parameters);
        }


        /// <summary>
        /// Async twin of GetPurchaseOrderRegisterList. Its parameter list must stay identical, and
        /// dbContext.GetAllAsync maps the rows to objects of T. ConfigureAwait(false) lets the
        /// continuation run without returning to the caller's synchronization context.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseOrderRegisterListAsync<T>(Guid purchaseItemId, Guid customerId, string customerOrderNo, Guid purchaseOrderId, string itemName,
            string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize,
            int initialLoad, bool showAll, bool orderStatus, bool cancelStatus, long userId, long entityId,
            string plantId, int app, int pageCon_ApproveLevel) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));

            if (purchaseItemId != Guid.Empty) parameters.Add(new Parameter("@P_ItemId", purchaseItemId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@P_CustomerId", customerId));
            if (customerOrderNo != null && customerOrderNo != "") parameters.Add(new Parameter("@P_CustomerOrderNo", customerOrderNo));
            if (purchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            if (itemName != null && itemName != "") parameters.Add(new Parameter("@P_ItemName", itemName));
            // Parsing failures throw here, before any awaited database work starts.
            parameters.Add(new Parameter("@P_DateFrom", Convert.ToDateTime(dateFrom)));
            parameters.Add(new Parameter("@P_DateTo", Convert.ToDateTime(dateTo)));
            if (seriesId != 0) parameters.Add(new Parameter("@P_SeriesId", seriesId));
            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));
            parameters.Add(new Parameter("@P_InitialLoad", initialLoad));
            if (!showAll) parameters.Add(new Parameter("@P_IsDelivered", orderStatus));
            parameters.Add(new Parameter("@P_ShowAll", showAll));
            parameters.Add(new Parameter("@P_IsDeletedFlag", cancelStatus));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@APP", app));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));

            return await dbContext.GetAllAsync<T>("App_ManagePurchaseOrder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        public DataTable GetPurchaseOrderItemList(Guid purchaseOrderId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 2));
            parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagePurchaseOrder", parameters);
        }

        /// <summary>
        /// Async, typed version of GetPurchaseOrderItemList with the same two parameters.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseOrderItemListAsync<T>(Guid purchaseOrderId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 2));
            parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));

            return await dbContext.GetAllAsync<T>("App_ManagePurchaseOrder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        public int ApprovePurchaseOrder(Guid purchaseOrderId, string userType, int pageCon_ApproveLevel, long UserId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 3));
            parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            parameters.Add(new Parameter("@P_UserType", userType));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            if (UserId !=0)
            {
                parameters.Add(new Parameter("@P_UserId", UserId));
            }
            // Object-initializer form of the same return-value slot used in other methods.
            parameters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManagePurchaseOrder", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Async form with the same inputs but no return-value slot. The int is whatever
        /// UpdateAsync reports, so it need not equal what ApprovePurchaseOrder returns for the same
        /// call.
        /// </summary>
        public async Task<int> ApprovePurchaseOrderAsync(Guid purchaseOrderId, string userType, int pageCon_ApproveLevel ,long UserId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 3));
            parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            parameters.Add(new Parameter("@P_UserType", userType));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            if (UserId != 0)
            {
                parameters.Add(new Parameter("@P_UserId", UserId));
            }
            
            return await dbContext.UpdateAsync("App_ManagePurchaseOrder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public int DisapprovePurchaseOrder(Guid purchaseOrderId, long userId, string reason, int pageCon_ApproveLevel)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 4));
            parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_Reason", reason));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            parameters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManagePurchaseOrder", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Async form of DisapprovePurchaseOrder. As in ApprovePurchaseOrderAsync, no return-value
        /// slot is added and the result comes from UpdateAsync.
        /// </summary>
        public async Task<int> DisapprovePurchaseOrderAsync(Guid purchaseOrderId, long userId, string reason, int pageCon_ApproveLevel)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 4));
            parameters.Add(new Parameter("@P_PurchaseOrderId", purchaseOrderId));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_Reason", reason));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));

            return await dbContext.UpdateAsync("App_ManagePurchaseOrder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        #endregion

        public int InsertCostingCalculationCategory(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 83));
            if (!poDetailsRequestContext.Itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", poDetailsRequestContext.Itemid));
            if (!poDetailsRequestContext.GroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", poDetailsRequestContext.GroupId));
            if (!poDetailsRequestContext.SubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemCategoryId", poDetailsRequestContext.SubGroupId));
            // Category is compared with 0, so a category id of 0 cannot be sent.
            if (poDetailsRequestContext.Category != 0) parameters.Add(new Parameter("@CategoryId", poDetailsRequestContext.Category));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Purchase_Item_Master", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetCostingCalculationCategory(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 84));
            if (!poDetailsRequestContext.Itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemId", poDetailsRequestContext.Itemid));
            if (!poDetailsRequestContext.GroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", poDetailsRequestContext.GroupId));
            if (!poDetailsRequestContext.SubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemCategoryId", poDetailsRequestContext.SubGroupId));
            parameters.Add(new Parameter("@EntityID", poDetailsRequestContext.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
        }


        public DataTable GetPurchaseItemsByItemCode(string itemCodes)
        {
            string query = "select PurchaseItemId, ItemCode from PurchaseItemMaster where ItemCode in (@ItemCodes) and IsDeleted=0";
            List<Parameter> parameters = new List<Parameter>();
            
            // A null argument is treated as empty. RemoveEmptyEntries drops the entries between
            // consecutive commas, but an entry of only spaces survives the split and is bound as
            // an empty string after trimming.
            string[] codes = (itemCodes ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> names = new List<string>();
            for (int i = 0; i < codes.Length; i++)
            {
                names.Add("@ItemCodes" + i);
                // Whitespace is trimmed first and single quotes second, so " 'X' " becomes X. A
                // space inside the quotes, as in "' X'", is kept and yields " X".
                parameters.Add(new Parameter("@ItemCodes" + i, codes[i].Trim().Trim('\'')));
            }
            // With no usable codes (null, empty or only commas), the query keeps one @ItemCodes
            // placeholder bound to the raw argument, so the IN list never comes out empty.
            if (names.Count == 0)
            {
                names.Add("@ItemCodes");
                parameters.Add(new Parameter("@ItemCodes", itemCodes));
            }
            // String.Replace works on the original text, so the inserted names, which themselves
            // begin with @ItemCodes, are not replaced a second time.
            query = query.Replace("@ItemCodes", string.Join(",", names));

            return dbContext.GetTabularResult<DataTable>(CommandType.Text, query, parameters);
        }
        /// <summary>
        /// Sends a whole DataTable of purchase orders to SP_BulkInsert_PurchaseOrder in one call as
        /// a table-valued parameter and returns the procedure's result rows. It bypasses the
        /// dbContext helpers and opens its own SqlConnection with dbContext's connection string.
        /// The method contains no await, so all the work runs synchronously before the returned
        /// task completes.
        /// </summary>
        public async Task<DataTable> BulkInsertPurchaseOrder(DataTable dtPurchaseOrder)
        {
            SqlConnection con = new SqlConnection();
            // Only the connection string is borrowed; this SqlConnection is separate from whatever
            // connection dbContext manages.
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            DataTable dtResult = new DataTable();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da = new SqlDataAdapter();

            try
            {
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "SP_BulkInsert_PurchaseOrder";
                cmd.CommandType = CommandType.StoredProcedure;
                var Parameter = new SqlParameter();
                Parameter.ParameterName = "@purchaseOrders";
                // Structured marks a table-valued parameter. The DataTable's columns must match
                // the table type the procedure declares for @purchaseOrders, or the call fails.
                Parameter.SqlDbType = SqlDbType.Structured;
                Parameter.Value = dtPurchaseOrder;
                cmd.Parameters.Add(Parameter);
                da.SelectCommand = cmd;
                // Fill runs the procedure and loads its first result set into dtResult. Because
                // the connection is already open, Fill leaves it open for the explicit Close
                // below.
                da.Fill(dtResult);
                cmd.Parameters.Clear();
                con.Close();
                return dtResult;
            }
            catch (Exception ex)
            {
                // The connection is closed on failure too, before the exception goes back to the
                // caller.
                con.Close();
                throw ex;
            }
        }

        public DataSet GetCountForDashboard(long entityId, string plant, string pageName)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@P_Parameter", 1));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plant));
            parameters.Add(new Parameter("@P_PageName", pageName));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "App_ManagCharts", parameters);
        }
        public int RateDeleteHistory(Guid historyId, int parameter, int userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", parameter));
            if (historyId != Guid.Empty) parameters.Add(new Parameter("@HistoryId", historyId));
            parameters.Add(new Parameter("@userId", userId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("RateDeleteHistory", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Calls InvoiceBookingRegister_Combofill. Only an exactly empty PlantString is skipped, so
        /// a null plant is still added. The customer is skipped at Guid.Empty, and entity, both
        /// dates and Type are always sent.
        /// </summary>
        public DataTable GetInvoiceBooking(DateTime startDate, DateTime endDate, string PlantString, Guid CustomerId, int EntityId, string Type)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityId", EntityId));
            if (PlantString != string.Empty) parameters.Add(new Parameter("@PlantIdString", PlantString));
            if (CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", CustomerId));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@Type", Type));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceBookingRegister_Combofill", parameters);
        }

        public DataTable GetEmailIdContactNo(Guid customerId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@CustomerId", customerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Charts", parameters);
        }

        public DataSet GetCountDetailForDashboard(long entityId , string pageName, string pageCycle)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@P_Parameter", 3));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@P_PageCycle", pageCycle));
            parameters.Add(new Parameter("@P_PageName", pageName));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "App_ManagCharts", parameters);
        }

        public DataSet GetPurchaseDashboardCount(long entityId , string plant, int parameter , DateTime startDate, DateTime endDate)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@PlantIdString", plant));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@Parameter", parameter));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@endDate", endDate));
            

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PurchaseDashboard", parameters);
        }
        public DataTable GetPONoFilter(int entityID, string plantId, string pONo, Guid inwardId, Guid purchaseOrderId, DateTime dateFrom, DateTime dateTo, 
            Guid supplierId, Guid purchaseItemId, Guid customerId, Guid purchaseItemGroupId, 
            Guid purchaseItemSubGroupId, Guid purchaseItemTypeId, DateTime startDate,
            DateTime endDate, bool isPendingInward, int storeSummary, DateTime orderDateFrom, 
            DateTime orderDateTo, Guid itemId, Guid castingId, string castingName, int seriesId, string itemName, string reportType)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@EntityId", entityID));
            parameters.Add(new Parameter("@PlantIdString", plantId));

            // string.IsNullOrEmpty is used here, so a PO number of only spaces is sent.
            if (!string.IsNullOrEmpty(pONo))
            {
                parameters.Add(new Parameter("@PONo", pONo));
            }
            if (inwardId != Guid.Empty)
            {
                parameters.Add(new Parameter("@InwardId", inwardId));
            }
            if (purchaseOrderId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            }
            // Three date ranges are accepted (DateFrom/DateTo, StartDate/EndDate and the order
            // dates further down). Each bound is checked on its own, so a range with only one end
            // can be sent.
            if (dateFrom != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@DateFrom", dateFrom));
            }
            if (dateTo != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@DateTo", dateTo));
            }
            if (supplierId != Guid.Empty)
            {
                parameters.Add(new Parameter("@SupplierId", supplierId));
            }
            if (purchaseItemId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            }
            if (customerId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CustomerId", customerId));
            }
            if (purchaseItemGroupId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PurchaseItemGroupId", purchaseItemGroupId));
            }
            if (purchaseItemSubGroupId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", purchaseItemSubGroupId));
            }
            if (purchaseItemTypeId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PurchaseItemTypeId", purchaseItemTypeId));
            }
            if (startDate != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@StartDate", startDate));
            }
            if (endDate != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@EndDate", endDate));
            }
            // Same @IsInward rule as GetPoDetails: the text value appears only when
            // isPendingInward is false.
            if (isPendingInward == false)
            {
                parameters.Add(new Parameter("@IsInward", "InInward"));
            }
            parameters.Add(new Parameter("@StoreSummary", storeSummary));
            if (orderDateFrom != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@OrderDateFrom", orderDateFrom));
            }
            if (orderDateTo != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@OrderDateTo", orderDateTo));
            }
            if (itemId != Guid.Empty)
            {
                parameters.Add(new Parameter("@ItemId", itemId));
            }
            if (castingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", castingId));
            }
            if (!castingName.IsNullOrEmpty())
            {
                parameters.Add(new Parameter("@CastingName", castingName));
            }
            // SeriesId is sent unconditionally, including 0.
            parameters.Add(new Parameter("@SeriesId", seriesId));
            if (!itemName.IsNullOrEmpty())
            {
                parameters.Add(new Parameter("@ItemName", itemName));
            }
            parameters.Add(new Parameter("@ReportType", reportType));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PONumberFilter", parameters);
        }
        /// <summary>
        /// Calls PurchaseAmountTrendChartDrillThrough with a month given as a string, an int start
        /// year, the entity and the plant string, all passed as given.
        /// </summary>
        public DataTable GetPurchaseAmountTrendChartDrillThrough(int startYear , string invoiceMonth , int entityid , string plantIdString)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@InvoiceMonth", invoiceMonth));
            parameters.Add(new Parameter("@StartYear", startYear));
            parameters.Add(new Parameter("@EntityId", entityid));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseAmountTrendChartDrillThrough", parameters);
        }
        public DataTable GetItemNameItemCodeFoundryRetun(int entityid)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 25));
            
            parameters.Add(new Parameter("@EntityId", entityid));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
        }
        /// <summary>
        /// Returns PurchaseOrderAmendLetterRDLC as a DataSet. The OA number is sent only when it is
        /// neither null nor empty, and the order id only when it is not Guid.Empty. The entity is
        /// always sent.
        /// </summary>
        public DataSet GetAmendLetterDetail(PatternPORegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();

            if (obj.OANo != null && obj.OANo != string.Empty)
            parameters.Add(new Parameter("@OANo", obj.OANo));
            if (obj.PurchaseOrderId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PurchaseOrderAmendLetterRDLC", parameters);
        }
        public DataTable GetItem_PORegister(PatternPORegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 55));
            parameters.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        public DataSet GetDispatchDetailsPrint(Guid purchaseInvoiceId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 21));
            parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", parameters);
        }

        public DataSet GetPurchaseInvoiceReportTitle(Guid purchaseInvoiceId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 39));
            parameters.Add(new Parameter("@PurchaseInvoiceId", purchaseInvoiceId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", parameters);
        }

        public DataTable GetPurchaseProcurementPlan(string startDate, string endDate, int entityId, int pageNumber , int pageSize)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOQ", parameters);
        }

        /// <summary>
        /// Reads EditLogPurchase asynchronously as a DataSet for one purchase invoice and entity.
        /// The await has no ConfigureAwait, so it resumes on the caller's context when there is
        /// one.
        /// </summary>
        public async Task<DataSet> GetEditLog(SupplierBillBookingRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@PurchaseInvoiceId", obj.PurchaseInvoiceId));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "EditLogPurchase", paremeters);
        }

        public DataTable GetTallyIdOfSupplierInvoice(Guid purchaseinvoiceId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@purchaseinvoiceid", purchaseinvoiceId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchTallyIdOfSupplierInvoice", parameters);
        }

        public DataTable POvsReturnMaterial(PODetailsRequestContext poDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!poDetailsRequestContext.SupplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", poDetailsRequestContext.SupplierId));
            if (!poDetailsRequestContext.Itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", poDetailsRequestContext.Itemid));
            if (!poDetailsRequestContext.ItemName.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemName", poDetailsRequestContext.ItemName));
            if (!poDetailsRequestContext.PurchaseOrderId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseOrderId", poDetailsRequestContext.PurchaseOrderId));
            if (!poDetailsRequestContext.GroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", poDetailsRequestContext.GroupId));
            if (!poDetailsRequestContext.SubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", poDetailsRequestContext.SubGroupId));
            if (!poDetailsRequestContext.TypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", poDetailsRequestContext.TypeId));
            parameters.Add(new Parameter("@entityId", poDetailsRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", poDetailsRequestContext.PlantId));
            parameters.Add(new Parameter("@DateFrom", poDetailsRequestContext.OrderDateFrom));
            parameters.Add(new Parameter("@DateTo", poDetailsRequestContext.OrderDateTo));            
            parameters.Add(new Parameter("@SkipZeroRecords", poDetailsRequestContext.ExcludeZeroValues));

            // The selector and the casting filters are added after the fixed parameters. Each one
            // carries its own name.
            parameters.Add(new Parameter("@parameter", 2));
            if (!poDetailsRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", poDetailsRequestContext.CastingId));
            if (!poDetailsRequestContext.CastingName.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingName", poDetailsRequestContext.CastingName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "POvsReturnMaterial", parameters);
        }

        public async Task<bool> IsDeleteBOM(string BOQId)
        {
            try
            {
                // The using block disposes the connection whether the command succeeds or throws.
                using (SqlConnection con = new SqlConnection())
                {
                con.ConnectionString = dbContext.GetConnection().ConnectionString;
                SqlCommand cmd = new SqlCommand();
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "BOM";
                cmd.CommandType = CommandType.StoredProcedure;
                // AddWithValue infers the SQL type from the CLR value, so 26 becomes an int
                // parameter and the BOQId string becomes an nvarchar.
                cmd.Parameters.AddWithValue("@Parameter", 26);
                cmd.Parameters.AddWithValue("@BOQId", BOQId);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                con.Close();
                return true;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }


        }

        public async Task<int> DeleteBOM(string BOQId, int IsDeleted, int DeletedBy, bool IsAssembly = false)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                parameters.Add(new Parameter("@BOQId", BOQId));
                parameters.Add(new Parameter("@IsAssembly", IsAssembly));
                parameters.Add(new Parameter("@DeletedBy", DeletedBy));
                parameters.Add(new Parameter("@IsDeleted", IsDeleted));
                var returnParameter = new Parameter();
                // The return slot is named @RETURN_VALUE here, whereas the other methods use
                // @ReturnValue or @TotalRecords.
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("BOM", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
