/*
 * Builds parameter lists for several dozen stored procedures and runs each through the dbContext
 * inherited from BaseRepository. Every method creates its own List<Parameter> and adds three kinds
 * of values: fixed selector values, arguments that are always sent, and filters that are added
 * only when set. It then passes that list to a single dbContext call. Results come back as a
 * DataTable, a DataSet, an int or string read from a ReturnValue slot, or typed objects in the
 * async methods. Many procedures are shared by several methods that differ mainly in the
 * @Parameter value they send, such as a paged list, its matching count and an export. No state is
 * kept between calls apart from dbContext.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using CommonUtilities;
using Dapper;
using System.Threading.Tasks;
using System.IO;

namespace DAL
{
    /// <summary>
    /// The class declares no fields of its own. Every method reads only its arguments and the
    /// dbContext member inherited from BaseRepository. One instance therefore holds nothing between
    /// calls that a later call could depend on.
    /// </summary>
    internal class SalesRepository : BaseRepository
    {
        /// <summary>
        /// The context is handed straight to BaseRepository. Every method below reaches the
        /// database only through the dbContext member it inherits from there.
        /// </summary>
        public SalesRepository(DbContext dbContext)
            : base(dbContext)
        {

        }

        public DataTable GetBusinessAnalysisDetails(int topResult, DateTime startTime, DateTime endDate, DateTime compareStartDate, DateTime compareEndDate, bool active, Guid castingId, Guid customerId, string castingName ,int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@CustomPageSize", topResult));
            paras.Add(new Parameter("@DispatchDateFrom", startTime));
            paras.Add(new Parameter("@DispatchDateTo", endDate));
            paras.Add(new Parameter("@Compare1StartDate", compareStartDate));
            paras.Add(new Parameter("@Compare1EndDate", compareEndDate));
            paras.Add(new Parameter("@Active", active));
            // The Guid filters go through the IsNullOrEmpty extension. When it reports true, the
            // parameter is not added at all rather than being sent with an empty value, so the
            // procedure receives no value for that filter.
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            // For names, string.IsNullOrEmpty drops both null and "". A value made only of spaces,
            // such as " ", is still sent as a filter.
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportBusinessAnalysis", paras);
        }

        public DataTable GetBusinessAnalysisItems(DateTime startTime, DateTime endDate, DateTime compareStartDate, DateTime compareEndDate, Guid castingId,Guid customerId, string castingName,int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@StartDate", startTime));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@Compare1StartDate", compareStartDate));
            paras.Add(new Parameter("@Compare1EndDate", compareEndDate));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BusinessAnalysisItems", paras);

        }

        public DataTable GetItemWiseSalesDetails(Guid castingId, Guid customerId, string castingName,int metalId, string metalGroup, DateTime startDate, DateTime endDate, bool isPartWise, int entityId, string plantId, int seriesId, int userId, int printCustomerCode, bool isRequestFromApp = false, int pageSize = 0, int pageNumber = 0, int condOfSupply = 0)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DispatchDateFrom", startDate));
            paras.Add(new Parameter("@DispatchDateTo", endDate));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            if (!string.IsNullOrEmpty(metalGroup))
                paras.Add(new Parameter("@MetalType", metalGroup));
            if (metalId != 0)
                paras.Add(new Parameter("@MetalID", metalId));
            if (seriesId != 0)
                paras.Add(new Parameter("@SeriesId", seriesId));
            // Paging parameters are only considered for app requests. Example: with
            // isRequestFromApp true, pageSize 20 and pageNumber 0, the call sends
            // @IsRequestFromApp and @PageSize but no @PageNumber. With isRequestFromApp false, the
            // same pageSize of 20 is ignored and nothing paging-related is sent.
            if (isRequestFromApp)
            {
                paras.Add(new Parameter("@IsRequestFromApp", isRequestFromApp));
                if (pageSize > 0)
                    paras.Add(new Parameter("@PageSize", pageSize));
                if (pageNumber > 0)
                    paras.Add(new Parameter("@PageNumber", pageNumber));
            }
            // These four values are added after the app block on every call, whatever
            // isRequestFromApp is. Zero for userId or printCustomerCode is therefore passed as 0.
            paras.Add(new Parameter("@IsPartWise", isPartWise));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@UserId", userId));
            paras.Add(new Parameter("@PrintCustomerCode", printCustomerCode));
            DataTable dtresult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportItemWiseSalesDetails", paras);
            return dtresult;
        }

        /// <summary>
        /// Unlike most filters in this class, castingId is added unconditionally, so an empty Guid
        /// is passed to SP_ItemWiseSalesInvoice as a real value. entityId is a long here, while
        /// most other methods take an int. Paging follows the same app-only rule as
        /// GetItemWiseSalesDetails: pageSize and pageNumber count only when isRequestFromApp is
        /// true and they are above zero.
        /// </summary>
        public DataTable GetItemwiseSalesInvoice(Guid castingId, DateTime startDate, DateTime endDate,long entityId, bool isRequestFromApp = false, int pageSize = 0, int pageNumber = 0)
        {
            var paras = new List<Parameter>();
           
            paras.Add(new Parameter("@CastingID", castingId));
            paras.Add(new Parameter("@DispatchDateFrom", startDate));
            paras.Add(new Parameter("@DispatchDateTo", endDate));
            paras.Add(new Parameter("@entityId", entityId));
         
            if (isRequestFromApp)
            {
                paras.Add(new Parameter("@IsRequestFromApp", isRequestFromApp));
                if (pageSize > 0)
                    paras.Add(new Parameter("@PageSize", pageSize));
                if (pageNumber > 0)
                    paras.Add(new Parameter("@PageNumber", pageNumber));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ItemWiseSalesInvoice", paras);
        }

        public DataTable GetDispatchSlipNumber(int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 75));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }
        /// <summary>
        /// Single-argument lookup. The method and the stored procedure share the name
        /// Fetch_deliveryChallan, and the id is sent even when it is empty, because no
        /// IsNullOrEmpty check guards it.
        /// </summary>
        public DataTable Fetch_deliveryChallan(Guid orderServiceItemID)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@OrderServiceItemID", orderServiceItemID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_deliveryChallan", paras);
        }
        public DataTable GetDispatchDetailReport(DateTime startDate, DateTime endDate, bool active, Guid castingId, Guid customerId, int dispatchId, string castingName, int entityId, string plantId, int condOfSupply,int SeriesId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DispatchDateFrom", startDate));
            paras.Add(new Parameter("@DispatchDateTo", endDate));
            paras.Add(new Parameter("@Active", active));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@DispatchID", dispatchId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            paras.Add(new Parameter("@SeriesId", SeriesId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DispatchDetailsReport", paras);
        }

        public DataTable GetItemWiseOrdervsDispatchDetail(Guid castingId, Guid customerId, bool flagForCustomerGroup, bool active, bool excluedZero, DateTime dateFrom, DateTime dateTo, int entityId, string plantId, bool OrderApprovalRequire)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            if(!castingId.IsNullOrEmpty())
             paras.Add(new Parameter("@castingId", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            paras.Add(new Parameter("@Flag", flagForCustomerGroup));
            paras.Add(new Parameter("@Active", active));
            paras.Add(new Parameter("@ExcludeZero", excluedZero));
            paras.Add(new Parameter("@DateFrom", dateFrom));
            paras.Add(new Parameter("@DateTo", dateTo));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ItemWiseOrderVsDispatchReport", paras);
        }

        /// <summary>
        /// Comparison analysis over one date range. Six values are always sent: start, end, the
        /// production-date flag, active, entity and plant. Up to four filters (casting, customer,
        /// customer group, casting name) are added only when set, so a call with all four empty
        /// sends just those six.
        /// </summary>
        public DataTable GetComparisionAnalysis(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerGroupId, bool active, bool isProductionDate, string castingName, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@IsProductionDate", isProductionDate));
            paras.Add(new Parameter("@Active", active));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (!customerGroupId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerGroupID", customerGroupId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ComparisionAnalysis", paras);
        }

        public DataTable GetSalesAmountTrendMoMChartDownload(int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 2));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesAmountTrendMoMChart", paras);
            return dtResult;
        }
        public DataTable GetSalesAmountTrendMoMChart(int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesAmountTrendMoMChart", paras);
            return dtResult;
        }
        public DataTable GetSalesAmountTrendMoMChartDrillThrough(string month,int yearId, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@SalesMonth", month));
            paras.Add(new Parameter("@StartYear", yearId));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesAmountTrendChartDrillThrough", paras);
            return dtResult;
        }

        public DataTable GetCastingWiseComparisonAnalysis(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, int metalId, bool isProductionDate, string metalGroup, string castingName, string customerName, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@IsProductionDate", isProductionDate));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (metalId != 0)
                paras.Add(new Parameter("@MetalID", metalId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            if(!string.IsNullOrEmpty(customerName))
                paras.Add(new Parameter("@CustomerName", customerName));
            if(!string.IsNullOrEmpty(metalGroup))
                paras.Add(new Parameter("@MetalType", metalGroup));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingWiseComparisonAnalysis", paras);
        }

        /// <summary>
        /// Trend chart with no date range. Eight optional filters are added only when set: casting,
        /// customer, metal id, casting name, customer name, metal group, metal name and customer
        /// group. entityId, plantId and SeriesId are always sent, so a SeriesId of 0 is passed as
        /// 0.
        /// </summary>
        public DataTable GetCastingSalesTrendChart(Guid castingId, Guid customerId, int metalId, string metalGroup, string castingName, string customerName,string metalName,string customerGroup,int entityId, string plantId,int SeriesId)
        {
            var paras = new List<Parameter>();
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (metalId != 0)
                paras.Add(new Parameter("@MetalID", metalId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            if (!string.IsNullOrEmpty(customerName))
                paras.Add(new Parameter("@CustomerName", customerName));
            if (!string.IsNullOrEmpty(metalGroup))
                paras.Add(new Parameter("@MetalType", metalGroup));
            if (!string.IsNullOrEmpty(metalName))
                paras.Add(new Parameter("@MetalName", metalName));
            if (!string.IsNullOrEmpty(customerGroup))
                paras.Add(new Parameter("@CustomerGroup", customerGroup));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@SeriesId", SeriesId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingSalesTrendChart", paras);
        }

        public DataTable GetCastingDispatchDetail(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, int batchId, string castingName, int entityId, string plantId, string HeatCode)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DispatchdateFrom", startDate));
            paras.Add(new Parameter("@DispatchdateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (batchId != 0)
                paras.Add(new Parameter("@BatchID", batchId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            if (!HeatCode.IsNullOrEmpty())
                paras.Add(new Parameter("@HeatCode", HeatCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingDispatchDetailReport", paras);
        }

        public DataTable GetCastingProfitability(DateTime startDate, DateTime endDate, Guid castingId, int metalId, string rateType, bool isInwardBatchWise, bool isFoundryReturnCost, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 6));
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@MetalId", metalId));
            paras.Add(new Parameter("@RateType", rateType));
            paras.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));
            paras.Add(new Parameter("@FoundryReturnCost", isFoundryReturnCost));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId)); 
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId)); 
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingWiseCost", paras);
        }

        public DataTable GetMetalGroupWiseSalesChart(DateTime startDate, DateTime endDate, Guid customerId, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MetalGroupWiseSalesChart", paras); 
        }

        /// <summary>
        /// No date range or filter is sent, so the rows returned depend only on the entity and
        /// plant string passed in.
        /// </summary>
        public DataTable GetTop10SalesItems(int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Top10SalesItems", paras);
        }

        public DataSet GetDailySalesChart(int entityId, string plantId, int parameter)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@Parameter", parameter));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DailySalesChart", paras);
        }

        public DataSet GetMonthwiseOrderVsSalesComparision(Guid customerId,Guid castingId ,int entityId, string plantId,string fYear, bool inkg, bool OrderApprovalRequire)
        {
            var paras = new List<Parameter>();
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingId", castingId));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@FYear", fYear));
            paras.Add(new Parameter("@Inkg", inkg));
            paras.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "MonthwiseOrderVsSalesComparision", paras);
        }

        public DataTable GetDispatchRecords(int initialLoad, int pageNumber, int pageSize, Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, bool isCustomerCode, int entityId, string plantIdString, string PageName, bool IsCancel, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma,int fromPlant, int toPlant, int heatid, string HeatCode)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            if(!purchaseItemId.IsNullOrEmpty())
              paras.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            // itemName, challanNo and castingName use the IsNullOrWhiteSpace extension, so "   "
            // counts as unset for them. HeatCode, further down, skips only null and "", so "   "
            // would be sent.
            if (!itemName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ItemName", itemName));
            paras.Add(new Parameter("@DateFrom", dateFrom));
            paras.Add(new Parameter("@DateTo", dateTo));
            paras.Add(new Parameter("@initialLoad", initialLoad));
            paras.Add(new Parameter("@pageNumber", pageNumber));
            paras.Add(new Parameter("@pageSize", pageSize));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@castingId", castingId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@Dispatch_id", dispatchId));
            if (!challanNo.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ChallanNo", challanNo));
            if (!castingName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@CastingName", castingName));
            if (seriesId != 0)
                paras.Add(new Parameter("@SeriesId", seriesId));
          
                // @ps_PageName is added unconditionally. It is not inside the seriesId check above
                // it, whatever the indentation suggests.
                paras.Add(new Parameter("@ps_PageName", PageName));
            paras.Add(new Parameter("@isExport", isExport));
            paras.Add(new Parameter("@IfActive", isCustomerCode));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantIdString));
            paras.Add(new Parameter("@IsCancel", IsCancel));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            paras.Add(new Parameter("@Isporfoma", isProforma));
            paras.Add(new Parameter("@fromPlant", fromPlant));
            paras.Add(new Parameter("@toPlant", toPlant));
            // A heatid of 0 omits @heatid. HeatCode is sent only when it is neither null nor "",
            // so an empty text box adds nothing.
            if (heatid != 0)
                paras.Add(new Parameter("@heatid", heatid));
            if(HeatCode !=null && HeatCode !="")
                paras.Add(new Parameter("@HeatCode", HeatCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch_Register", paras);
        }

        public int GetDispatchTotalRecordsCount(Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, int entityId, string plantIdString, string PageName, bool IsCancel, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma, int fromPlant, int toPlant, int heatid, string HeatCode)
        {

            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 2));
            if (!purchaseItemId.IsNullOrEmpty())
                paras.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!itemName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ItemName", itemName));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            paras.Add(new Parameter("@DateFrom", dateFrom));
            paras.Add(new Parameter("@DateTo", dateTo));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@castingId", castingId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@Dispatch_id", dispatchId));
            if (!challanNo.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ChallanNo", challanNo));
            if (!castingName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@CastingName", castingName));
            if (seriesId != 0)
                paras.Add(new Parameter("@SeriesId", seriesId));

            paras.Add(new Parameter("@ps_PageName", PageName));
            paras.Add(new Parameter("@isExport", isExport));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantIdString));
            paras.Add(new Parameter("@IsCancel", IsCancel));
            paras.Add(new Parameter("@Isporfoma", isProforma));
            paras.Add(new Parameter("@fromPlant", fromPlant));
            paras.Add(new Parameter("@toPlant", toPlant));
            if (heatid != 0)
                paras.Add(new Parameter("@heatid", heatid));
            if (HeatCode != null && HeatCode != "")
                paras.Add(new Parameter("@HeatCode", HeatCode));

            // The parameter is marked ParameterDirection.ReturnValue, the ADO.NET direction for a
            // procedure's integer RETURN value. GetResultFromReturnParameter receives the list
            // with this slot in it, and the int it gives back is the method's result.
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Dispatch_Register", paras, CommandType.StoredProcedure);
        }
        public DataSet GetDispatchRecordsForDownload(Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, bool isCustomerCode, int entityId, string plantIdString, string PageName, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma)
        {
            var paras = new List<Parameter>();
            if(!purchaseItemId.IsNullOrEmpty())
                paras.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!itemName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ItemName", itemName));
            paras.Add(new Parameter("@DispatchDateFrom", dateFrom));
            paras.Add(new Parameter("@DispatchDateTo", dateTo));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@castingId", castingId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@Dispatchid", dispatchId));
            if (!challanNo.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ChallanNo", challanNo));
            if (!castingName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@CastingName", castingName));
            if (seriesId != 0)
                paras.Add(new Parameter("@SeriesId", seriesId));

            paras.Add(new Parameter("@ps_PageName", PageName));
            paras.Add(new Parameter("@isExport", isExport));
            paras.Add(new Parameter("@IfActive", isCustomerCode));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantIdString));
            paras.Add(new Parameter("@Isporfoma", isProforma));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DispatchData", paras);
        }

        public DataSet GetDeliveryChallanWithDetails(Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, bool isCustomerCode, int entityId, string plantIdString, string PageName, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DispatchDateFrom", dateFrom));
            paras.Add(new Parameter("@DispatchDateTo", dateTo));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@castingId", castingId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@Dispatchid", dispatchId));
            if (!challanNo.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@ChallanNo", challanNo));
            if (!castingName.IsNullOrWhiteSpace())
                paras.Add(new Parameter("@CastingName", castingName));
            if (seriesId != 0)
                paras.Add(new Parameter("@SeriesId", seriesId));
                // As in the register, @ps_PageName is sent unconditionally and is not governed by
                // the seriesId check above.
                paras.Add(new Parameter("@ps_PageName", PageName));
            paras.Add(new Parameter("@isExport", isExport));
            paras.Add(new Parameter("@IfActive", isCustomerCode));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantIdString));
            paras.Add(new Parameter("@Isporfoma", isProforma));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DispatchDataWithDetail", paras);
        }

        public DataTable GetChalanNo(int entityId, DateTime DateFrom, DateTime DateTo)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 46));
            paras.Add(new Parameter("@EntityId", entityId));

            if (DateFrom != DateTime.MinValue)
                paras.Add(new Parameter("@DateFrom", DateFrom));
            if (DateTo != DateTime.MinValue)
                paras.Add(new Parameter("@DateTo", DateTo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }
        public DataTable GetInvoiceNo(InvoiceNoRequestContext invoiceNoRequestContext)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 5));
            paras.Add(new Parameter("@EntityId", invoiceNoRequestContext.EntityId));
            paras.Add(new Parameter("@PlantIdString", invoiceNoRequestContext.PlantIdString));
            paras.Add(new Parameter("@isExport", invoiceNoRequestContext.IsExport));
            paras.Add(new Parameter("@ps_PageName", invoiceNoRequestContext.PageName));
            if (!invoiceNoRequestContext.CustomerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", invoiceNoRequestContext.CustomerId));
            if (!invoiceNoRequestContext.CastingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingId", invoiceNoRequestContext.CastingId));
            if (invoiceNoRequestContext.MetalId != 0)
                paras.Add(new Parameter("@MetalID", invoiceNoRequestContext.MetalId));
            
            if (invoiceNoRequestContext.DateFrom != DateTime.MinValue)
                paras.Add(new Parameter("@DateFrom", invoiceNoRequestContext.DateFrom));
            if (invoiceNoRequestContext.DateTo != DateTime.MinValue)
                paras.Add(new Parameter("@DateTo", invoiceNoRequestContext.DateTo));
            paras.Add(new Parameter("@ISProforma", invoiceNoRequestContext.ISProforma));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }

        public int GetInvoiceApprovalRight(int entityId, int accessType, int userId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 74));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@AccessType", accessType));
            paras.Add(new Parameter("@UserId", userId));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Dispatch", paras, CommandType.StoredProcedure);
        }

        public DataTable GetInvoiceNumberForPurchaseRegister(DateTime startDate, DateTime endDate, int EntityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 12));
            paras.Add(new Parameter("@DateFrom", startDate));
            paras.Add(new Parameter("@DateTo", endDate));
            paras.Add(new Parameter("@EntityId", EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", paras);
        }

        public DataTable GetAllInvoiceNo(int entityId,string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PaymentReceipt", paras);
        }
        public DataTable GetInvoicePaymentDetails(int entityId, string plantId, DateTime StartDate, DateTime EndDate)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 4));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@StartDate", StartDate));
            paras.Add(new Parameter("@EndDate", EndDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PaymentReceipt", paras);
        }

        public DataTable GetPaymentDetails(int pageNumber, int pageSize, int initialLoad,bool active,int dispatchId, Guid customerId,DateTime startDate, DateTime endDate,int entityId,string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@PageNumber", pageNumber));
            paras.Add(new Parameter("@PageSize", pageSize));
            paras.Add(new Parameter("@InitialLoad", initialLoad));
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@IfActive", active));
            if (dispatchId != 0)
                paras.Add(new Parameter("@DispatchID", dispatchId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Payment_Receipt_Register", paras);
        }

        public int GetPaymentDetailsTotalRecords(bool active, int dispatchId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 2));
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@IfActive", active));
            if (dispatchId != 0)
                paras.Add(new Parameter("@DispatchID", dispatchId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Payment_Receipt_Register", paras, CommandType.StoredProcedure);
        }

        public DataTable GetPaymentDetailsDownload(bool active, int dispatchId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@IfActive", active));
            if (dispatchId != 0)
                paras.Add(new Parameter("@DispatchID", dispatchId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
          
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PaymentReceiptForRegDownload", paras);
        }

        public int DeletePaymentReceipt(Guid receiptId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 7));
            paras.Add(new Parameter("@ReceiptId", receiptId));

            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("PaymentReceipt", paras, CommandType.StoredProcedure);
        }

        public DataTable GetInvoiceDetails(Guid receiptId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 11));
            if (!receiptId.IsNullOrEmpty())
                paras.Add(new Parameter("@ReceiptId", receiptId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PaymentReceipt", paras);
        }

        public DataTable GetDispatchAdviceDetails(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerOrderId, string castingName, bool active, int entityId, string plantId,int Status)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@PageNumber", pageNumber));
            paras.Add(new Parameter("@PageSize", pageSize));
            paras.Add(new Parameter("@InitialLoad", initialLoad));
            paras.Add(new Parameter("@DateFrom", startDate));
            paras.Add(new Parameter("@DateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!customerOrderId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerOrderId", customerOrderId));
            if (!string.IsNullOrWhiteSpace(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@IfActive", active));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@Status", Status));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch_Advice_Register", paras);

        }

        public int GetDispatchAdviceDetailsTotalRecords(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerOrderId, string castingName, bool active, int entityId, string plantId,int Status)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 2));
            paras.Add(new Parameter("@DateFrom", startDate));
            paras.Add(new Parameter("@DateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!customerOrderId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerOrderId", customerOrderId));
            if (!string.IsNullOrWhiteSpace(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@IfActive", active));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@Status", Status));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Dispatch_Advice_Register", paras, CommandType.StoredProcedure);
        }

        public DataTable GetDispatchAdviceDetailsDownload(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerOrderId, string castingName, bool active, int entityId, string plantId,int Status)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 3));
            paras.Add(new Parameter("@DateFrom", startDate));
            paras.Add(new Parameter("@DateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", customerId));
            if (!customerOrderId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerOrderId", customerOrderId));
            if (!string.IsNullOrWhiteSpace(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@IfActive", active));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@Status", Status));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch_Advice_Register", paras);
        }

        public DataTable GetDispatchAdviceTransDetails(Guid dispatchAdviceId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 5));
            paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch_Advice_Details", paras);
        }
        public DataTable GetDispatchAdvicePackingDetails(Guid dispatchAdviceId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 6));
            paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch_Advice_Details", paras);

        }

        public int DeleteFromDispatchAdviceRegister(Guid dispatchAdviceId,int deletedBy,DateTime deletedOn, int entityId)
        {
            var paras = new List<Parameter>();
            if (!dispatchAdviceId.IsNullOrEmpty())
                paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));
            paras.Add(new Parameter("@Deleted_By", deletedBy));
            paras.Add(new Parameter("@Deleted_On", deletedOn));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("DispatchAdvice_Register_Delete", paras, CommandType.StoredProcedure);

        }
        public DataSet GetDispatchAdviceForSlip(Guid dispatchAdviceId, bool active)
        {
            var paras = new List<Parameter>();
            if (!dispatchAdviceId.IsNullOrEmpty())
                paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));
            
            paras.Add(new Parameter("@IfActive", active));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DispatchAdviceDispatchSlip", paras);
        }
        public int UpdateApproveForDispatchAdviceRegister(Guid dispatchAdviceId,bool isApprove,bool isDisApprove,int createdBy)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 4));
            if (!dispatchAdviceId.IsNullOrEmpty())
                paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));

            paras.Add(new Parameter("@IsApprove", isApprove));
            paras.Add(new Parameter("@IsDisapprove", isDisApprove));
            paras.Add(new Parameter("@Created_By", createdBy));

            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Insert_DispatchAdvice_Detail", paras, CommandType.StoredProcedure);

        }
        public DataTable GetShowReasonForDispatchAdviceRegister(Guid dispatchAdviceId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 6));
            if (!dispatchAdviceId.IsNullOrEmpty())
                paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));
         
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Insert_DispatchAdvice_Detail", paras);

        }
        public int UpdateApproveForInvoiceRegister(int dispatchId, bool isApprove, bool isApproveFinal, bool isDisApprove, int createdBy,int EntityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 72));
            paras.Add(new Parameter("@DispatchID", dispatchId));

            paras.Add(new Parameter("@IsApprove", isApprove));
            paras.Add(new Parameter("@IsDisapprove", isDisApprove));
            paras.Add(new Parameter("@IsApproveFinal", isApproveFinal));
            paras.Add(new Parameter("@AuthenticatedBy", createdBy));
            paras.Add(new Parameter("@EntityID", EntityId));


            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Dispatch", paras, CommandType.StoredProcedure);
        }
        public DataTable GetShowReasonForInvoiceRegister(int dispatchId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 73));
            paras.Add(new Parameter("@DispatchID", dispatchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }
        public DataTable GetDispatchItemDetails(int dispatchId,int entityId,Guid? procesId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 12));
            paras.Add(new Parameter("@DispatchmasterID", dispatchId));
            paras.Add(new Parameter("@EntityID", entityId));
            if (!procesId.IsNullOrEmpty() && procesId != Guid.Empty)
                paras.Add(new Parameter("@InterprocesId", procesId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }

        public int CheckPaymentReceiptForInvoiceRegister(int dispatchId,int entityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 78));
            paras.Add(new Parameter("@DispatchID", dispatchId));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Dispatch", paras, CommandType.StoredProcedure);

        }

        public int CheckCustomerReturnForInvoiceRegister(int dispatchId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 36));
            paras.Add(new Parameter("@DispatchID", dispatchId));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("CustomerReturn", paras, CommandType.StoredProcedure);
            
        }
        public int DeleteDispatchForInvoiceRegister(int dispatchId,bool isHeatWise,int isBatchWise,bool isCastCodeEnable,int userId,bool isCancel, string ps_PageName)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Dispatch_ID", dispatchId));
            paras.Add(new Parameter("@isHeatwise", isHeatWise));
            paras.Add(new Parameter("@IsBatchWise", isBatchWise));
            paras.Add(new Parameter("@IsCastcodeenable", isCastCodeEnable));
            paras.Add(new Parameter("@DeletedBy", userId));
            paras.Add(new Parameter("@IsCancel", isCancel));
            paras.Add(new Parameter("@ps_PageName", ps_PageName));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Dispatch_Delete", paras, CommandType.StoredProcedure);
        }
        /// <summary>
        /// All eight arguments are sent unconditionally, including customerId when it is empty. The
        /// result is read as a table through GetTabularResult.
        /// </summary>
        public DataTable SalesReport (Guid customerId,DateTime fromDate,DateTime toDate, int entityId, bool active,int seriesId, int condOfSupply,int TypeOfVoucher)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@CustomerId", customerId));
            paras.Add(new Parameter("@DispatchDateFrom", fromDate));
            paras.Add(new Parameter("@DispatchDateTo", toDate));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@Active", active));
            paras.Add(new Parameter("@SeriesId", seriesId));
            paras.Add(new Parameter("@CondOfSupply", condOfSupply));
            paras.Add(new Parameter("@TypeOfVoucher", TypeOfVoucher));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesReport", paras);
        }
        public DataTable FetchInvoiceTitle(int typeofInvoice)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 81));
            paras.Add(new Parameter("@TypeofInvoice", typeofInvoice));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }
        public DataTable TotalSpprDashboard(string pageName, long entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 1));
            paras.Add(new Parameter("@P_PageName", pageName));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagCharts", paras);
        }

        public async Task<T> TotalSpprDashboardAsync<T>(string pageName, long entityId) where T : class
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 1));
            paremeters.Add(new Parameter("@P_PageName", pageName));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetAsync<T>("App_ManagCharts", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable TotalSpprDashboardDetails(string pageName, string pageCycle, long entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 2));
            paras.Add(new Parameter("@P_PageName", pageName));
            paras.Add(new Parameter("@P_PageCycle", pageCycle));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagCharts", paras);
        }

        public async Task<IEnumerable<T>> TotalSpprDashboardDetailsAsync<T>(string pageName, string pageCycle, long entityId, int userId, int printCustomerCode) where T : class
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 2));
            paremeters.Add(new Parameter("@P_PageName", pageName));
            paremeters.Add(new Parameter("@P_PageCycle", pageCycle));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@UserId", userId));
            paremeters.Add(new Parameter("@PrintCustomerCode", printCustomerCode));
            return await dbContext.GetAllAsync<T>("App_ManagCharts", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        public DataTable TotalSpprDashboardItemDetails(string pageName, string pageCycle, string customerId, long entityId, int showCastingName, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 3));
            paras.Add(new Parameter("@P_PageName", pageName));
            paras.Add(new Parameter("@P_PageCycle", pageCycle));
            paras.Add(new Parameter("@ShowCastingName", showCastingName));
            if (!string.IsNullOrEmpty(customerId))
                paras.Add(new Parameter("@P_CustomerId", customerId));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagCharts", paras);
        }

        public async Task<IEnumerable<T>> TotalSpprDashboardItemDetailsAsync<T>(string pageName, string pageCycle, string customerId, long entityId, int showCastingName) where T : class
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@P_Parameter", 3));
            paremeters.Add(new Parameter("@P_PageName", pageName));
            paremeters.Add(new Parameter("@P_PageCycle", pageCycle));
            paremeters.Add(new Parameter("@ShowCastingName", showCastingName));
            if (!string.IsNullOrEmpty(customerId))
                paremeters.Add(new Parameter("@P_CustomerId", customerId));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetAllAsync<T>("App_ManagCharts", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        /// <summary>
        /// Dates arrive as strings and are parsed by Convert.ToDateTime with the current culture,
        /// so the same text can give different dates under different cultures. A null string
        /// becomes DateTime.MinValue, and unparsable text throws FormatException before any
        /// database call. Furnace and shift are optional.
        /// </summary>
        public DataTable DailyProductionChart(string startDate, string endtDate, string furnace, string shift, long entityId, string plantId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@StartDate", Convert.ToDateTime(startDate)));
            paras.Add(new Parameter("@EndDate", Convert.ToDateTime(endtDate)));
            if (!string.IsNullOrEmpty(furnace))
                paras.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrEmpty(shift))
                paras.Add(new Parameter("@Shift", shift));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_DailyProductionChart", paras);
            return dtResult;
        }
        public DataTable DailyProductionChartMultiQuery(string startDate, string endtDate, string furnace, string shift,long entityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@StartDate", Convert.ToDateTime(startDate)));
            paras.Add(new Parameter("@EndDate", Convert.ToDateTime(endtDate)));
            if (!string.IsNullOrEmpty(furnace))
                paras.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrEmpty(shift))
                paras.Add(new Parameter("@Shift", shift));
            paras.Add(new Parameter("@EntityId", entityId));
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_DailyProductionChart", paras);
            return dtResult;
        }
        public DataTable GetSalesInvoiceRegisterList(Guid purchaseItemId, Guid customerId, long dispatchId, string itemName, string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize, long userId, long entityId, string plantId,int app, int printCustomerCode, int pageCon_ApproveLevel)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 1));
            if (purchaseItemId != Guid.Empty)
                paras.Add(new Parameter("@P_CastingID", purchaseItemId));
            if (customerId != Guid.Empty)
                paras.Add(new Parameter("@P_CustomerId", customerId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@P_Dispatchid", dispatchId));
            if (itemName != null && itemName != "")
                paras.Add(new Parameter("@P_CastingName", itemName));
            // Both dates are parsed with Convert.ToDateTime under the current culture. Unparsable
            // text throws FormatException before the query runs.
            paras.Add(new Parameter("@P_DateFrom", Convert.ToDateTime(dateFrom)));
            paras.Add(new Parameter("@P_DateTo", Convert.ToDateTime(dateTo)));
            if (seriesId != 0)
                paras.Add(new Parameter("@P_SeriesId", seriesId));
            paras.Add(new Parameter("@P_PageNumber", pageNumber));
            paras.Add(new Parameter("@P_PageSize", pageSize));
            paras.Add(new Parameter("@P_UserId", userId));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            paras.Add(new Parameter("@APP",app)); 
            paras.Add(new Parameter("@PrintCustomerCode", printCustomerCode));
            paras.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageSalesInvoice", paras);

        }

        public async Task<IEnumerable<T>> GetSalesInvoiceRegisterListAsync<T>(Guid purchaseItemId, Guid customerId, long dispatchId, string itemName, string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize, long userId, long entityId, string plantId, int app, int printCustomerCode, int pageCon_ApproveLevel,Guid castingId, string challanNo, string castingName,bool isExport,bool isCancel, int condOfSupply, int isProforma) where T : class
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@P_CastingID", castingId));
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@P_CustomerId", customerId));
            if (dispatchId != 0)
                parameters.Add(new Parameter("@P_Dispatchid", dispatchId));
            if (castingName != null && castingName != "")
                parameters.Add(new Parameter("@P_CastingName", castingName));
            parameters.Add(new Parameter("@P_DateFrom", Convert.ToDateTime(dateFrom)));
            parameters.Add(new Parameter("@P_DateTo", Convert.ToDateTime(dateTo)));
            if (seriesId != 0)
                parameters.Add(new Parameter("@P_SeriesId", seriesId));
            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@APP", app));
            parameters.Add(new Parameter("@PrintCustomerCode", printCustomerCode));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            if (!challanNo.IsNullOrWhiteSpace())
                parameters.Add(new Parameter("@ChallanNo", challanNo));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@IsCancel", isCancel));
            parameters.Add(new Parameter("@CondOfSupply", condOfSupply));
            parameters.Add(new Parameter("@Isporfoma", isProforma));
            return await dbContext.GetAllAsync<T>("App_ManageSalesInvoice", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable GetSalesInvoiceItemList(long dispatchId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 2));
            paras.Add(new Parameter("@P_Dispatchid", dispatchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageSalesInvoice", paras);
        }

        /// <summary>
        /// Async typed form of the item list, with the same two values, mapped by
        /// GetAllAsync&lt;T&gt;.
        /// </summary>
        public async Task<IEnumerable<T>> GetSalesInvoiceItemListAsync<T>(long dispatchId) where T : class
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 2));
            parameters.Add(new Parameter("@P_Dispatchid", dispatchId));
            return await dbContext.GetAllAsync<T>("App_ManageSalesInvoice", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public int ApproveSalesInvoice(long dispatchId, long userId, string userType,int pageCon_ApproveLevel)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 3));
            paras.Add(new Parameter("@P_Dispatchid", dispatchId));
            paras.Add(new Parameter("@P_UserId", userId));
            paras.Add(new Parameter("@P_UserType", userType));
            paras.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageSalesInvoice", paras, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The async form adds no ReturnValue slot. Its int comes from ExecuteScalarAsync rather
        /// than GetResultFromReturnParameter, so it reads a different part of the procedure's
        /// output than ApproveSalesInvoice.
        /// </summary>
        public async Task<int> ApproveSalesInvoiceAsync(long dispatchId, long userId, string userType,int pageCon_ApproveLevel)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 3));
            parameters.Add(new Parameter("@P_Dispatchid", dispatchId));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_UserType", userType));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            return await dbContext.ExecuteScalarAsync<int>(CommandType.StoredProcedure, "App_ManageSalesInvoice", parameters).ConfigureAwait(false);
        }

        public int DisapproveSalesInvoice(long dispatchId, long userId,string reason, int pageCon_ApproveLevel)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@P_Parameter", 4));
            paras.Add(new Parameter("@P_Dispatchid", dispatchId));
            paras.Add(new Parameter("@P_UserId", userId));
            paras.Add(new Parameter("@P_Reason", reason));
            paras.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageSalesInvoice", paras, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Follows the same ExecuteScalarAsync pattern as ApproveSalesInvoiceAsync, with no
        /// ReturnValue slot.
        /// </summary>
        public async Task<int> DisapproveSalesInvoiceAsync(long dispatchId, long userId, string reason, int pageCon_ApproveLevel)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 4));
            parameters.Add(new Parameter("@P_Dispatchid", dispatchId));
            parameters.Add(new Parameter("@P_UserId", userId));
            parameters.Add(new Parameter("@P_Reason", reason));
            parameters.Add(new Parameter("@pageCon_ApproveLevel", pageCon_ApproveLevel));
            return await dbContext.ExecuteScalarAsync<int>(CommandType.StoredProcedure, "App_ManageSalesInvoice", parameters).ConfigureAwait(false);
        }

        public string Update_InvoiceReport (long entityId,long dispatchId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 1));
            paras.Add(new Parameter("@Dispatch_ID", dispatchId));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameterString("InvoiceReport", paras, CommandType.StoredProcedure);
        }


        public string Fetch_InvoiceReport(long entityId, long dispatchId, bool isCastCodeEnable, bool isHeatwise, bool isInwardBatchWise)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Dispatch_ID", dispatchId));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@CastCodeEnabled", isCastCodeEnable));
            if (isCastCodeEnable)
            {
                // @HeatNoEnabled is forced to false here, whatever isHeatwise holds.
                paras.Add(new Parameter("@HeatNoEnabled", false));
            }
            else
            {
                paras.Add(new Parameter("@HeatNoEnabled", isHeatwise));
            }
            paras.Add(new Parameter("@BatchNoEnabled", isInwardBatchWise));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameterString("InvoiceReport", paras, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Builds the same list as Fetch_InvoiceReport minus the ReturnValue slot and reads the
        /// result sets into a DataSet. Any change to the cast-code and heat rule has to be made in
        /// both methods to keep them consistent.
        /// </summary>
        public DataSet Fetch_InvoiceReportDataset(long entityId, long dispatchId, bool isCastCodeEnable, bool isHeatwise, bool isInwardBatchWise)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Dispatch_ID", dispatchId));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@CastCodeEnabled", isCastCodeEnable));
            if (isCastCodeEnable)
            {
                paras.Add(new Parameter("@HeatNoEnabled", false));
            }
            else
            {
                paras.Add(new Parameter("@HeatNoEnabled", isHeatwise));
            }
            paras.Add(new Parameter("@BatchNoEnabled", isInwardBatchWise));            
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "InvoiceReport", paras);
        }

        public DataTable Fetch_GSTDetails (long dispatchId, int entityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 76));
            paras.Add(new Parameter("@Dispatch_id", dispatchId));
            if(entityId > 0)
            {
                paras.Add(new Parameter("@EntityID", entityId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }

        public DataTable Fetch_ChargeDetails (long dispatchId, int entityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 77));
            paras.Add(new Parameter("@Dispatch_id", dispatchId));
            if(entityId > 0)
            {
                paras.Add(new Parameter("@EntityID", entityId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }

        public DataTable Fetch_APCDetails (long dispatchId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 79));
            paras.Add(new Parameter("@Dispatch_id", dispatchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceReport", paras);
        }

        public DataTable Fetch_APCDetails(long dispatchId, int entityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 79));
            paras.Add(new Parameter("@Dispatch_id", dispatchId));
            if(entityId > 0)
            {
                paras.Add(new Parameter("@EntityID", entityId));
            }

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }

        public DataTable Fetch_CompanyDetail (long entityId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 32));
            paras.Add(new Parameter("@EntityID", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", paras);
        }
        public DataTable FetchExportSignConfigarationSettings(long entityId, int exportImageDisplayId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 9));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@ID", exportImageDisplayId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", paras);
        }

        public DataTable FetchAllConfigarationSettingsProdcutinMethod()
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 17));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", paras);
        }
        public DataSet GetInvoiceExcel(long entityId,Guid customerId,Guid castingId,int dispatchId ,string invoiceNo,string challanNo,string castingName,DateTime startDate,DateTime endDate,bool isExport,int seriesId,bool ifActive,string ps_PageName,string plant)
        {
            var paras = new List<Parameter>();
            if (customerId != Guid.Empty)
                paras.Add(new Parameter("@CustomerID", customerId));
            if (castingId != Guid.Empty)
                paras.Add(new Parameter("@CastingID", castingId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@DispatchSlipNo", dispatchId));
            if (invoiceNo !=null && invoiceNo != "")
                paras.Add(new Parameter("@InvoiceNo", invoiceNo));
            if (castingName != null && castingName != "")
                paras.Add(new Parameter("@CastingName", castingName));
            if (challanNo != null && challanNo != "")
                paras.Add(new Parameter("@ChallanNo", challanNo));

            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@EndDate", endDate));
            paras.Add(new Parameter("@IsExport", isExport));
            paras.Add(new Parameter("@SeriesId", seriesId));
            paras.Add(new Parameter("@IfActive", ifActive));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@ps_PageName", ps_PageName));
            paras.Add(new Parameter("@PlantIdString", plant));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "InvoiceExcel", paras);
        }

        /// <summary>
        /// Cast-code-wise inventory. The customer, casting and casting name are optional.
        /// showHeatwise and metalId are always sent, so a metalId of 0 is passed as 0.
        /// </summary>
        public DataSet GetInventoryReportCastCodeWise(long entityId, Guid customerId, Guid castingId, string castingName, bool showHeatwise, int metalId)
        {
            var paras = new List<Parameter>();
            if (customerId != Guid.Empty)
                paras.Add(new Parameter("@CustomerID", customerId));
            if (castingId != Guid.Empty)
                paras.Add(new Parameter("@CastingID", castingId));
            if (castingName != null && castingName != "")
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@showHeatwise", showHeatwise));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@MetalId", metalId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "InventoryReportCastCodeWise", paras);
        }

        /// <summary>
        /// Only the procedure's return value is read. inwardApprovalRequired is passed through
        /// unchanged as a flag.
        /// </summary>
        public int CheckFurtherProcessDone (int dispatchId,bool inwardApprovalRequired)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DispatchId", dispatchId));
            paras.Add(new Parameter("@InwardApprovalRequired", inwardApprovalRequired));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("CheckFurtherProcessDone", paras, CommandType.StoredProcedure);
        }

        public DataSet GetSalesDashboardCount(long entityId,string plant, int parameter, DateTime startDate, DateTime endDate, string castingCode, bool OrderApprovalRequire)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@PlantIdString", plant));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@Parameter", parameter));
            paras.Add(new Parameter("@StartDate", startDate));
            paras.Add(new Parameter("@endDate", endDate));
            if (castingCode !=null )
                paras.Add(new Parameter("@CastingCode", castingCode));
            paras.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SalesDashboard", paras);
        }

    public DataTable HSNSalesSummaryReport(DateTime fromDate, DateTime toDate, int entityId,string PlantString)
    {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@FromDate", fromDate));
            paras.Add(new Parameter("@ToDate", toDate));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantString", PlantString));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HSNSummaryReport", paras);
    }

    public DataTable DispatchDownloadReport(int disptachId, int entityId, int seriesId, Guid castingId, string castingName, DateTime dateFrom, DateTime dateTo,int TypeID,int fromPlant, int toPlant, int heatid, string HeatCode)
        {
            var paras = new List<Parameter>();
            if (disptachId != 0)
                paras.Add(new Parameter("@DispatchID", disptachId));
            paras.Add(new Parameter("@EntityId", entityId));
            if (seriesId != 0)
                paras.Add(new Parameter("@SeriesId", seriesId));

            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@DateFrom", dateFrom));
            paras.Add(new Parameter("@DateTo", dateTo));
            paras.Add(new Parameter("@EwayType", TypeID));
            paras.Add(new Parameter("@fromPlant", fromPlant));
            paras.Add(new Parameter("@toPlant", toPlant));
            if (heatid != 0)
                paras.Add(new Parameter("@heatid", heatid));
            if (HeatCode != null && HeatCode != "")
                paras.Add(new Parameter("@HeatCode", HeatCode));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DispatchDownloadReport", paras);
        }


        public DataTable SalesPagesRegister(DateTime fromDate, DateTime toDate, int entityId, string PlantString, int DispatchID, Guid CustomerID,int parameter,int pageNumber,int pageSize,int initialLoad,string Procedure, bool salesinvoicefromadvice, Guid DispatchAdviceId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DateFrom", fromDate));
            paras.Add(new Parameter("@DateTo", toDate));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@PlantIdString", PlantString));
            if (DispatchID != 0)
                paras.Add(new Parameter("@DispatchID", DispatchID));
            if (CustomerID != Guid.Empty)
                paras.Add(new Parameter("@CustomerID", CustomerID));
            paras.Add(new Parameter("@Parameter", parameter));
            paras.Add(new Parameter("@PageNumber", pageNumber));
            paras.Add(new Parameter("@PageSize", pageSize));
            paras.Add(new Parameter("@InitialLoad", initialLoad));
            if(DispatchAdviceId != Guid.Empty)
                paras.Add(new Parameter("@DispatchAdviceId", DispatchAdviceId));
            // This is an ordinal, case-sensitive string match. Only the exact name
            // "PackingDetails_Register" receives @SalesInvoiceFromDispatchAdvice; any other
            // Procedure value, including one with different casing, is sent without it.
            if(Procedure == "PackingDetails_Register")
                paras.Add(new Parameter("@SalesInvoiceFromDispatchAdvice", salesinvoicefromadvice)); 
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, Procedure, paras);
        }


        /// <summary>
        /// Pending dispatch advices over a date range. The customer and advice id are optional,
        /// with an empty Guid meaning unset.
        /// </summary>
        public DataTable DispatchAdvicePendingReport(DateTime fromDate, DateTime toDate, int entityId, string PlantString,Guid CustomerID,Guid DispatchAdviceId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DateFrom", fromDate));
            paras.Add(new Parameter("@DateTo", toDate));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@PlantIdString", PlantString));
            if(CustomerID != Guid.Empty)
                paras.Add(new Parameter("@CustomerID", CustomerID));
            if(DispatchAdviceId != Guid.Empty)
                paras.Add(new Parameter("@DispatchAdviceId", DispatchAdviceId));
    
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DispatchAdvicePending_Select", paras);
        }

        /// <summary>
        /// Dispatch against return as a DataSet, with only the customer optional.
        /// </summary>
        public DataSet DispatchVsReturnData(Guid customerId, DateTime fromDate, DateTime toDate, int entityId, string plantIdString)
        {
            var paras = new List<Parameter>();
            if (customerId != Guid.Empty)
                paras.Add(new Parameter("@CustomerID",  customerId));
            paras.Add(new Parameter("@DispatchDateFrom", fromDate));
            paras.Add(new Parameter("@DispatchDateTo", toDate));
            paras.Add(new Parameter("@EntityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantIdString));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DispatchVsReturnData", paras);
        }

        public DataTable GetDispatchAdviceNo(int entityID, string plantId, int isDone,Guid customerID)
        {
          var paras = new List<Parameter>();
            paras.Add(new Parameter("@EntityID", entityID));
            paras.Add(new Parameter("@PlantId", plantId));
            paras.Add(new Parameter("@IsDone", isDone));
            paras.Add(new Parameter("@CustomerID", customerID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DispatchAdviceNo_Select", paras);

        }
        public int CheckLaterDateValidation(int parameter, string no, DateTime date, int seriesId, long intId, int entityId,Guid? id)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@parameter", parameter));
            paras.Add(new Parameter("@no", no));
            paras.Add(new Parameter("@Date", date));
            paras.Add(new Parameter("@SeriesId", seriesId));
            paras.Add(new Parameter("@IntId", intId));
            paras.Add(new Parameter("@EntityId", entityId));
            if (id.HasValue && id != Guid.Empty) paras.Add(new Parameter("@Id", id));
            paras.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("LaterDateValidation", paras, CommandType.StoredProcedure);
        }

        public DataTable GetTallyIdOfSales(int dispatchId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@salesinvoiceid", dispatchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchTallyIdOfSalesInvoice", paras);
        }



        public DataTable SalesVsReturn(DateTime startDate, DateTime endDate, bool active, Guid castingId, Guid customerId, int dispatchId, string castingName, int entityId, string plantId, string itemName, bool ExcludeZeroValues)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@DispatchDateFrom", startDate));
            paras.Add(new Parameter("@DispatchDateTo", endDate));
            paras.Add(new Parameter("@Active", active));
            if (!castingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerID", customerId));
            if (dispatchId != 0)
                paras.Add(new Parameter("@DispatchID", dispatchId));
            if (!string.IsNullOrEmpty(castingName))
                paras.Add(new Parameter("@CastingName", castingName));
            paras.Add(new Parameter("@entityId", entityId));
            paras.Add(new Parameter("@PlantIdString", plantId));
            if (!string.IsNullOrEmpty(itemName))
                paras.Add(new Parameter("@ItemName", itemName));
            paras.Add(new Parameter("@SkipZeroRecords", ExcludeZeroValues));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesVsReturn", paras);
        }

        public DataTable GetDispatchItemDetailsbyDispatchID(int parameter, int dispatchId, Guid castingId, long dispatchTransId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", parameter));
            paras.Add(new Parameter("@DispatchID", dispatchId));
            paras.Add(new Parameter("@CastingID", castingId));
            if (dispatchTransId > 0)
                paras.Add(new Parameter("@DispatchTransId", dispatchTransId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesVsReturn", paras);
        }

        public DataTable GetInvoiceNoForCustomerRertun(InvoiceNoRequestContext invoiceNoRequestContext)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 3));
            paras.Add(new Parameter("@EntityId", invoiceNoRequestContext.EntityId));
            paras.Add(new Parameter("@PlantIdString", invoiceNoRequestContext.PlantIdString));
            if (!invoiceNoRequestContext.CustomerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", invoiceNoRequestContext.CustomerId));
            if (!invoiceNoRequestContext.CastingId.IsNullOrEmpty())
                paras.Add(new Parameter("@CastingId", invoiceNoRequestContext.CastingId));
            if (invoiceNoRequestContext.MetalId != 0)
                paras.Add(new Parameter("@MetalID", invoiceNoRequestContext.MetalId));
            paras.Add(new Parameter("@DispatchTransId", invoiceNoRequestContext.dispatchTransId));
            paras.Add(new Parameter("@EditMode", invoiceNoRequestContext.editMode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesVsReturn", paras);
        }

        public DataTable GetInvoiceNoForInward(InvoiceNoRequestContext invoiceNoRequestContext)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 4));
            paras.Add(new Parameter("@EntityId", invoiceNoRequestContext.EntityId));
            paras.Add(new Parameter("@PlantIdString", invoiceNoRequestContext.PlantIdString));
            if (!invoiceNoRequestContext.CustomerId.IsNullOrEmpty())
                paras.Add(new Parameter("@CustomerId", invoiceNoRequestContext.CustomerId));
            if (!invoiceNoRequestContext.PurchaseItemId.IsNullOrEmpty())
                paras.Add(new Parameter("@PurchaseItemId   ", invoiceNoRequestContext.PurchaseItemId));
            paras.Add(new Parameter("@DispatchTransId", invoiceNoRequestContext.dispatchTransId));
            paras.Add(new Parameter("@EditMode", invoiceNoRequestContext.editMode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesVsReturn", paras);
        }

        public DataTable GetRejDispatchRecords(int entityId,int Dispatchid)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 4));
            paras.Add(new Parameter("@EntityID", entityId));
            paras.Add(new Parameter("@DispatchID", Dispatchid));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "TransferToMachineShopDept", paras);
        }

        public DataTable GetDispatchItemDetailsbyDispatchIDForInward(int parameter, int dispatchId, Guid purchaseitemId, long dispatchTransId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", parameter));
            paras.Add(new Parameter("@DispatchID", dispatchId));
            paras.Add(new Parameter("@PurchaseItemId", purchaseitemId));
            if (dispatchTransId > 0)
                paras.Add(new Parameter("@DispatchTransId", dispatchTransId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SalesVsReturn", paras);
        }

        public DataTable Fetch_Image(Guid dispatchAdviceId)
        {
            var paras = new List<Parameter>();
            paras.Add(new Parameter("@Parameter", 7));
            if (!dispatchAdviceId.IsNullOrEmpty())
                paras.Add(new Parameter("@DispatchAdviceId", dispatchAdviceId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Insert_DispatchAdvice_Detail", paras);
        }

        public async Task<DataTable> GetDispatchData(InvoiceNoRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@CompanyCode", obj.CompanyCode));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetDispatchDataAPI", parameters);
            }
            catch (Exception) {
                throw;
            }

        }

        public async Task<int> DispatchTransferStatusUpdate(InvoiceNoRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                DataTable dtUpdateCustomer = obj.DispatchTransferDetails.ToDataTable();
                string DispatchOrdersTransfer = "";
                using (StringWriter stringWriter = new StringWriter())
                {
                    // DataTable.WriteXml throws InvalidOperationException when TableName is empty.
                    // The name also labels each row element, so each row is written as a
                    // DispatchOrdersTransfer element.
                    dtUpdateCustomer.TableName = "DispatchOrdersTransfer";
                    dtUpdateCustomer.WriteXml(stringWriter);
                    DispatchOrdersTransfer = stringWriter.ToString();
                }

                // The whole XML document travels as a single string value rather than as one
                // parameter per row.
                parameters.Add(new Parameter("@DispatchOrdersTransfer", DispatchOrdersTransfer));
                // Output parameter for stored procedures return value
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);

                // ConfigureAwait(false) lets the continuation skip returning to the caller's
                // synchronization context.
                return await dbContext.GetResultFromReturnParameterAsync("GetDispatchDataAPI", parameters, CommandType.StoredProcedure).ConfigureAwait(false);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> FetchDispatchDetailsAsync(int dispatchId,int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            parameters.Add(new Parameter("@DispatchmasterID", dispatchId));
            parameters.Add(new Parameter("@EntityID", entityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchDispatchDetailReportAsync(int dispatchId, bool ifActive, int entityId,bool heatFlag)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DispatchID", dispatchId));

            parameters.Add(new Parameter("@IfActive", ifActive));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@HeatFlag", heatFlag));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_DispatchDetailReport", parameters).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchDispatchMasterInfoAsync(int dispatchId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 49));
            parameters.Add(new Parameter("@Dispatch_ID", dispatchId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a DataSet from PackingDetails_SelectSlip, keyed by dispatch id.
        /// </summary>
        public async Task<DataSet> FetchPackingDetailsAsync(int dispatchId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DispatchID", dispatchId));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "PackingDetails_SelectSlip", parameters).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchUserNameAsync(int userId)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 18),
                new Parameter("@UserId", userId),
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_UserMaster", parameters).ConfigureAwait(false);
        }

        public async Task<DataTable> GetTransferToMachineShopDataAsync(int dispatchId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@DispatchID", dispatchId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TransferToMachineShopDept", parameters).ConfigureAwait(false);
        }
    }
}
