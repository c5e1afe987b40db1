/*
 * Passes a wide set of sales, dispatch, invoice, payment and dashboard queries straight through to
 * a SalesRepository. Every method forwards its arguments, unchanged and in order, to the
 * repository method of the same name and returns that result as is. The one exception is
 * DeleteDispatchForInvoiceRegister1, which calls DeleteDispatchForInvoiceRegister with isCancel
 * fixed to false. The single repository instance comes in through the internal constructor and is
 * shared by every call. No method adds validation, caching or error handling, so exceptions and
 * empty results reach callers exactly as the repository produces them. Several queries come as
 * groups with matching filters, a paged list, a total count and a download variant, and callers
 * showing a page and its total should pass the same filter values to both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Models;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Holds no state other than the repository reference. The result of each call therefore
    /// depends only on its arguments and on that repository.
    /// </summary>
    public class SalesDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set only by the constructor and never reassigned in this class. It is not declared
        /// readonly, so the compiler would still allow a later assignment inside the class.
        /// </summary>
        private SalesRepository salesRepository;
        /// <summary>
        /// Internal, so only code in the same assembly can build a provider. A null repository is
        /// accepted here and only fails, with a NullReferenceException, on the first method call.
        /// </summary>
        internal SalesDataProvider(SalesRepository salesRepository) { this.salesRepository = salesRepository; }

        /// <summary>
        /// Takes two date ranges, the main period and a compare period, plus topResult and active.
        /// GetBusinessAnalysisItems below takes the same filters in the same order, minus topResult
        /// and active.
        /// </summary>
        public DataTable GetBusinessAnalysisDetails(int topResult, DateTime startTime, DateTime endDate, DateTime compareStartDate, DateTime compareEndDate, bool active, Guid castingId, Guid customerId, string castingName, int entityId, string plantId)
        {
            return salesRepository.GetBusinessAnalysisDetails(topResult, startTime, endDate, compareStartDate, compareEndDate, active, castingId, customerId, castingName, entityId, plantId);
        }
        /// <summary>
        /// Its parameter list matches GetBusinessAnalysisDetails with the leading topResult and the
        /// active flag removed.
        /// </summary>
        public DataTable GetBusinessAnalysisItems(DateTime startTime, DateTime endDate, DateTime compareStartDate, DateTime compareEndDate, Guid castingId, Guid customerId, string castingName, int entityId, string plantId)
        {
            return salesRepository.GetBusinessAnalysisItems(startTime, endDate, compareStartDate, compareEndDate, castingId, customerId, castingName, entityId, plantId);
        }
        /// <summary>
        /// The trailing optional parameters default to 0 or false. C# compiles those defaults into
        /// each caller, so changing them here has no effect on existing callers until they are
        /// rebuilt. seiesId is forwarded under that name in the eleventh position.
        /// </summary>
        public DataTable GetItemWiseSalesDetails(Guid castingId, Guid customerId, string castingName, int metalId, string metalGroup, DateTime startDate, DateTime endDate, bool isPartWise, int entityId, string plantId, int seiesId, int userId = 0, int printCustomerCode = 0, bool isRequestFromApp = false, int pageSize = 0, int pageNumber = 0, int condOfSupply = 0)
        {
            return salesRepository.GetItemWiseSalesDetails(castingId, customerId, castingName, metalId, metalGroup, startDate, endDate, isPartWise, entityId, plantId, seiesId, userId, printCustomerCode, isRequestFromApp, pageSize, pageNumber, condOfSupply);
        }

        /// <summary>
        /// entityId is long here, while most methods take int. An int argument widens implicitly to
        /// long, so callers passing an int need no cast.
        /// </summary>
        public DataTable GetItemwiseSalesInvoice(Guid castingId, DateTime startDate, DateTime endDate, long entityId, bool isRequestFromApp = false, int pageSize = 0, int pageNumber = 0)
        {
            return salesRepository.GetItemwiseSalesInvoice(castingId, startDate, endDate, entityId, isRequestFromApp, pageSize, pageNumber);
        }
        public DataTable GetDispatchSlipNumber(int entityId, string plantId)
        {
            return salesRepository.GetDispatchSlipNumber(entityId, plantId);
        }

        public DataTable Fetch_deliveryChallan(Guid orderServiceItemID)
        {
            return salesRepository.Fetch_deliveryChallan(orderServiceItemID);
        }

        /// <summary>
        /// condOfSupply and SeriesId are the last two ints and both are forwarded without range
        /// checks. Because they are adjacent, swapping them at a call site still compiles.
        /// </summary>
        public DataTable GetDispatchDetailReport(DateTime startDate, DateTime endDate, bool active, Guid castingId, Guid customerId, int dispatchId, string castingName, int entityId, string plantId, int condOfSupply, int SeriesId)
        {
            return salesRepository.GetDispatchDetailReport(startDate, endDate, active, castingId, customerId, dispatchId, castingName, entityId, plantId, condOfSupply, SeriesId);
        }

        /// <summary>
        /// flagForCustomerGroup, active, excluedZero and OrderApprovalRequire are all bool, and
        /// three of them sit next to each other. Named arguments at call sites keep them from being
        /// swapped silently, since any order compiles.
        /// </summary>
        public DataTable GetItemWiseOrdervsDispatchDetail(Guid castingId, Guid customerId, bool flagForCustomerGroup, bool active, bool excluedZero, DateTime dateFrom, DateTime dateTo, int entityId, string plantId,bool OrderApprovalRequire)
        {
            return salesRepository.GetItemWiseOrdervsDispatchDetail(castingId, customerId, flagForCustomerGroup, active, excluedZero, dateFrom, dateTo, entityId, plantId, OrderApprovalRequire);
        }

        /// <summary>
        /// isProductionDate is forwarded as given. This method does not choose between production
        /// and other dates itself.
        /// </summary>
        public DataTable GetComparisionAnalysis(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerGroupId, bool active, bool isProductionDate, string castingName, int entityId, string plantId)
        {
            return salesRepository.GetComparisionAnalysis(startDate, endDate, castingId, customerId, customerGroupId, active, isProductionDate, castingName, entityId, plantId);
        }

        /// <summary>
        /// Takes the same two arguments as GetSalesAmountTrendMoMChart below. The two differ only
        /// in which repository method they call.
        /// </summary>
        public DataTable GetSalesAmountTrendMoMChartDownload(int entityId, string plantId)
        {
            return salesRepository.GetSalesAmountTrendMoMChartDownload(entityId, plantId);
        }

        public DataTable GetSalesAmountTrendMoMChart(int entityId, string plantId)
        {
            return salesRepository.GetSalesAmountTrendMoMChart(entityId, plantId);
        }

        /// <summary>
        /// The month arrives as a string and the year as yearId. Neither is parsed or range-checked
        /// here.
        /// </summary>
        public DataTable GetSalesAmountTrendMoMChartDrillThrough(string month, int yearId, int entityId, string plantId)
        {
            return salesRepository.GetSalesAmountTrendMoMChartDrillThrough(month, yearId, entityId, plantId);
        }

        public DataTable GetCastingWiseComparisonAnalysis(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, int metalId, bool isProductionDate, string metalGroup, string castingName, string customerName, int entityId, string plantId)
        {
            return salesRepository.GetCastingWiseComparisonAnalysis(startDate, endDate, castingId, customerId, metalId, isProductionDate, metalGroup, castingName, customerName, entityId, plantId);
        }

        /// <summary>
        /// Filters arrive both as ids (castingId, customerId, metalId) and as names (metalGroup,
        /// castingName, customerName, metalName, customerGroup). All of them are forwarded
        /// together; this method does not resolve one form from the other.
        /// </summary>
        public DataTable GetCastingSalesTrendChart(Guid castingId, Guid customerId, int metalId, string metalGroup, string castingName, string customerName, string metalName, string customerGroup, int entityId, string plantId, int SeriesId)
        {
            return salesRepository.GetCastingSalesTrendChart(castingId, customerId, metalId, metalGroup, castingName, customerName, metalName, customerGroup, entityId, plantId, SeriesId);
        }

        public DataTable GetCastingDispatchDetail(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, int batchId, string castingName, int entityId, string plantId, string HeatCode)
        {
            return salesRepository.GetCastingDispatchDetail(startDate, endDate, castingId, customerId, batchId, castingName, entityId, plantId, HeatCode);
        }

        /// <summary>
        /// rateType is a free string, and the two bool flags isInwardBatchWise and
        /// isFoundryReturnCost follow it in that order. Swapping the flags at a call site compiles
        /// without error.
        /// </summary>
        public DataTable GetCastingProfitability(DateTime startDate, DateTime endDate, Guid castingId, int metalId, string rateType, bool isInwardBatchWise, bool isFoundryReturnCost, int entityId, string plantId)
        {
            return salesRepository.GetCastingProfitability(startDate, endDate, castingId, metalId, rateType, isInwardBatchWise, isFoundryReturnCost, entityId, plantId);
        }

        public DataTable GetMetalGroupWiseSalesChart(DateTime startDate, DateTime endDate, Guid customerId, int entityId, string plantId)
        {
            return salesRepository.GetMetalGroupWiseSalesChart(startDate, endDate, customerId, entityId, plantId);
        }

        public DataTable GetTop10SalesItems(int entityId, string plantId)
        {
            return salesRepository.GetTop10SalesItems(entityId, plantId);
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers read each result table by index or
        /// name. parameter is forwarded as a plain int.
        /// </summary>
        public DataSet GetDailySalesChart(int entityId, string plantId, int parameter)
        {
            return salesRepository.GetDailySalesChart(entityId, plantId, parameter);
        }
        public DataSet GetMonthwiseOrderVsSalesComparision(Guid customerId, Guid castingId, int entityId, string plantId, string fYear, bool inkg, bool OrderApprovalRequire)
        {
            return salesRepository.GetMonthwiseOrderVsSalesComparision(customerId, castingId, entityId, plantId, fYear, inkg, OrderApprovalRequire);
        }

        /// <summary>
        /// This paged list adds initialLoad, pageNumber, pageSize and isCustomerCode to the filters
        /// that GetDispatchTotalRecordsCount takes. Because isCustomerCode never reaches the count,
        /// it cannot change the total.
        /// </summary>
        public DataTable GetDispatchRecords(int initialLoad, int pageNumber, int pageSize, Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, bool isCustomerCode, int entityId, string plantIdString, string PageName, bool isCancel, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma, int fromPlant, int toPlant, int heatid, string heatCode)
        {
            return salesRepository.GetDispatchRecords(initialLoad, pageNumber, pageSize, customerId, castingId, dispatchId, challanNo, castingName, seriesId, dateFrom, dateTo, isExport, isCustomerCode, entityId, plantIdString, PageName, isCancel, condOfSupply, purchaseItemId, itemName, isProforma, fromPlant, toPlant, heatid, heatCode);
        }

        /// <summary>
        /// Takes the list's filters in the same order, without the paging arguments. For a total
        /// that matches the pages, pass the exact values used for GetDispatchRecords, for example
        /// the same dateFrom, dateTo, seriesId and plantIdString.
        /// </summary>
        public int GetDispatchTotalRecordsCount(Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, int entityId, string plantIdString, string PageName, bool isCancel, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma, int fromPlant, int toPlant, int heatid, string heatCode)
        {
            return salesRepository.GetDispatchTotalRecordsCount(customerId, castingId, dispatchId, challanNo, castingName, seriesId, dateFrom, dateTo, isExport, entityId, plantIdString, PageName, isCancel, condOfSupply, purchaseItemId, itemName, isProforma, fromPlant, toPlant, heatid, heatCode);
        }

        /// <summary>
        /// Has exactly the same parameter list as GetDeliveryChallanWithDetails. Compared with
        /// GetDispatchRecords, it drops paging, isCancel, fromPlant, toPlant, heatid and heatCode.
        /// </summary>
        public DataSet GetDispatchRecordsForDownload(Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, bool isCustomerCode, int entityId, string plantIdString, string PageName, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma)
        {
            return salesRepository.GetDispatchRecordsForDownload(customerId, castingId, dispatchId, challanNo, castingName, seriesId, dateFrom, dateTo, isExport, isCustomerCode, entityId, plantIdString, PageName, condOfSupply, purchaseItemId, itemName, isProforma);
        }

        public DataSet GetDeliveryChallanWithDetails(Guid customerId, Guid castingId, int dispatchId, string challanNo, string castingName, int seriesId, DateTime dateFrom, DateTime dateTo, bool isExport, bool isCustomerCode, int entityId, string plantIdString, string PageName, int condOfSupply, Guid purchaseItemId, string itemName, int isProforma)
        {
            return salesRepository.GetDeliveryChallanWithDetails(customerId, castingId, dispatchId, challanNo, castingName, seriesId, dateFrom, dateTo, isExport, isCustomerCode, entityId, plantIdString, PageName, condOfSupply, purchaseItemId, itemName, isProforma);
        }

        /// <summary>
        /// Takes a date range and entityId, but no plantId, unlike most list methods here.
        /// </summary>
        public DataTable GetChalanNo(int entityId, DateTime DateFrom, DateTime DateTo)
        {
            return salesRepository.GetChalanNo(entityId, DateFrom, DateTo);
        }

        /// <summary>
        /// All filters travel in the single request object, so adding a filter means changing
        /// InvoiceNoRequestContext rather than this signature. The same type drives
        /// GetInvoiceNoForCustomerRertun, GetInvoiceNoForInward, GetDispatchData and
        /// DispatchTransferStatusUpdate.
        /// </summary>
        public DataTable GetInvoiceNo(InvoiceNoRequestContext invoiceNoRequestContext)
        {
            return salesRepository.GetInvoiceNo(invoiceNoRequestContext);
        }

        /// <summary>
        /// Returns the repository's int untouched. What each value means is decided by the
        /// repository, not here.
        /// </summary>
        public int GetInvoiceApprovalRight(int entityId, int accessType, int userId)
        {
            return salesRepository.GetInvoiceApprovalRight(entityId, accessType, userId);
        }

        public DataTable GetInvoiceNumberForPurchaseRegister(DateTime startDate, DateTime endDate, int EntityId)
        {
            return salesRepository.GetInvoiceNumberForPurchaseRegister(startDate, endDate, EntityId);
        }

        public DataTable GetInvoicePaymentDetails(int entityId, string plantId, DateTime StartDate, DateTime EndDate)
        {
            return salesRepository.GetInvoicePaymentDetails(entityId, plantId, StartDate, EndDate);
        }

        public DataTable GetAllInvoiceNo(int entityId, string plantId)
        {
            return salesRepository.GetAllInvoiceNo(entityId, plantId);
        }

        /// <summary>
        /// Returns one page of payment rows. GetPaymentDetailsTotalRecords and
        /// GetPaymentDetailsDownload take the same filters in the same order, without pageNumber,
        /// pageSize and initialLoad.
        /// </summary>
        public DataTable GetPaymentDetails(int pageNumber, int pageSize, int initialLoad, bool active, int dispatchId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return salesRepository.GetPaymentDetails(pageNumber, pageSize, initialLoad, active, dispatchId, customerId, startDate, endDate, entityId, plantId);
        }

        public int GetPaymentDetailsTotalRecords(bool active, int dispatchId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return salesRepository.GetPaymentDetailsTotalRecords(active, dispatchId, customerId, startDate, endDate, entityId, plantId);
        }

        public DataTable GetPaymentDetailsDownload(bool active, int dispatchId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return salesRepository.GetPaymentDetailsDownload(active, dispatchId, customerId, startDate, endDate, entityId, plantId);
        }

        /// <summary>
        /// Returns the repository's int unchanged. This class does not interpret it, so it gives no
        /// indication of which values mean the receipt was removed.
        /// </summary>
        public int DeletePaymentReceipt(Guid receiptId)
        {
            return salesRepository.DeletePaymentReceipt(receiptId);
        }
        public DataTable GetInvoiceDetails(Guid receiptId)
        {
            return salesRepository.GetInvoiceDetails(receiptId);
        }

        /// <summary>
        /// Status is the last filter. The TotalRecords and Download methods below share it and
        /// every other filter, dropping only the three paging arguments.
        /// </summary>
        public DataTable GetDispatchAdviceDetails(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerOrderId, string castingName, bool active, int entityId, string plantId, int Status)
        {
            return salesRepository.GetDispatchAdviceDetails(pageNumber, pageSize, initialLoad, startDate, endDate, castingId, customerId, customerOrderId, castingName, active, entityId, plantId, Status);
        }

        public int GetDispatchAdviceDetailsTotalRecords(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerOrderId, string castingName, bool active, int entityId, string plantId, int Status)
        {
            return salesRepository.GetDispatchAdviceDetailsTotalRecords(startDate, endDate, castingId, customerId, customerOrderId, castingName, active, entityId, plantId, Status);
        }

        public DataTable GetDispatchAdviceDetailsDownload(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid customerOrderId, string castingName, bool active, int entityId, string plantId, int Status)
        {
            return salesRepository.GetDispatchAdviceDetailsDownload(startDate, endDate, castingId, customerId, customerOrderId, castingName, active, entityId, plantId, Status);
        }

        public DataTable GetDispatchAdviceTransDetails(Guid dispatchAdviceId)
        {
            return salesRepository.GetDispatchAdviceTransDetails(dispatchAdviceId);
        }

        public DataTable GetDispatchAdvicePackingDetails(Guid dispatchAdviceId)
        {
            return salesRepository.GetDispatchAdvicePackingDetails(dispatchAdviceId);
        }

        /// <summary>
        /// deletedOn comes from the caller rather than from the clock here, so the recorded time is
        /// whatever the caller passes.
        /// </summary>
        public int DeleteFromDispatchAdviceRegister(Guid dispatchAdviceId, int deletedBy, DateTime deletedOn, int entityId)
        {
            return salesRepository.DeleteFromDispatchAdviceRegister(dispatchAdviceId, deletedBy, deletedOn, entityId);
        }

        public DataSet GetDispatchAdviceForSlip(Guid dispatchAdviceId, bool active)
        {
            return salesRepository.GetDispatchAdviceForSlip(dispatchAdviceId, active);
        }

        /// <summary>
        /// isApprove and isDisApprove are independent flags forwarded as given. Nothing here stops
        /// both from being true or both false.
        /// </summary>
        public int UpdateApproveForDispatchAdviceRegister(Guid dispatchAdviceId, bool isApprove, bool isDisApprove, int createdBy)
        {
            return salesRepository.UpdateApproveForDispatchAdviceRegister(dispatchAdviceId, isApprove, isDisApprove, createdBy);
        }

        public DataTable GetShowReasonForDispatchAdviceRegister(Guid dispatchAdviceId)
        {
            return salesRepository.GetShowReasonForDispatchAdviceRegister(dispatchAdviceId);
        }

        /// <summary>
        /// Follows the same pattern as the dispatch advice approval, but is keyed by the int
        /// dispatchId and adds a third flag, isApproveFinal. No combination of the three flags is
        /// checked here.
        /// </summary>
        public int UpdateApproveForInvoiceRegister(int dispatchId, bool isApprove, bool isApproveFinal, bool isDisApprove, int createdBy, int EntityId)
        {
            return salesRepository.UpdateApproveForInvoiceRegister(dispatchId, isApprove, isApproveFinal, isDisApprove, createdBy, EntityId);
        }

        public DataTable GetShowReasonForInvoiceRegister(int dispatchId)
        {
            return salesRepository.GetShowReasonForInvoiceRegister(dispatchId);
        }

        /// <summary>
        /// procesId defaults to null and is forwarded as null, not as Guid.Empty. An omitted id and
        /// an empty one therefore reach the repository as different values.
        /// </summary>
        public DataTable GetDispatchItemDetails(int dispatchId, int entityId, Guid? procesId = null)
        {
            return salesRepository.GetDispatchItemDetails(dispatchId, entityId, procesId);
        }

        public int CheckPaymentReceiptForInvoiceRegister(int dispatchId, int EntityId)
        {
            return salesRepository.CheckPaymentReceiptForInvoiceRegister(dispatchId, EntityId);
        }

        /// <summary>
        /// isBatchWise is an int, while isHeatWise, isCastCodeEnable and isCancel are bool.
        /// ps_PageName defaults to null and is forwarded even when omitted.
        /// </summary>
        public int DeleteDispatchForInvoiceRegister(int dispatchId, bool isHeatWise, int isBatchWise, bool isCastCodeEnable, int userId, bool isCancel, string ps_PageName = null)
        {
            return salesRepository.DeleteDispatchForInvoiceRegister(dispatchId, isHeatWise, isBatchWise, isCastCodeEnable, userId, isCancel, ps_PageName);
        }

        /// <summary>
        /// Calls the same repository method as DeleteDispatchForInvoiceRegister with isCancel fixed
        /// to false. For example, DeleteDispatchForInvoiceRegister1(5, true, 0, false, 7) forwards
        /// exactly what DeleteDispatchForInvoiceRegister(5, true, 0, false, 7, false) does.
        /// </summary>
        public int DeleteDispatchForInvoiceRegister1(int dispatchId, bool isHeatWise, int isBatchWise, bool isCastCodeEnable, int userId,  string ps_PageName = null)
        {
            return salesRepository.DeleteDispatchForInvoiceRegister(dispatchId, isHeatWise, isBatchWise, isCastCodeEnable, userId, false, ps_PageName);
        }

        /// <summary>
        /// TypeOfVoucher and condOfSupply are ints forwarded without checks. customerId is a Guid,
        /// so callers wanting no customer filter must pass whatever Guid the repository treats that
        /// way.
        /// </summary>
        public DataTable SalesReport(Guid customerId, DateTime fromDate, DateTime toDate, int entityId, bool active, int seriesId, int condOfSupply, int TypeOfVoucher)
        {
            return salesRepository.SalesReport(customerId, fromDate, toDate, entityId, active, seriesId, condOfSupply, TypeOfVoucher);
        }

        public DataTable FetchInvoiceTitle(int typeofInvoice)
        {
            return salesRepository.FetchInvoiceTitle(typeofInvoice);
        }

        /// <summary>
        /// This synchronous form takes plantId, but TotalSpprDashboardAsync below does not. The two
        /// are therefore not interchangeable where a plant filter matters.
        /// </summary>
        public DataTable TotalSpprDashboard(string pageName, long entityId, string plantId)
        {
            return salesRepository.TotalSpprDashboard(pageName, entityId, plantId);
        }

        /// <summary>
        /// T is chosen by the caller and must be a reference type. ConfigureAwait(false) lets the
        /// continuation run without returning to the caller's synchronization context, which is
        /// fine because the method only hands back the awaited result.
        /// </summary>
        public async Task<T> TotalSpprDashboardAsync<T>(string pageName, long entityId) where T : class
        {
            return await salesRepository.TotalSpprDashboardAsync<T>(pageName, entityId).ConfigureAwait(false);
        }

        public DataTable TotalSpprDashboardDetails(string pageName, string pageCycle, long entityId, string plantId)
        {
            return salesRepository.TotalSpprDashboardDetails(pageName, pageCycle, entityId, plantId);
        }

        /// <summary>
        /// Adds userId and printCustomerCode, both defaulting to 0, which the synchronous
        /// TotalSpprDashboardDetails does not take, and drops its plantId.
        /// </summary>
        public async Task<IEnumerable<T>> TotalSpprDashboardDetailsAsync<T>(string pageName, string pageCycle, long entityId, int userId = 0, int printCustomerCode = 0) where T : class
        {
            return await salesRepository.TotalSpprDashboardDetailsAsync<T>(pageName, pageCycle, entityId, userId, printCustomerCode).ConfigureAwait(false);
        }

        public DataTable TotalSpprDashboardItemDetails(string pageName, string pageCycle, string customerId, long entityId, int showCastingName, string plantId)
        {
            return salesRepository.TotalSpprDashboardItemDetails(pageName, pageCycle, customerId, entityId, showCastingName, plantId);
        }

        /// <summary>
        /// Takes the same arguments as TotalSpprDashboardItemDetails, minus plantId.
        /// showCastingName is an int here, not a bool.
        /// </summary>
        public async Task<IEnumerable<T>> TotalSpprDashboardItemDetailsAsync<T>(string pageName, string pageCycle, string customerId, long entityId, int showCastingName) where T : class
        {
            return await salesRepository.TotalSpprDashboardItemDetailsAsync<T>(pageName, pageCycle, customerId, entityId, showCastingName).ConfigureAwait(false);
        }

        /// <summary>
        /// The dates and the furnace and shift filters are strings passed through without parsing,
        /// so their format is whatever the repository expects. The MultiQuery variant below takes
        /// the same arguments minus plantId.
        /// </summary>
        public DataTable DailyProductionChart(string startDate, string endtDate, string furnace, string shift, long entityId, string plantId)
        {
            return salesRepository.DailyProductionChart(startDate, endtDate, furnace, shift, entityId, plantId);
        }

        public DataTable DailyProductionChartMultiQuery(string startDate, string endtDate, string furnace, string shift, long entityId)
        {
            return salesRepository.DailyProductionChartMultiQuery(startDate, endtDate, furnace, shift, entityId);
        }

        /// <summary>
        /// dateFrom and dateTo are strings here, while most other methods take DateTime.
        /// pageNumber, pageSize and the ids are long.
        /// </summary>
        public DataTable GetSalesInvoiceRegisterList(Guid purchaseItemId, Guid customerId, long dispatchId, string itemName, string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize, long userId, long entityId, string plantId, int app, int printCustomerCode, int pageCon_ApproveLevel)
        {
            return salesRepository.GetSalesInvoiceRegisterList(purchaseItemId, customerId, dispatchId, itemName, dateFrom, dateTo, seriesId, pageNumber, pageSize, userId, entityId, plantId, app, printCustomerCode, pageCon_ApproveLevel);
        }

        /// <summary>
        /// Takes the synchronous list's fifteen arguments in the same order, then seven more
        /// filters, castingId through isProforma, that the synchronous version lacks.
        /// </summary>
        public async Task<IEnumerable<T>> GetSalesInvoiceRegisterListAsync<T>(Guid purchaseItemId, Guid customerId, long dispatchId, string itemName, string dateFrom, string dateTo, long seriesId, long pageNumber, long pageSize, long userId, long entityId, string plantId, int app, int printCustomerCode, int pageCon_ApproveLevel, Guid castingId, string challanNo, string castingName, bool isExport, bool isCancel, int condOfSupply, int isProforma) where T : class
        {
            return await salesRepository.GetSalesInvoiceRegisterListAsync<T>(purchaseItemId, customerId, dispatchId, itemName, dateFrom, dateTo, seriesId, pageNumber, pageSize, userId, entityId, plantId, app, printCustomerCode, pageCon_ApproveLevel, castingId, challanNo, castingName, isExport, isCancel, condOfSupply, isProforma).ConfigureAwait(false);
        }

        public DataTable GetSalesInvoiceItemList(long dispatchId)
        {
            return salesRepository.GetSalesInvoiceItemList(dispatchId);
        }

        public async Task<IEnumerable<T>> GetSalesInvoiceItemListAsync<T>(long dispatchId) where T : class
        {
            return await salesRepository.GetSalesInvoiceItemListAsync<T>(dispatchId).ConfigureAwait(false);
        }

        /// <summary>
        /// The synchronous and async approval methods take identical arguments. The disapproval
        /// pair below passes a reason string where approval passes userType.
        /// </summary>
        public int ApproveSalesInvoice(long dispatchId, long userId, string userType, int pageCon_ApproveLevel)
        {
            return salesRepository.ApproveSalesInvoice(dispatchId, userId, userType, pageCon_ApproveLevel);
        }
        public async Task<int> ApproveSalesInvoiceAsync(long dispatchId, long userId, string userType, int pageCon_ApproveLevel)
        {
            return await salesRepository.ApproveSalesInvoiceAsync(dispatchId, userId, userType, pageCon_ApproveLevel).ConfigureAwait(false);
        }

        public int DisapproveSalesInvoice(long dispatchId, long userId, string reason, int pageCon_ApproveLevel)
        {
            return salesRepository.DisapproveSalesInvoice(dispatchId, userId, reason, pageCon_ApproveLevel);
        }
        public async Task<int> DisapproveSalesInvoiceAsync(long dispatchId, long userId, string reason, int pageCon_ApproveLevel)
        {
            return await salesRepository.DisapproveSalesInvoiceAsync(dispatchId, userId, reason, pageCon_ApproveLevel).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the repository's string as is, with no null check or trimming here.
        /// </summary>
        public string Update_InvoiceReport(long entityId, long dispatchId)
        {
            return salesRepository.Update_InvoiceReport(entityId, dispatchId);
        }

        public string Fetch_InvoiceReport(long entityId, long dispatchId, bool isCastCodeEnable, bool isHeatwise,bool isInwardBatchWise)
        {
            return salesRepository.Fetch_InvoiceReport(entityId, dispatchId, isCastCodeEnable, isHeatwise, isInwardBatchWise);
        }
        /// <summary>
        /// Takes the same arguments as Fetch_InvoiceReport, but returns a DataSet instead of a
        /// string.
        /// </summary>
        public DataSet Fetch_InvoiceReportDataset(long entityId, long dispatchId, bool isCastCodeEnable, bool isHeatwise, bool isInwardBatchWise)
        {
            return salesRepository.Fetch_InvoiceReportDataset(entityId, dispatchId, isCastCodeEnable, isHeatwise, isInwardBatchWise);
        }

        /// <summary>
        /// entityId is optional with default 0, so a one-argument call sends 0. Fetch_APCDetails
        /// makes the same choice with two overloads instead of a default.
        /// </summary>
        public DataTable Fetch_GSTDetails(long dispatchId, int entityId = 0)
        {
            return salesRepository.Fetch_GSTDetails(dispatchId, entityId);
        }

        public DataTable Fetch_ChargeDetails(long dispatchId, int entityId = 0)
        {
            return salesRepository.Fetch_ChargeDetails(dispatchId, entityId);
        }

        /// <summary>
        /// Overload without entityId. Overload resolution picks it for one-argument calls and the
        /// two-argument overload otherwise, and each calls the matching repository overload.
        /// </summary>
        public DataTable Fetch_APCDetails(long dispatchId)
        {
            return salesRepository.Fetch_APCDetails(dispatchId);
        }

        public DataTable Fetch_APCDetails(long dispatchId, int entityId)
        {
            return salesRepository.Fetch_APCDetails(dispatchId, entityId);
        }

        public DataTable Fetch_CompanyDetail(long entityId)
        {
            return salesRepository.Fetch_CompanyDetail(entityId);
        }

        public DataTable FetchExportSignConfigarationSettings(long entityId, int exportImageDisplayId)
        {
            return salesRepository.FetchExportSignConfigarationSettings(entityId, exportImageDisplayId);
        }

        /// <summary>
        /// Takes no arguments, so nothing here scopes the result by entity or plant.
        /// </summary>
        public DataTable FetchAllConfigarationSettingsProdcutinMethod()
        {
            return salesRepository.FetchAllConfigarationSettingsProdcutinMethod();
        }

        /// <summary>
        /// ifActive and isExport are adjacent in meaning but not in position. seriesId sits between
        /// them, so positional calls must follow this exact order.
        /// </summary>
        public DataSet GetInvoiceExcel(long entityId, Guid customerId, Guid castingId, int dispatchId, string invoiceNo, string challanNo, string castingName, DateTime startDate, DateTime endDate, bool isExport, int seriesId, bool ifActive, string ps_PageName, string plant)
        {
            return salesRepository.GetInvoiceExcel(entityId, customerId, castingId, dispatchId, invoiceNo, challanNo, castingName, startDate, endDate, isExport, seriesId, ifActive, ps_PageName, plant);
        }

        public DataSet GetInventoryReportCastCodeWise(long entityId, Guid customerId, Guid castingId, string castingName, bool showHeatwise, int metalId)
        {
            return salesRepository.GetInventoryReportCastCodeWise(entityId, customerId, castingId, castingName, showHeatwise, metalId);
        }

        /// <summary>
        /// The bool inwardApprovalRequired is forwarded as given, and the int result comes back
        /// unchanged.
        /// </summary>
        public int CheckFurtherProcessDone(int dispatchId, bool inwardApprovalRequired)
        {
            return salesRepository.CheckFurtherProcessDone(dispatchId, inwardApprovalRequired);
        }

        /// <summary>
        /// castingCode defaults to null and OrderApprovalRequire to false, and both defaults are
        /// compiled into callers. parameter is forwarded as a plain int.
        /// </summary>
        public DataSet GetSalesDashboardCount(long entityId, string plant, int parameter, DateTime startDate, DateTime endDate, string castingCode = null, bool OrderApprovalRequire = false)
        {
            return salesRepository.GetSalesDashboardCount(entityId, plant, parameter, startDate, endDate, castingCode, OrderApprovalRequire);
        }

        public DataTable HSNSalesSummaryReport(DateTime fromDate, DateTime toDate, int entityId, string PlantString)
        {
            return salesRepository.HSNSalesSummaryReport(fromDate, toDate, entityId, PlantString);
        }

        /// <summary>
        /// disptachId, TypeId, fromPlant, toPlant and heatid are ints forwarded without range
        /// checks. HeatCode travels alongside heatid rather than being derived from it.
        /// </summary>
        public DataTable DispatchDownloadReport(int disptachId, int entityId, int seriesId, Guid castingId, string castingName, DateTime dateFrom, DateTime dateTo,
                                                     int TypeId, int fromPlant, int toPlant, int heatid, string HeatCode)
        {
            return salesRepository.DispatchDownloadReport(disptachId, entityId, seriesId, castingId, castingName, dateFrom, dateTo, TypeId, fromPlant, toPlant, heatid, HeatCode);
        }

        /// <summary>
        /// Procedure is a string forwarded as given; this method does not check or restrict its
        /// value. salesinvoicefromadvice and DispatchAdviceId are forwarded as separate arguments
        /// and are not checked against each other here.
        /// </summary>
        public DataTable SalesPagesRegister(DateTime fromDate, DateTime toDate, int entityId, string PlantString, int DispatchID, Guid CustomerID, int parameter, int pageNumber, int pageSize, int initialLoad, string Procedure, bool salesinvoicefromadvice, Guid DispatchAdviceId)
        {
            return salesRepository.SalesPagesRegister(fromDate, toDate, entityId, PlantString, DispatchID, CustomerID, parameter, pageNumber, pageSize, initialLoad, Procedure, salesinvoicefromadvice, DispatchAdviceId);
        }

        public DataTable DispatchAdvicePendingReport(DateTime fromDate, DateTime toDate, int entityId, string PlantString, Guid CustomerID, Guid DispatchAdviceId)
        {
            return salesRepository.DispatchAdvicePendingReport(fromDate, toDate, entityId, PlantString, CustomerID, DispatchAdviceId);
        }

        public DataSet DispatchVsReturnData(Guid customerId, DateTime fromDate, DateTime toDate, int entityId, string plantIdString)
        {
            return salesRepository.DispatchVsReturnData(customerId, fromDate, toDate, entityId, plantIdString);
        }

        /// <summary>
        /// isDone is an int, not a bool, and is forwarded as is.
        /// </summary>
        public DataTable GetDispatchAdviceNo(int entityID, string plantId, int isDone, Guid customerID)
        {
            return salesRepository.GetDispatchAdviceNo(entityID, plantId, isDone, customerID);
        }

        /// <summary>
        /// id is optional and nullable, defaulting to null. parameter, no and intId are forwarded
        /// unchanged, so their meaning is the repository's.
        /// </summary>
        public int CheckLaterDateValidation(int parameter, string no, DateTime date, int seriesId, long intId, int entityId, Guid? id = null)
        {
            return salesRepository.CheckLaterDateValidation(parameter, no, date, seriesId, intId, entityId, id);
        }

        public DataTable GetTallyIdOfSales(int dispatchId)
        {
            return salesRepository.GetTallyIdOfSales(dispatchId);
        }

        public DataTable SalesVsReturn(DateTime startDate, DateTime endDate, bool active, Guid castingId, Guid customerId, int dispatchId, string castingName, int entityId, string plantId, string itemName, bool ExcludeZeroValues)
        {
            return salesRepository.SalesVsReturn(startDate, endDate, active, castingId, customerId, dispatchId, castingName, entityId, plantId, itemName, ExcludeZeroValues);
        }

        /// <summary>
        /// dispatchTransId defaults to 0, so omitting it sends 0 to the repository.
        /// GetDispatchItemDetailsbyDispatchIDForInward follows the same rule.
        /// </summary>
        public DataTable GetDispatchItemDetailsbyDispatchID(int parameter, int dispatchId, Guid castingId, long dispatchTransId = 0)
        {
            return salesRepository.GetDispatchItemDetailsbyDispatchID(parameter, dispatchId, castingId, dispatchTransId);
        }

        /// <summary>
        /// Like CheckPaymentReceiptForInvoiceRegister, returns the repository's int without
        /// interpreting it.
        /// </summary>
        public int CheckCustomerReturnForInvoiceRegister(int dispatchId)
        {
            return salesRepository.CheckCustomerReturnForInvoiceRegister(dispatchId);
        }

        public DataTable GetRejDispatchRecords(int entityId, int DispatchId)
        {
            return salesRepository.GetRejDispatchRecords(entityId, DispatchId);
        }

        public DataTable GetInvoiceNoForCustomerRertun(InvoiceNoRequestContext invoiceNoRequestContext)
        {
            return salesRepository.GetInvoiceNoForCustomerRertun(invoiceNoRequestContext);
        }

        public DataTable GetInvoiceNoForInward(InvoiceNoRequestContext invoiceNoRequestContext)
        {
            return salesRepository.GetInvoiceNoForInward(invoiceNoRequestContext);
        }

        public DataTable GetDispatchItemDetailsbyDispatchIDForInward(int parameter, int dispatchId, Guid purchaseitemId, long dispatchTransId = 0)
        {
            return salesRepository.GetDispatchItemDetailsbyDispatchIDForInward(parameter, dispatchId, purchaseitemId, dispatchTransId);
        }

        public DataTable Fetch_Image(Guid dispatchAdviceId)
        {
            return salesRepository.Fetch_Image(dispatchAdviceId);
        }

        /// <summary>
        /// These async wrappers await without ConfigureAwait(false), unlike the generic ones above,
        /// so the continuation resumes on the caller's synchronization context when one exists.
        /// Because the methods are async, an exception from the repository call is stored in the
        /// returned task and surfaces when that task is awaited.
        /// </summary>
        public async Task<DataTable> GetDispatchData(InvoiceNoRequestContext obj)
        {
            return await salesRepository.GetDispatchData(obj);
        }

        /// <summary>
        /// Returns the int from the repository once the awaited call completes; its meaning is not
        /// checked here.
        /// </summary>
        public async Task<int> DispatchTransferStatusUpdate(InvoiceNoRequestContext obj)
        {
            return await salesRepository.DispatchTransferStatusUpdate(obj);
        }

        public async Task<DataTable> FetchDispatchDetailsAsync(int dispatchId, int entityId)
        {
            return await salesRepository.FetchDispatchDetailsAsync(dispatchId, entityId);
        }

        public async Task<DataTable> FetchDispatchDetailReportAsync(int dispatchId, bool ifActive, int entityId, bool heatFlag)
        {
            return await salesRepository.FetchDispatchDetailReportAsync(dispatchId, ifActive, entityId, heatFlag);
        }

        public async Task<DataTable> FetchDispatchMasterInfoAsync(int dispatchId)
        {
            return await salesRepository.FetchDispatchMasterInfoAsync(dispatchId);
        }

        /// <summary>
        /// This is the only async method here that yields a DataSet rather than a DataTable or a
        /// caller-chosen T.
        /// </summary>
        public async Task<DataSet> FetchPackingDetailsAsync(int dispatchId)
        {
            return await salesRepository.FetchPackingDetailsAsync(dispatchId);
        }

        public async Task<DataTable> FetchUserNameAsync(int userId)
        {
            return await salesRepository.FetchUserNameAsync(userId);
        }

        public async Task<DataTable> GetTransferToMachineShopDataAsync(int dispatchId)
        {
            return await salesRepository.GetTransferToMachineShopDataAsync(dispatchId);
        }
    }
}
