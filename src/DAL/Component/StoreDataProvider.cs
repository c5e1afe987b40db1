/*
 * Three sealed providers each hold a StoreRepository received through an internal constructor.
 * Every public method forwards to the repository method of the same name, passing its arguments in
 * the order they arrive. The repository's DataTable, DataSet or int comes back unchanged. Most
 * members are synchronous and block the caller; the few that return a Task await the repository
 * call. Apart from the repository reference, no state is kept, so providers built over one
 * repository share whatever that repository holds.
 */
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Because the constructor is internal, only code in this assembly can build the provider. The
    /// repository is stored without a null check, so a null repository throws
    /// NullReferenceException on the first method call.
    /// </summary>
    public sealed class CastingStockDataProvider : BaseDataProvider
    {
        StoreRepository storeRepository;
        internal CastingStockDataProvider(StoreRepository storeRepository)
        {
            this.storeRepository = storeRepository;
        }

        /// <summary>
        /// This synchronous pass-through returns the repository's DataSet, with castingId and
        /// metalId forwarded unchanged.
        /// </summary>
        public DataSet GetRejAndJobOutQtyForCastingTransactionReport(Guid castingId, int metalId)
        { return storeRepository.GetRejAndJobOutQtyForCastingTransactionReport(castingId, metalId); }

        /// <summary>
        /// Unlike the async providers in the other files, this awaits the repository task without
        /// ConfigureAwait(false), so it resumes on the captured synchronization context when one
        /// exists.
        /// </summary>
        public async Task<DataSet> GetCastingTransectionReport(Guid castingId, int metalId, DateTime startDate, DateTime endDate, bool isTransection)
        { return await storeRepository.GetCastingTransectionReport(castingId, metalId, startDate, endDate, isTransection); }

        /// <summary>
        /// No range check is made on Days here, so zero or negative values reach the repository
        /// untouched.
        /// </summary>
        public int UpdateWIPDays(int Days)
        { return storeRepository.UpdateWIPDays(Days); }

        /// <summary>
        /// Fifteen arguments are forwarded in exactly this order. There are four bools and five
        /// ints among them, and isMachineShop is an int rather than a bool, so a reordering on
        /// either side still compiles and silently swaps values.
        /// </summary>
        public DataSet GetInventoryReport(Guid castingId, string castingName, Guid customerId, int metalId, int batchId, bool showHeatWise, bool isKg, bool showHeatCodeWise, int entityId, string plantId, string heatCode, int isMachineShop, int days, bool iscustomerwise, Guid customerGroupId)
        { return storeRepository.GetInventoryReport(castingId, castingName, customerId, metalId, batchId, showHeatWise, isKg, showHeatCodeWise, entityId, plantId, heatCode, isMachineShop, days, iscustomerwise, customerGroupId); }

        public DataTable GetWipProcessCost(Guid castingId, string castingName, int entityId, Guid processId, int metalId, bool ispendingcost)
        { return storeRepository.GetWipProcessCost(castingId, castingName, entityId, processId, metalId, ispendingcost); }

        /// <summary>
        /// This takes a subset of the GetInventoryReport filters, with no batch, heat or day
        /// options, and keeps their relative order.
        /// </summary>
        public DataSet GetInventoryReportValueWise(Guid castingId, string castingName, Guid customerId, int metalId, int entityId, string plantId, Guid customerGroupId)
        { return storeRepository.GetInventoryReportValueWise(castingId, castingName, customerId, metalId, entityId, plantId, customerGroupId); }

        /// <summary>
        /// The dates come first here. No check is made that startDate precedes endDate before
        /// forwarding.
        /// </summary>
        public DataTable GetCustomerWiseStockBreakup(DateTime startDate, DateTime endDate, Guid castingId, string castingName, Guid customerId, Guid customerOrderId, bool active, bool isProductionDate, bool isUOM, int entityId, string plantId)
        { return storeRepository.GetCustomerWiseStockBreakup(startDate, endDate, castingId, castingName, customerId, customerOrderId, active, isProductionDate, isUOM, entityId, plantId); }
        public DataTable GetStockTransferBreakUp(Guid customerId, DateTime startDate, DateTime endDate)
        { return storeRepository.GetStockTransferBreakUp(customerId, startDate, endDate); }
        /// <summary>
        /// The plant is carried both as the string plantId and as the int plantIdInt. Both are
        /// forwarded side by side, and neither is derived from the other here.
        /// </summary>
        public DataTable GetCustomerwiseCastingwiseStockBreakup(DateTime startDate, DateTime endDate, Guid castingId, Guid patternId, string castingName, Guid customerId, Guid customerGroupId, int metalId, bool isProductionDate, int entityId, string plantId, int pageType, int plantIdInt, bool OrderApprovalRequire)
        { return storeRepository.GetCustomerwiseCastingwiseStockBreakup(startDate, endDate, castingId, patternId, castingName, customerId, customerGroupId, metalId, isProductionDate, entityId, plantId, pageType, plantIdInt, OrderApprovalRequire); }

        public DataTable GetHeatWiseInventory(Guid castingId, int batchId)
        { return storeRepository.GetHeatWiseInventory(castingId, batchId); }

        /// <summary>
        /// GetExcessStockReportTotalStockWise and GetExcessStockReportGradeWise have identical
        /// parameter lists and differ only in the repository method they call. A caller picks the
        /// report by choosing the method, not by passing a flag.
        /// </summary>
        public DataTable GetExcessStockReportTotalStockWise(Guid dieId, Guid castingId, string itemName, Guid customerId, int metalId, string metalType, bool isShowAll, bool isIncludeSaftyStock, int entityId, string plantId)
        { return storeRepository.GetExcessStockReportTotalStockWise(dieId, castingId, itemName, customerId, metalId, metalType, isShowAll, isIncludeSaftyStock, entityId, plantId); }

        public DataTable GetExcessStockReportGradeWise(Guid dieId, Guid castingId, string itemName, Guid customerId, int metalId, string metalType, bool isShowAll, bool isIncludeSaftyStock, int entityId, string plantId)
        { return storeRepository.GetExcessStockReportGradeWise(dieId, castingId, itemName, customerId, metalId, metalType, isShowAll, isIncludeSaftyStock, entityId, plantId); }

        /// <summary>
        /// The XML payload is passed as a raw string. No parsing or validation happens here, so
        /// empty or malformed text reaches the repository along with uomId.
        /// </summary>
        public int Insert_ProcessRate(string dataXML, int uomId)
        { return storeRepository.Insert_ProcessRate(dataXML, uomId); }
    }

    public sealed class ItemStockDataProvider : BaseDataProvider
    {
        StoreRepository storeRepository;
        internal ItemStockDataProvider(StoreRepository storeRepository)
        {
            this.storeRepository = storeRepository;
        }

        /// <summary>
        /// The two trailing bools, checkExpired and shelfLife, follow the date range and four Guid
        /// filters and are forwarded as given.
        /// </summary>
        public DataTable GetRawMaterialDetailsWithExpiryCard(DateTime startDate, DateTime endDate, Guid itemId, Guid itemTypeId, Guid itemCategoryId, Guid itemGroupId, bool checkExpired, bool shelfLife)
        { return storeRepository.GetRawMaterialDetailsWithExpiryCard(startDate, endDate, itemId, itemTypeId, itemCategoryId, itemGroupId, checkExpired, shelfLife); }
        public DataTable GetStockTransactionReport(DateTime startDate, DateTime endDate, Guid castingId, bool isTransection, int entityId, bool withBatchDetails)
        { return storeRepository.GetStockTransactionReport(startDate, endDate, castingId, isTransection, entityId, withBatchDetails); }

        /// <summary>
        /// isStockDeduct leads the list here, while GetStockRegister in StoreDataProvider takes it
        /// after the dates.
        /// </summary>
        public DataTable GetItemBalancedStockDteWise(bool isStockDeduct, DateTime startDate, DateTime endDate, Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, bool isIncludeZero, bool isFloorStockDisplay, int entityId)
        { return storeRepository.GetItemBalancedStockDteWise(isStockDeduct, startDate, endDate, itemId, groupId, subGroupId, typeId, isIncludeZero, isFloorStockDisplay, entityId); }
        /// <summary>
        /// isDeadItemList defaults to false. The provider always passes the value explicitly, so
        /// any default declared on the repository method is not used through this path.
        /// </summary>
        public DataTable GetDeadInventoryDetails(int Days, Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId, bool isDeadItemList = false)
        { return storeRepository.GetDeadInventoryDetails(Days, itemId, groupId, subGroupId, typeId, entityId, isDeadItemList); }
        /// <summary>
        /// When a caller omits parameter, the value 2 is what reaches the repository.
        /// </summary>
        public int UpdateDeadInventoryDays(int Days, int parameter = 2)
        { return storeRepository.UpdateDeadInventoryDays(Days, parameter); }

        public DataTable GetGRNWiseStock(DateTime startDate, DateTime endDate, Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId)
        { return storeRepository.GetGRNWiseStock(startDate, endDate, itemId, groupId, subGroupId, typeId, entityId); }

        /// <summary>
        /// stockFlag defaults to 0 and is passed on explicitly. isCasting and isInwardBatchWise are
        /// adjacent bools, so their order must match the repository exactly.
        /// </summary>
        public DataTable GetTopInvemtoryByStore(DateTime startDate, DateTime endDate, bool isCasting, bool isInwardBatchWise, Guid castingId, Guid customerId, string castingName, Guid itemGroupId, Guid itemSubGroupId, Guid itemtypeId, int entityId, string plantId, int stockFlag = 0)
        { return storeRepository.GetTopInvemtoryByStore(startDate, endDate, isCasting, isInwardBatchWise, castingId, customerId, castingName, itemGroupId, itemSubGroupId, itemtypeId, entityId, plantId, stockFlag); }

        /// <summary>
        /// This shares the stockFlag default of 0 with GetTopInvemtoryByStore but has no date
        /// range.
        /// </summary>
        public DataTable GetGRNWiseInventoryValue(Guid itemid, Guid itemGroupId, Guid itemSubGroupId, Guid itemtypeId, int entityId, string plantId, int stockFlag = 0)
        { return storeRepository.GetGRNWiseInventoryValue(itemid, itemGroupId, itemSubGroupId, itemtypeId, entityId, plantId, stockFlag); }

        /// <summary>
        /// entityId and plantId come first here, not last as in most methods in this file.
        /// </summary>
        public DataTable GetStockOutItemList(int entityId, string plantId, Guid ItemID, string ItemName, Guid ItemGroup, Guid ItemCategory, Guid Itemtype)
        { return storeRepository.GetStockOutItemList(entityId, plantId, ItemID, ItemName, ItemGroup, ItemCategory, Itemtype); }
    }


    public sealed class StoreDataProvider : BaseDataProvider
    {
        StoreRepository storeRepository;
        internal StoreDataProvider(StoreRepository storeRepository)
        {
            this.storeRepository = storeRepository;
        }

        #region ==> Get
        /// <summary>
        /// rateType and parameter are ints forwarded without interpretation, and inwardBatchWise
        /// sits between them.
        /// </summary>
        public DataTable GetConsuptionReport(DateTime startDate, DateTime endDate, Guid purchaseItemId, Guid itemGroup, Guid itemSubGroup, int rateType, bool inwardBatchWise, int parameter, int entityId, string plantId)
        { return storeRepository.GetConsuptionReport(startDate, endDate, purchaseItemId, itemGroup, itemSubGroup, rateType, inwardBatchWise, parameter, entityId, plantId); }
        /// <summary>
        /// parameter is the first argument here, and UsedFor is the last.
        /// </summary>
        public DataTable GetCoreStockReport(int parameter, DateTime startDate, DateTime endDate, Guid castingId, Guid coreBoxId, int entityId, string plantId, bool UsedFor)
        { return storeRepository.GetCoreStockReport(parameter, startDate, endDate, castingId, coreBoxId, entityId, plantId, UsedFor); }
        /// <summary>
        /// The plant filter is named plantIdString here and sits before the date range.
        /// </summary>
        public DataTable GetAllOutwardData(Guid customerId, Guid purchaseItemId, Guid purchaseOrderId, int entityId, string plantIdString, DateTime startDate, DateTime endDate)
        { return storeRepository.GetAllOutwardData(customerId, purchaseItemId, purchaseOrderId, entityId, plantIdString, startDate, endDate); }
        /// <summary>
        /// A DataSet is returned, so callers read one or more tables from it rather than a single
        /// DataTable.
        /// </summary>
        public DataSet GetInhouseVsPurchaseCastingStock(Guid castingId, int entityId, string plantId)
        { return storeRepository.GetInhouseVsPurchaseCastingStock(castingId, entityId, plantId); }
        public DataTable GetLastEntryDeialOfStore(Guid itemId, bool isInwardBatchWise, int entityId, string plantId)
        { return storeRepository.GetLastEntryDeialOfStore(itemId, isInwardBatchWise, entityId, plantId); }
        /// <summary>
        /// isInward is an int, not a bool. Like the three summaries below it, this takes no
        /// entityId.
        /// </summary>
        public DataTable GetAllPendingInwardForStoreSummary(Guid itemId, DateTime startDate, DateTime endDate, int isInward, string plantId)
        { return storeRepository.GetAllPendingInwardForStoreSummary(itemId, startDate, endDate, isInward, plantId); }
        /// <summary>
        /// GetMaterialInwardForStoreSummary, GetMaterialIssueForStoreSummary and
        /// GetRawMaterialRejectionStoreSummary share one signature and differ only in the
        /// repository method called.
        /// </summary>
        public DataTable GetMaterialInwardForStoreSummary(Guid itemId, DateTime startDate, DateTime endDate, string plantId)
        { return storeRepository.GetMaterialInwardForStoreSummary(itemId, startDate, endDate, plantId); }
        public DataTable GetMaterialIssueForStoreSummary(Guid itemId, DateTime startDate, DateTime endDate, string plantId)
        { return storeRepository.GetMaterialIssueForStoreSummary(itemId, startDate, endDate, plantId); }
        public DataTable GetRawMaterialRejectionStoreSummary(Guid itemId, DateTime startDate, DateTime endDate, string plantId)
        { return storeRepository.GetRawMaterialRejectionStoreSummary(itemId, startDate, endDate, plantId); }
        /// <summary>
        /// GetStockRegister and GetMonthWiseRegister take identical arguments, and the choice of
        /// method selects the repository query.
        /// </summary>
        public DataTable GetStockRegister(Guid itemId, DateTime startDate, DateTime endDate, bool isStockDeduct, int entityId, string plantId)
        { return storeRepository.GetStockRegister(itemId, startDate, endDate, isStockDeduct, entityId, plantId); }
        public DataTable GetMonthWiseRegister(Guid itemId, DateTime startDate, DateTime endDate, bool isStockDeduct, int entityId, string plantId)
        { return storeRepository.GetMonthWiseRegister(itemId, startDate, endDate, isStockDeduct, entityId, plantId); }
        /// <summary>
        /// unit is forwarded as a string without being checked against any set of values.
        /// </summary>
        public DataTable GetTop5SalesInventoryItems(string unit, int entityId, string plantId)
        { return storeRepository.GetTop5SalesInventoryItems(unit, entityId, plantId); }
        /// <summary>
        /// GetInventoryDetails and GetItemInventoryDetailsRMDownload share one parameter list, with
        /// PageType passed as a string.
        /// </summary>
        public DataTable GetInventoryDetails(bool includeZero, Guid purchaseItemId, Guid itemType, Guid itemGroup, Guid itemSubGroup, int entityId, string plantId, string PageType, string castingName)
        { return storeRepository.GetInventoryDetails(includeZero, purchaseItemId, itemType, itemGroup, itemSubGroup, entityId, plantId, PageType, castingName); }
        public DataTable GetItemInventoryDetailsRMDownload(bool includeZero, Guid purchaseItemId, Guid itemType, Guid itemGroup, Guid itemSubGroup, int entityId, string plantId, string PageType, string castingName)
        { return storeRepository.GetItemInventoryDetailsRMDownload(includeZero, purchaseItemId, itemType, itemGroup, itemSubGroup, entityId, plantId, PageType, castingName); }
        public DataTable GetInventoryDetailsFG(bool includeZero, bool isHNSWise, Guid castingId, Guid customerId, string itemName, Guid customerCategoryId, Guid customerTypeId, int entityId, string plantId)
        { return storeRepository.GetInventoryDetailsFG(includeZero, isHNSWise, castingId, customerId, itemName, customerCategoryId, customerTypeId, entityId, plantId); }
        /// <summary>
        /// Compared with GetInventoryDetailsFG, this adds gradeWise, flagForCus and active between
        /// isHNSWise and castingId, giving five adjacent bools whose order must match.
        /// </summary>
        public DataTable GetInventoryDetailsFGDownload(bool includeZero, bool isHNSWise, bool gradeWise, bool flagForCus, bool active, Guid castingId, Guid customerId, string itemName, Guid customerCategoryId, Guid customerTypeId, int entityId, string plantId)
        { return storeRepository.GetInventoryDetailsFGDownload(includeZero, isHNSWise, gradeWise, flagForCus, active, castingId, customerId, itemName, customerCategoryId, customerTypeId, entityId, plantId); }
        /// <summary>
        /// This takes a StockRequestContext object instead of separate filters, so fields can be
        /// added to that model without changing this signature.
        /// </summary>
        public DataTable GetUnmappedStock(DAL.Models.StockRequestContext stockRequestContext)
        { return storeRepository.GetUnmappedStock(stockRequestContext); }
        /// <summary>
        /// The three pending-for-inward methods share the arguments entityId, plantId and
        /// fromPlantId, where fromPlantId is an int and plantId is a string.
        /// </summary>
        public DataTable GetPendingTransferForInward(int entityId, string plantId, int fromPlantId)
        { return storeRepository.GetPendingTransferForInward(entityId, plantId, fromPlantId); }
        public DataTable GetPendingMoldForInward(int entityId, string plantId, int fromPlantId)
        { return storeRepository.GetPendingMoldForInward(entityId, plantId, fromPlantId); }
        public DataTable GetPendingCoreForInward(int entityId, string plantId, int fromPlantId)
        { return storeRepository.GetPendingCoreForInward(entityId, plantId, fromPlantId); }
        /// <summary>
        /// operatorId is the only long parameter in this file, and includeZero and availableStock
        /// are adjacent bools.
        /// </summary>
        public DataTable GetMoldingReport(DateTime startDate, DateTime endDate, Guid patternID, long operatorId, bool includeZero, bool availableStock, Guid customerID, int entityID, string plantId)
        { return storeRepository.GetMoldingReport(startDate, endDate, patternID, operatorId, includeZero, availableStock, customerID, entityID, plantId); }

        /// <summary>
        /// isSandOrDie is a string and is forwarded without checking its value.
        /// </summary>
        public DataTable PendingReturnReport(Guid customerId, Guid issueId, DateTime dateFrom, DateTime dateTo, string isSandOrDie)
        { return storeRepository.PendingReturnReport(customerId, issueId, dateFrom, dateTo, isSandOrDie); }
        public DataTable GetMoldRequiredForProduction(Guid patternId, Guid castingId, DateTime startDate, DateTime endDate, bool isPlan, int entityID, string plantId, bool moldPlanAuto)
        { return storeRepository.GetMoldRequiredForProduction(patternId, castingId, startDate, endDate, isPlan, entityID, plantId, moldPlanAuto); }
        /// <summary>
        /// Both dieId and dieName are passed through, even when one of them is empty.
        /// </summary>
        public DataTable FetchDieRetificationData(Guid dieId, string dieName, int entityID)
        { return storeRepository.FetchDieRetificationData(dieId, dieName, entityID); }

        /// <summary>
        /// This and GetWIPolderdays take no arguments, so no entity or plant filter is passed.
        /// </summary>
        public DataTable GetFillitemolderDaysGetdata()
        { return storeRepository.GetFillitemolderDaysGetdata(); }
        public DataTable GetWIPolderdays()
        { return storeRepository.GetWIPolderdays(); }
        public DataTable Investment_castingReport(Guid castingID, string PlantIdString, bool printOrderNo)
        { return storeRepository.Investment_castingReport(castingID, PlantIdString, printOrderNo); }
        /// <summary>
        /// PlantId is an int here and entityId precedes the dates, unlike the string plantId used
        /// by most methods in this class.
        /// </summary>
        public DataTable GetPurchaseItemWiseStockBreakup(Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId, DateTime startDate, DateTime endDate, bool isIncludeZero, bool isFloorStockDisplay, int PlantId)
        { return storeRepository.GetPurchaseItemWiseStockBreakup(itemId, groupId, subGroupId, typeId, entityId, startDate, endDate, isIncludeZero, isFloorStockDisplay, PlantId); }
        /// <summary>
        /// This matches GetPurchaseItemWiseStockBreakup except that isFloorStockDisplay is dropped.
        /// </summary>
        public DataTable GetPurchaseItemWiseFloorStockBreakup(Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId, DateTime startDate, DateTime endDate, bool isIncludeZero, int PlantId)
        { return storeRepository.GetPurchaseItemWiseFloorStockBreakup(itemId, groupId, subGroupId, typeId, entityId, startDate, endDate, isIncludeZero, PlantId); }

        /// <summary>
        /// It awaits without ConfigureAwait(false). A null obj is not checked here and reaches the
        /// repository as null.
        /// </summary>
        public async Task<DataTable> GetBatchWiseStockBreakup(DAL.Models.StockRequestContext obj)
        {
            return await storeRepository.GetBatchWiseStockBreakup(obj);
        }

        /// <summary>
        /// The DataSet is returned once the repository task completes, and any exception from that
        /// task propagates to the caller through the await.
        /// </summary>
        public async Task<DataSet> GetJobOutBreakUpByCastingId(Guid castingId)
        { return await storeRepository.GetJobOutBreakUpByCastingId(castingId); }

        #endregion ==> Get
    }
}
