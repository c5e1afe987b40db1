using System.Collections.Generic;
using CommonUtilities;
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using BAL.Reports;

namespace DAL
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only inside its own assembly. Every
    /// query goes through the dbContext it receives from BaseRepository.
    /// </summary>
    class StoreRepository : BaseRepository
    {
        /// <summary>
        /// Passes the context straight to BaseRepository. Nothing else is initialised here, so
        /// every method relies on the base class for the dbContext it uses.
        /// </summary>
        public StoreRepository(DbContext dbContext)
            : base(dbContext)
        {
        }

        public DataSet GetRejAndJobOutQtyForCastingTransactionReport (Guid castingId,int metalId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 72));
            paremeters.Add(new Parameter("@CastingID", castingId));
            paremeters.Add(new Parameter("@MetalId", metalId));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Reports", paremeters);
        }

        /// <summary>
        /// All five filters are always sent, so the date range and the isTransection flag are never
        /// left to procedure defaults. Awaiting GetTabularResultAsync keeps the caller's thread
        /// free while the query runs, and any database exception is raised when the returned task
        /// is awaited.
        /// </summary>
        public async Task<DataSet> GetCastingTransectionReport(Guid castingId, int metalId,
             DateTime startDate, DateTime endDate, bool isTransection)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@CastingID", castingId));
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@ProcessDateFrom", startDate));
            paremeters.Add(new Parameter("@ProcessDateTo", endDate));
            paremeters.Add(new Parameter("@IsTransaction", isTransection));

            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "ReportCastingTransection", paremeters);
        }

        public int UpdateWIPDays(int Days)
        {
            // UpdateDeadInventoryDays writes to the same procedure and parameter name but lets the
            // caller choose the @Parameter value, while this method always uses 4.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 4));
            paremeters.Add(new Parameter("@ItemOlderReportDays", Days));
            return dbContext.Update("ReportDataConfiguration", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method takes fifteen arguments. Ids, the casting name, the metal, the batch, the
        /// heat code and the customer group are sent only when they hold a value, so the procedure
        /// can fall back to its own defaults for them. The display flags, entity, plant string,
        /// machine-shop flag, days and customer-wise flag are always sent.
        /// </summary>
        public DataSet GetInventoryReport(Guid castingId, string castingName, Guid customerId, int metalId, int batchId,
            bool showHeatWise,bool isKg, bool showHeatCodeWise, int entityId, string plantId, string heatCode
            , int isMachineShop,int days,bool iscustomerwise,Guid customerGroupId)
        {
            var paremeters = new List<Parameter>();

            // IsNullOrEmpty is an extension method from CommonUtilities. When it reports true for
            // a Guid, @CastingID is left out of the list entirely rather than being sent with a
            // value.
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(castingName)) paremeters.Add(new Parameter("@CastingName", castingName));
            // A zero metalId or batchId means "no filter". For example, metalId = 0 with batchId =
            // 5 sends @batchid only.
            if (metalId != 0) paremeters.Add(new Parameter("@MetalId", metalId));
            if (batchId != 0) paremeters.Add(new Parameter("@batchid", batchId));
            // Unlike castingName, which is checked with IsNullOrWhiteSpace, heatCode is compared
            // only with "". A value made up of spaces, or null, still passes this test and is
            // added.
            if (heatCode != "") paremeters.Add(new Parameter("@HeatCode", heatCode));
            paremeters.Add(new Parameter("@ShowHeatwise", showHeatWise));
            paremeters.Add(new Parameter("@IsKg", isKg));
            paremeters.Add(new Parameter("@ShowHeatCodewise", showHeatCodeWise));
            paremeters.Add(new Parameter("@entityId", entityId));
            // plantId is a string and goes out as @PlantIdString without being checked, so an
            // empty or null value is sent unchanged.
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@IsMachineShop", isMachineShop));
            paremeters.Add(new Parameter("@Days", days));
            paremeters.Add(new Parameter("@IsCustomerWise", iscustomerwise));
            // The customer group filter is added last. Its place in the list does not matter
            // because every parameter is passed by name.
            if (!customerGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@customerGroupId", customerGroupId));
            
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "WIPReport", paremeters);
        }
        public DataTable GetWipProcessCost(Guid castingId, string castingName,int entityId,Guid processId,
                                           int metalId, bool ispendingcost)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!processId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ProcessId", processId));
            if (!string.IsNullOrWhiteSpace(castingName)) paremeters.Add(new Parameter("@CastingName", castingName));
            // Unlike the inventory reports, @MetalId is always sent here, even when metalId is 0,
            // so the procedure receives 0 rather than an omitted parameter.
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@Ispendingcost", ispendingcost));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_WipProcessCost", paremeters);
        }
        /// <summary>
        /// Takes a smaller set of filters than GetInventoryReport: there are no batch, heat or
        /// display flags. The results come from the separate WIP_VALUE_REPORT procedure.
        /// </summary>
        public DataSet GetInventoryReportValueWise(Guid castingId, string castingName, Guid customerId, int metalId,
            int entityId, string plantId, Guid customerGroupId)
        {
            var paremeters = new List<Parameter>();

            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(castingName)) paremeters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0) paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            if (!customerGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@customerGroupId", customerGroupId));
            
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "WIP_VALUE_REPORT", paremeters);
        }

        /// <summary>
        /// The start and end dates, the active, production-date and UOM flags, the entity and the
        /// plant string are always sent. The casting, customer, customer group and casting name are
        /// sent only when present. The table comes back unchanged.
        /// </summary>
        public DataTable GetCustomerWiseStockBreakup(DateTime startDate, DateTime endDate, Guid castingId,
                                                     string castingName, Guid customerId,Guid customerGroupId, bool active,
                                                     bool isProductionDate,bool isUOM, int entityId, string plantId)
        {
            var paremeters = new List<Parameter>();

            // Both dates are added before any check, so the procedure always receives a date range
            // even when no other filter is set.
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerID", customerId));
            if (!customerGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerGroupId", customerGroupId));
            if (!string.IsNullOrWhiteSpace(castingName)) paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@Active", active));
            paremeters.Add(new Parameter("@IsProductionDate", isProductionDate));
            paremeters.Add(new Parameter("@IsUOM", isUOM));
            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
           

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportCustomerWiseStockBreakUp", paremeters);
        }

        /// <summary>
        /// Only the customer filter is optional. When customerId is empty, the procedure gets just
        /// the two dates.
        /// </summary>
        public DataTable GetStockTransferBreakUp(Guid customerId,DateTime startDate, DateTime endDate)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerID", customerId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StockTransferBreakUp", paremeters);
        }

        /// <summary>
        /// Collects up to fourteen filters for ReportCustomerWiseCastingWiseStockBreakUp. The
        /// returned table may then be replaced by a reshaped one, depending on pageType.
        /// </summary>
        public DataTable GetCustomerwiseCastingwiseStockBreakup(DateTime startDate, DateTime endDate, 
                                                                Guid castingId, Guid patternId, string castingName, Guid customerId,
                                                                Guid customerGroupId,int metalId, bool isProductionDate,
                                                                int entityId, string plantId, int pageType,int plantIdInt
                                                                ,bool OrderApprovalRequire)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@TransactionDateFrom", startDate));
            // pageType is always sent as @Type, and it also decides below whether the table is
            // post-processed in C#.
            paremeters.Add(new Parameter("@Type", pageType));
            paremeters.Add(new Parameter("@TransactionDateTo", endDate));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerID", customerId));
            if (!patternId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PatternId", patternId));
            if (!customerGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerGroupId", customerGroupId));
            if (!string.IsNullOrWhiteSpace(castingName)) paremeters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0) paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@IsProductionDate", isProductionDate));
            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            // plantIdInt is a separate numeric plant filter that goes out as @PlantId, and only
            // when it is non-zero. The string plantId is always sent as @PlantIdString.
            if (plantIdInt != 0) paremeters.Add(new Parameter("@PlantId", plantIdInt));
            paremeters.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            // The query runs first. The post-processing below works on this table, so the order of
            // these two steps cannot be swapped.
            DataTable dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportCustomerWiseCastingWiseStockBreakUp", paremeters);
            // With pageType = 0 the procedure's table is returned as it is. With any other value,
            // for example 2, the same table is handed to
            // StockSummaryReport.GetStockTransferBreakUp, and whatever that returns replaces dt.
            if(pageType!=0)
            {
              // A new StockSummaryReport is created on each call. No instance is kept between
              // calls.
              StockSummaryReport objGetStockTransferBreakUp = new StockSummaryReport();
              dt = objGetStockTransferBreakUp.GetStockTransferBreakUp(dt);
         
            }
            return dt;
        }


        /// <summary>
        /// Both filters are optional. If castingId is empty and batchId is 0, the procedure is
        /// called with an empty parameter list.
        /// </summary>
        public DataTable GetHeatWiseInventory(Guid castingId, int batchId)
        {
            var parameters = new List<Parameter>();

            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", castingId));
            if (batchId != 0) parameters.Add(new Parameter("@BatchID", batchId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportHeatWiseInventory", parameters);
        }

        /// <summary>
        /// Builds the excess-stock filters. GetExcessStockReportGradeWise builds exactly the same
        /// list and differs only in the procedure it calls.
        /// </summary>
        public DataTable GetExcessStockReportTotalStockWise(Guid dieId, Guid castingId, string itemName, Guid customerId,
             int metalId,string metalType, bool isShowAll, bool isIncludeSaftyStock, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();

            if (!dieId.IsNullOrEmpty()) parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerID", customerId));
            // The item name and metal type are optional strings, checked with IsNullOrWhiteSpace,
            // so a blank value is left out rather than sent.
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            if (!string.IsNullOrWhiteSpace(metalType)) parameters.Add(new Parameter("@MetalType", metalType));
            if (metalId!=0) parameters.Add(new Parameter("@MetalId", metalId));
            // @IsShowAll is sent as the integer 1 or 0 rather than as a bool. For example,
            // isShowAll = true adds @IsShowAll = 1. The safety-stock flag on the next line is
            // passed as a bool.
            if (isShowAll) parameters.Add(new Parameter("@IsShowAll",1)); else parameters.Add(new Parameter("@IsShowAll", 0));
            parameters.Add(new Parameter("@IsIncludeInSafetyStock", isIncludeSaftyStock));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));

            
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportExcessStockTotalStockWise", parameters);
        }
        /// <summary>
        /// The parameters are the same as in GetExcessStockReportTotalStockWise. Any change to one
        /// list should be checked against the other, since the two procedures receive identical
        /// inputs.
        /// </summary>
        public DataTable GetExcessStockReportGradeWise(Guid dieId, Guid castingId, string itemName, Guid customerId,
           int metalId, string metalType, bool isShowAll, bool isIncludeSaftyStock, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();

            if (!dieId.IsNullOrEmpty()) parameters.Add(new Parameter("@DieID", dieId));
            if (!castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            if (!string.IsNullOrWhiteSpace(metalType)) parameters.Add(new Parameter("@MetalType", metalType));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            if (isShowAll) parameters.Add(new Parameter("@IsShowAll", 1)); else parameters.Add(new Parameter("@IsShowAll", 0));
            parameters.Add(new Parameter("@IsIncludeInSafetyStock", isIncludeSaftyStock));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
 
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportExcessStockGradeWise", parameters);
        }

        public DataTable GetRawMaterialDetailsWithExpiryCard(DateTime startDate, DateTime endDate,
                       Guid itemId, Guid itemTypeId, Guid itemCategoryId, Guid itemGroupId, bool checkExpired, bool shelfLife)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ItemId", itemId));
            if (!itemTypeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ItemTypeId", itemTypeId));
            if (!itemCategoryId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ItemCategoryId", itemCategoryId));
            if (!itemGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ItemGroupId", itemGroupId));
            paremeters.Add(new Parameter("@CheckExpired", checkExpired));
            paremeters.Add(new Parameter("@ShelfLife", shelfLife));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RawMaterialDetailWithExpiryDate", paremeters);
        }

        /// <summary>
        /// The same parameters are used for both procedures. withBatchDetails only decides which
        /// one runs.
        /// </summary>
        public DataTable GetStockTransactionReport(DateTime startDate, DateTime endDate,
            Guid castingId, bool isTransection,int entityId, bool withBatchDetails)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@IssueDateFrom", startDate));
            paremeters.Add(new Parameter("@IssueDateTo", endDate));
            // Although the argument is named castingId, it goes out as @PurchaseItemID, and only
            // when it holds a value.
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemID", castingId));
            paremeters.Add(new Parameter("@IsTransaction", isTransection));
            paremeters.Add(new Parameter("@EntityId", entityId));
            if (withBatchDetails)
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportStockTransectionBatchWise", paremeters);
            else
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportStockTransection", paremeters);
        }

        /// <summary>
        /// Builds one parameter list and runs either the dashboard issue procedure or the
        /// consumption report. The parameter argument is the only thing that decides between the
        /// two.
        /// </summary>
        public DataTable GetConsuptionReport(DateTime startDate, DateTime endDate,
            Guid purchaseItemId, Guid itemGroup, Guid itemSubGroup, int rateType, bool inwardBatchWise, int parameter, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@TransactionDateFrom", startDate) );
            paremeters.Add(new Parameter("@TransactionDateTo", endDate));

            // Turns the numeric rateType into the text the procedure receives. With 1, 2 or 3 the
            // values are "MaxRate", "MinRate" and "AvgRate". Any other value, such as 0, adds no
            // @RateType at all.
            switch (rateType)
            {
                case 1:
                    paremeters.Add(new Parameter("@RateType", "MaxRate"));
                    break;
                case 2:
                    paremeters.Add(new Parameter("@RateType", "MinRate"));
                    break;
                case 3:
                    paremeters.Add(new Parameter("@RateType", "AvgRate"));
                    break;
            }
            if (!purchaseItemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId",purchaseItemId) );
            if (!itemGroup.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemGroupId", itemGroup));
            if (!itemSubGroup.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroup));
            paremeters.Add(new Parameter("@InwardBatchWise", inwardBatchWise));
            paremeters.Add(new Parameter("@EntityId", entityId) );
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            // parameter == 1 runs MaterialIssueForDashBoard. Every other value, including 0, runs
            // ConsumptionReport with the same list.
            if (parameter == 1)
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MaterialIssueForDashBoard", paremeters);
            else
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConsumptionReport", paremeters);
        }

        public DataTable GetCoreStockReport(int parameter, DateTime startDate, DateTime endDate,
            Guid castingId, Guid coreBoxId,int entityId,string plantId,bool UsedFor)
        {
            List<Parameter> paremeters = new List<Parameter>();


            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingId", castingId));
            if (!coreBoxId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CoreId", coreBoxId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@UsedFor", UsedFor));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportCoreStock", paremeters);
        }

        #region Item
        public DataTable GetItemBalancedStockDteWise(bool isStockDeduct, DateTime startDate,
                                                DateTime endDate, Guid itemId, Guid groupId, Guid subGroupId,
                                                Guid typeId,bool isIncludeZero,bool isFloorStockDisplay,int entityId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@IsALL", isStockDeduct));
            paremeters.Add(new Parameter("@TransactionDateFrom", startDate));
            paremeters.Add(new Parameter("@TransactionDateTo",endDate));
            paremeters.Add(new Parameter("@IncludeZero", isIncludeZero));
            paremeters.Add(new Parameter("@IsFloorStockDisplay", isFloorStockDisplay));
            paremeters.Add(new Parameter("@EntityID", entityId));
            // The four item classification filters are independent. Any combination may be sent,
            // and with none the procedure sees only the fixed parameters.
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!groupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemGroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemSubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemTypeId", typeId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PURCHASE_ITEM_WISE_STOCK_BREAKUP", paremeters);

        }
        /// <summary>
        /// Sends the same filters to one of two procedures. isDeadItemList = true runs
        /// GetDeadItemList; false runs PurchaseItemsBatchAgeReport.
        /// </summary>
        public DataTable GetDeadInventoryDetails(int Days, Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId, bool isDeadItemList)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Days", Days));
            paremeters.Add(new Parameter("@EntityID", entityId));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!groupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemGroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemSubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemTypeId", typeId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure,
                isDeadItemList ? "GetDeadItemList" : "PurchaseItemsBatchAgeReport", paremeters);

        }
        public int UpdateDeadInventoryDays(int Days, int parameter)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", parameter));
            paremeters.Add(new Parameter("@ItemOlderReportDays", Days));
            return dbContext.Update("ReportDataConfiguration", paremeters, CommandType.StoredProcedure);
        }

        public DataTable GetGRNWiseStock(DateTime startDate, DateTime endDate,
            Guid itemId, Guid groupId, Guid subGroupId,Guid typeId, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();


            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            paremeters.Add(new Parameter("@EntityId", entityId));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemID", itemId));
            if (!groupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ItemGroupID", groupId));
            if (!subGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@itemSubGroupID", subGroupId));
            if (!typeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@ItemTypeID", typeId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BatchWiseStockDetails", paremeters);
        }
        public DataTable GetAllOutwardData(Guid customerId,Guid purchaseItemId,Guid purchaseOrderId
            ,int entityId, string plantIdString,DateTime  startDate, DateTime endDate)
        {
            var paremeters = new List<Parameter>();
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!purchaseItemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!purchaseOrderId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantIdString));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@Dateto", endDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPendingChallan", paremeters);
        }
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers may receive more than one result
        /// table from ReportInhouseVsPurchaseCastingStock.
        /// </summary>
        public DataSet GetInhouseVsPurchaseCastingStock(Guid castingId,int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingId", castingId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "ReportInhouseVsPurchaseCastingStock", paremeters);
        }
        /// <summary>
        /// Only the item is optional. The batch-wise flag, entity and plant string are always sent
        /// to FetchLastEntryDetailsOfStore.
        /// </summary>
        public DataTable GetLastEntryDeialOfStore(Guid itemId, bool isInwardBatchWise,int entityId,string plantId)
        {
            var paremeters = new List<Parameter>();

            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@IsInwardBatchWise", isInwardBatchWise));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchLastEntryDetailsOfStore", paremeters);
        }

        public DataTable GetAllPendingInwardForStoreSummary(Guid itemId, DateTime startDate,
                  DateTime endDate, int isInward, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 1));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@DateTo", endDate));
            // isInward is compared only with 0. With 0, the literal text "IsInward" is sent as
            // @IsInward. With any other value, such as 1, the parameter is left out.
            if (isInward == 0) paremeters.Add(new Parameter("@IsInward", "IsInward"));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);

        }
        public DataTable GetMaterialInwardForStoreSummary(Guid itemId, DateTime startDate,
                  DateTime endDate, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 2));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@DateTo", endDate));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);

        }
        public DataTable GetMaterialIssueForStoreSummary(Guid itemId, DateTime startDate,
                  DateTime endDate, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 4));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@DateTo", endDate));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);

        }
        public DataTable GetRawMaterialRejectionStoreSummary(Guid itemId, DateTime startDate,
                  DateTime endDate, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 3));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@DateTo", endDate));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);

        }
        public DataTable GetStockRegister(Guid itemId, DateTime startDate,
                  DateTime endDate, bool isStockDeduct, int entityId, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 6));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@DateTo", endDate));
            paremeters.Add(new Parameter("@StockDeduct", isStockDeduct));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);

        }
        public DataTable GetMonthWiseRegister(Guid itemId, DateTime startDate, DateTime endDate, bool isStockDeduct, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 8));
            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            paremeters.Add(new Parameter("@DateFrom", startDate));
            paremeters.Add(new Parameter("@DateTo", endDate));
            paremeters.Add(new Parameter("@StockDeduct", isStockDeduct));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);
        }
        #endregion
        #region Stock

        /// <summary>
        /// The list depends on isCasting. For casting stock, only the casting name, casting id,
        /// entity and plant string are sent to ReportTopInvemtoryFromCasting. Otherwise the dates,
        /// the batch-wise flag, the item filters, the supplier and stockFlag are also sent to
        /// TopInventoryByStore.
        /// </summary>
        public DataTable GetTopInvemtoryByStore(DateTime startDate, DateTime endDate,
             bool isCasting, bool isInwardBatchWise, Guid castingId, Guid customerId, string castingName,
            Guid itemGroupId, Guid itemSubGroupId,Guid itemtypeId, int entityId, string plantId, int stockFlag)
        {
            List<Parameter> parameters = new List<Parameter>();

            // On the casting path the dates, isInwardBatchWise, the group, subgroup, type,
            // customer and stockFlag arguments are all ignored.
            if (!isCasting)
            {

                parameters.Add(new Parameter("@StartDate", startDate));
                parameters.Add(new Parameter("@EndDate", endDate));
                parameters.Add(new Parameter("@IsInwardBatchwise", isInwardBatchWise));
                if (!itemGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", itemGroupId));
                if (!itemSubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroupId));
                if (!itemtypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", itemtypeId));
                // In the purchase-item path customerId is sent as @SupplierId, not @CustomerID.
                if (!customerId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", customerId));
                parameters.Add(new Parameter("@StockFlag", stockFlag));
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            }
            // The same castingId argument maps to @PurchaseItemId for purchase items and to
            // @CastingId for castings. It is omitted on either path when empty.
            if (!castingId.IsNullOrEmpty())
            {
                if(!isCasting)
                parameters.Add(new Parameter("@PurchaseItemId", castingId));
                else
                parameters.Add(new Parameter("@CastingId", castingId));
            }

            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));

            // The same isCasting test picks the procedure, so the parameter names built above
            // always match the procedure that receives them.
            if(isCasting)
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportTopInvemtoryFromCasting", parameters);
            else
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "TopInventoryByStore", parameters);
        }
        public DataTable GetGRNWiseInventoryValue(Guid itemid,Guid itemGroupId,Guid itemSubGroupId,Guid itemtypeId,
            int entityId,string plantId, int stockFlag)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!itemid.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemID", itemid));
            if (!itemGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemGroupID", itemGroupId));
            if (!itemSubGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@itemSubGroupID", itemSubGroupId));
            if (!itemtypeId.IsNullOrEmpty()) parameters.Add(new Parameter("@ItemTypeID", itemtypeId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@StockFlag", stockFlag));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseItemBatchwiseValue", parameters);
        }
        /// <summary>
        /// All three arguments are sent as they are, with no checks, so an empty unit or plant
        /// string is passed through.
        /// </summary>
        public DataTable GetTop5SalesInventoryItems(string unit, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Unit", unit));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure,
                  "Top5SalesInventoryItems", parameters);
        }

        /// <summary>
        /// Only the entity is always sent. The item name is added when it is neither null nor
        /// empty, and each Guid filter when it differs from Guid.Empty. This method uses no
        /// IsNullOrEmpty extension.
        /// </summary>
        public DataTable GetStockOutItemList(int entityId, string plantId, Guid ItemID, string ItemName, Guid ItemGroup
                                , Guid ItemCategory, Guid Itemtype)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@EntityId", entityId));
            if (ItemName != null && ItemName != string.Empty)
            {
                paremeters.Add(new Parameter("@ItemName", ItemName));
            }
            if (ItemID != Guid.Empty) paremeters.Add(new Parameter("@ItemID", ItemID));
            if (ItemGroup != Guid.Empty) paremeters.Add(new Parameter("@ItemGroup", ItemGroup));
            if (ItemCategory != Guid.Empty) paremeters.Add(new Parameter("@ItemCategory", ItemCategory));
            if (Itemtype != Guid.Empty) paremeters.Add(new Parameter("@Itemtype", Itemtype));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ChartStockOutItemList", paremeters);
        }
        
        #region Registers
        /// <summary>
        /// GetItemInventoryDetailsRMDownload builds an identical list. The two methods differ only
        /// in the procedure name, so a new filter should be added to both.
        /// </summary>
        public DataTable GetInventoryDetails(bool includeZero, Guid purchaseItemId,
                     Guid itemType, Guid itemGroup, Guid itemSubGroup, int entityId, string plantId, string PageType,string castingName)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@IncludeZero", includeZero));
            if (!purchaseItemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!itemType.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemTypeId", itemType));
            if (!itemGroup.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemGroupId", itemGroup));
            if (!itemSubGroup.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroup));
            // Here castingName is checked with the IsNullOrWhiteSpace extension from
            // CommonUtilities, called as an instance method, not with string.IsNullOrWhiteSpace.
            if (!castingName.IsNullOrWhiteSpace()) paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@PageType", PageType));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RegisterItemInventoryDetails", paremeters);

        }
        /// <summary>
        /// Uses the same parameters as GetInventoryDetails, with PageType passed as a string, but
        /// runs RegisterInventoryDetailsRMDownload.
        /// </summary>
        public DataTable GetItemInventoryDetailsRMDownload(bool includeZero, Guid purchaseItemId,
                     Guid itemType, Guid itemGroup, Guid itemSubGroup, int entityId, string plantId, string PageType, string castingName)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@IncludeZero", includeZero));
            if (!purchaseItemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!itemType.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemTypeId", itemType));
            if (!itemGroup.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemGroupId", itemGroup));
            if (!itemSubGroup.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroup));
            if (!castingName.IsNullOrWhiteSpace()) paremeters.Add(new Parameter("@CastingName", castingName));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@PageType", PageType));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RegisterInventoryDetailsRMDownload", paremeters);

        }
        public DataTable GetInventoryDetailsFG(bool includeZero, bool isHNSWise, Guid castingId,
            Guid customerId, string itemName, Guid customerCategoryId, Guid customerTypeId, int entityId, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@IncludeZero", includeZero));
            paremeters.Add(new Parameter("@IsHSNWise", isHNSWise));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!customerCategoryId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerCategoryId", customerCategoryId));
            if (!customerTypeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerTypeId", customerTypeId));
            if (!string.IsNullOrWhiteSpace(itemName)) paremeters.Add(new Parameter("@CastingName", itemName));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RegisterInventoryDetailsFG", paremeters);
        }
        public DataTable GetInventoryDetailsFGDownload(bool includeZero, bool isHNSWise, bool gradeWise,
                                                        bool flagForCus, bool active, Guid castingId,
                                                        Guid customerId, string itemName, Guid customerCategoryId,
                                                        Guid customerTypeId, int entityId, string plantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@IncludeZero", includeZero));
            paremeters.Add(new Parameter("@HSNwise", isHNSWise));
            paremeters.Add(new Parameter("@Gradewise", gradeWise));
            paremeters.Add(new Parameter("@Flag", flagForCus));
            paremeters.Add(new Parameter("@Active", active));
            if (!castingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerId", customerId));
            if (!customerCategoryId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerCategoryId", customerCategoryId));
            if (!customerTypeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CustomerTypeId", customerTypeId));
            if (!string.IsNullOrWhiteSpace(itemName)) paremeters.Add(new Parameter("@CastingName", itemName));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RegisterInventoryDetailsFGDownload", paremeters);
        }
        #endregion Registers
        #endregion
        #region Issue
        #region Transfer

        public DataTable GetUnmappedStock(StockRequestContext stockRequestContext)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            // IsUnMapped is always sent. The casting, metal, batch, order transaction and name
            // filters that follow are added only when they hold a value.
            paremeters.Add(new Parameter("@IsUnMapped", stockRequestContext.IsUnMapped));

            if (!stockRequestContext.CastingId.IsNullOrEmpty()) paremeters.Add(new Parameter("@CastingID", stockRequestContext.CastingId));
            if (stockRequestContext.MetalId != 0) paremeters.Add(new Parameter("@MetalID", stockRequestContext.MetalId));
            // BatchId is sent as @PBatchID and OrderTransId as @OrderTranseID. These names differ
            // from the batch and order names used elsewhere in this class.
            if (stockRequestContext.BatchId != 0) paremeters.Add(new Parameter("@PBatchID", stockRequestContext.BatchId));
            if (!stockRequestContext.OrderTransId.IsNullOrEmpty()) paremeters.Add(new Parameter("@OrderTranseID", stockRequestContext.OrderTransId));

            if (!stockRequestContext.CastingName.IsNullOrWhiteSpace()) paremeters.Add(new Parameter("@CastingName", stockRequestContext.CastingName));
            paremeters.Add(new Parameter("@EntityID", stockRequestContext.EntityId));
            paremeters.Add(new Parameter("@PlantIdString", stockRequestContext.PlantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ChangeCastingStockMapping", paremeters);
        }
        #endregion Transfer
        #endregion
        #region Inward
        /// <summary>
        /// This is one of three Material_Issue calls with the selectors 28, 29 and 30. All three
        /// send the entity, plant string and source plant, and the selector is the only thing that
        /// differs.
        /// </summary>
        public DataTable GetPendingTransferForInward(int entityId, string plantId, int fromPlantId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 28));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@FromPlantId", fromPlantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Issue", paremeters);
        }
        public DataTable GetPendingMoldForInward(int entityId, string plantId, int fromPlantId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 29));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@FromPlantId", fromPlantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Issue", paremeters);
        }
        public DataTable GetPendingCoreForInward(int entityId, string plantId, int fromPlantId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 30));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            paremeters.Add(new Parameter("@FromPlantId", fromPlantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Issue", paremeters);
        }
        #endregion Inward
        /// <summary>
        /// The pattern, operator and customer are sent only when set. The dates, the two flags and
        /// the entity are always sent. The plant parameter is always present in some form.
        /// </summary>
        public DataTable GetMoldingReport(DateTime startDate, DateTime endDate, Guid patternID, long operatorId, bool includeZero, bool availableStock, Guid customerID, Int32 entityID, string plantId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            if (patternID != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PatternId", patternID));
            }
            // operatorId is a long, and 0 means no operator filter.
            if (operatorId != 0)
            {
                paremeters.Add(new Parameter("@OperatorId", operatorId));
            }
            paremeters.Add(new Parameter("@IncludeZero", includeZero));
            paremeters.Add(new Parameter("@AvailableStock", availableStock));
            if (customerID != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerID", customerID));
            }
            paremeters.Add(new Parameter("@EntityId", entityID));
            // When plantId equals string.Empty, the integer -1 is sent as @PlantIdString instead
            // of text. Any other value, including null, is passed unchanged.
            if (plantId != string.Empty)
            {
                paremeters.Add(new Parameter("@PlantIdString", plantId));
            }
            else
            {
                paremeters.Add(new Parameter("@PlantIdString", -1));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MoldStockBreakup", paremeters);

        }
        public DataTable PendingReturnReport(Guid customerId, Guid issueId, DateTime dateFrom, DateTime dateTo,string isSandOrDie)
        {
            var paremeters = new List<Parameter>();
            if (customerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", customerId));
            }
            if (issueId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PatternIssueId", issueId));
            }
            paremeters.Add(new Parameter("@DateFrom", dateFrom));
            paremeters.Add(new Parameter("@DateTo", dateTo));
            paremeters.Add(new Parameter("@IsSandDie", isSandOrDie));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingReturnReport", paremeters);
        }

        public DataTable GetMoldRequiredForProduction(Guid patternId, Guid castingId,
            DateTime startDate, DateTime endDate, bool isPlan,Int32 entityID, string plantId,bool moldPlanAuto)
        {
            var paremeters = new List<Parameter>();

            if (patternId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PatternId", patternId));
            }
            if (castingId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CastingId", castingId));
            }
            paremeters.Add(new Parameter("@Startdate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            // isPlan goes out as @PlanOrOrder, and moldPlanAuto is always sent alongside the
            // entity.
            paremeters.Add(new Parameter("@PlanOrOrder", isPlan));
            paremeters.Add(new Parameter("@EntityID", entityID));
            paremeters.Add(new Parameter("@moldPlanAuto", moldPlanAuto));
            if (plantId != string.Empty)
            {
                paremeters.Add(new Parameter("@PlantIdString", plantId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPendingMold", paremeters);

        }

         /// <summary>
         /// The die id and die name are both optional. The name is skipped when null or "". Only
         /// the entity is always sent to DieRetificationReport.
         /// </summary>
         public DataTable FetchDieRetificationData(Guid dieId, string dieName, Int32 entityID)
        {
            var paremeters = new List<Parameter>();
            if (dieId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@DieId", dieId));
            }
            if (dieName != null && dieName !="")
            {
                paremeters.Add(new Parameter("@DieName", dieName));
            }

            paremeters.Add(new Parameter("@EntityId", entityID));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "DieRetificationReport", paremeters);
        }      
        public DataTable GetFillitemolderDaysGetdata()
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportDataConfiguration", paremeters);
        }
        public DataTable GetWIPolderdays()
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportDataConfiguration", paremeters);
        }
        /// <summary>
        /// The casting id is skipped when empty and PlantString when it equals "". printOrderNo is
        /// always sent.
        /// </summary>
        public DataTable Investment_castingReport(Guid castingID, string PlantString,bool printOrderNo)
        {
            var paremeters = new List<Parameter>();

            if (castingID != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CastingId", castingID));
            }
            if (PlantString != "")
            {
                paremeters.Add(new Parameter("@PlantIdString", PlantString));
            }
            paremeters.Add(new Parameter("@PrintOrderNo", printOrderNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Investment_castingReport", paremeters);
        }
        public DataTable GetPurchaseItemWiseStockBreakup(Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId,
                                                DateTime startDate, DateTime endDate, bool isIncludeZero, bool isFloorStockDisplay,int PlantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            paremeters.Add(new Parameter("@IncludeZero", isIncludeZero));

            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!groupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@GroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@SubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@TypeId", typeId));
            paremeters.Add(new Parameter("@isFloorStockDisplay", isFloorStockDisplay));
            paremeters.Add(new Parameter("@PlantId", PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PurchaseItemWiseStockBreakup", paremeters);
        }

        public int Insert_ProcessRate( string dataXML,int uomId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            paremeters.Add(new Parameter("@DataXML", dataXML));
            paremeters.Add(new Parameter("@UOMId", uomId));
            // Adds a parameter with Direction set to ReturnValue so that the procedure's return
            // code can be captured. Whether Update returns that value or another count is decided
            // inside dbContext.
            paremeters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.Update("Sp_WipProcessCost", paremeters, CommandType.StoredProcedure);
        }
        public async Task<DataTable> GetBatchWiseStockBreakup(StockRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
           
            parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));

            // PlantId is text on the context and is converted to a short. A non-numeric value
            // raises FormatException, and a value outside the Int16 range, such as "40000", raises
            // OverflowException, before any query runs.
            if (obj.PlantId != null && obj.PlantId != "")
                parameters.Add(new Parameter("@PlantId", Convert.ToInt16(obj.PlantId)));

            parameters.Add(new Parameter("@IsOnfloor", obj.IsOnfloor));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Inventory", parameters);
        }

        public async Task<DataSet> GetJobOutBreakUpByCastingId(Guid castingId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@CastingID", castingId));

            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SP_JobOut", parameters);
        }
        /// <summary>
        /// Uses the same filters as GetPurchaseItemWiseStockBreakup but without the floor-stock
        /// flag, and reads from FloorValueReport instead.
        /// </summary>
        public DataTable GetPurchaseItemWiseFloorStockBreakup(Guid itemId, Guid groupId, Guid subGroupId, Guid typeId, int entityId,
                                             DateTime startDate, DateTime endDate, bool isIncludeZero, int PlantId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            paremeters.Add(new Parameter("@IncludeZero", isIncludeZero));

            if (!itemId.IsNullOrEmpty()) paremeters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!groupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@GroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) paremeters.Add(new Parameter("@SubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) paremeters.Add(new Parameter("@TypeId", typeId));
            paremeters.Add(new Parameter("@PlantId", PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FloorValueReport", paremeters);
        }
    }

}
