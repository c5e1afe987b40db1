/*
 * Builds parameter lists for stored procedures about purchase items, their groups, categories and
 * types, price trends, lookups and bulk import, and runs them through the dbContext inherited from
 * BaseRepository. Most methods start a new list of Parameter objects, put a numeric @parameter
 * value first, add their filters and return the result as a DataTable, a DataSet or, for the
 * generic methods, an enumerable of T. Several methods call the same procedure, such as
 * Purchase_Item_Master, PurchasePriceTrendChart or SP_PurchaseItem_Lookups, and differ only in
 * that leading number and in which filters they send. Optional Guid filters are sent only when
 * they are not Guid.Empty. The import method opens its own SqlConnection from dbContext's
 * connection string so it can pass three DataTables as table-valued parameters.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Internal repository that holds no state of its own; every method uses only the inherited
    /// dbContext and its arguments, so calls do not depend on each other and can run in any order.
    /// </summary>
    internal class ItemRepository : BaseRepository
    {
        /// <summary>
        /// Hands the shared context to BaseRepository, which exposes it as the dbContext member
        /// used by every method below.
        /// </summary>
        public ItemRepository(DbContext dbContext) : base(dbContext)
        {
        }


        /// <summary>
        /// Sends the leading value 34 to Purchase_Item_Master and returns the first table
        /// synchronously. Of the request context, the Guid filters are optional and the flags,
        /// EntityId and PageType are always sent.
        /// </summary>
        public System.Data.DataTable GetItemName(ItemRequestContext itemRequestContext)
        {
            var paremeters = new List<Parameter>();

            //Parameter to get item name
            paremeters.Add(new Parameter("@parameter", 34));

            // An empty Guid counts as "not given", so the parameter is left out of the call and
            // the procedure gets no value for it from this method. For example, a context with
            // only ItemGroupId set adds @PurchaseItemGroupId but not @SysDepartmentID,
            // @PurchaseItemCategoryId or @PurchaseItemTypeId.
            if (itemRequestContext.SysDepartmentId != Guid.Empty)
                paremeters.Add(new Parameter("@SysDepartmentID", itemRequestContext.SysDepartmentId));

            if (itemRequestContext.ItemGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemGroupId", itemRequestContext.ItemGroupId));

            if (itemRequestContext.ItemSubGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemCategoryId", itemRequestContext.ItemSubGroupId));

            if (itemRequestContext.ItemTypeId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemTypeId", itemRequestContext.ItemTypeId));

            // From here on, the flags and ids are added whatever their values, so false or zero
            // reach the procedure as real arguments rather than being omitted.
            paremeters.Add(new Parameter("@EntityId", itemRequestContext.EntityId));
            paremeters.Add(new Parameter("@OnlyPurchaseItem", itemRequestContext.OnlyPurchaseItem));
            paremeters.Add(new Parameter("@AllItem", itemRequestContext.AllItem));
            paremeters.Add(new Parameter("@PageType", itemRequestContext.PageType));
            // Unlike GetItemCode, this method can narrow the result to one purchase item, and it
            // also sends @OnlyIssueAsConsumed.
            if (itemRequestContext.PurchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItem_Id", itemRequestContext.PurchaseItemId));
            paremeters.Add(new Parameter("@IsAllLoad", itemRequestContext.IsAllLoad));
            paremeters.Add(new Parameter("@OnlyIssueAsConsumed", itemRequestContext.OnlyIssueAsConsumed));
            paremeters.Add(new Parameter("@IsOnlyAssemblyMethod", itemRequestContext.IsOnlyAssemblyMethod));
            if (itemRequestContext.CustomerId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerId", itemRequestContext.CustomerId)); //customerID
            // Calls dbContext synchronously on the caller's thread.
            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);

        }

        public System.Data.DataTable GetItemCode(ItemRequestContext itemRequestContext)
        {
            var paremeters = new List<Parameter>();

            //Parameter to get item Code
            paremeters.Add(new Parameter("@parameter", 7));

            if (itemRequestContext.SysDepartmentId != Guid.Empty)
                paremeters.Add(new Parameter("@SysDepartmentID", itemRequestContext.SysDepartmentId));

            if (itemRequestContext.ItemGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemGroupId", itemRequestContext.ItemGroupId));

            if (itemRequestContext.ItemSubGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemCategoryId", itemRequestContext.ItemSubGroupId));

            if (itemRequestContext.ItemTypeId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemTypeId", itemRequestContext.ItemTypeId));


            paremeters.Add(new Parameter("@EntityId", itemRequestContext.EntityId));
            paremeters.Add(new Parameter("@OnlyPurchaseItem", itemRequestContext.OnlyPurchaseItem));
            paremeters.Add(new Parameter("@AllItem", itemRequestContext.AllItem));
            paremeters.Add(new Parameter("@IsAllLoad", itemRequestContext.IsAllLoad));
            paremeters.Add(new Parameter("@PageType", itemRequestContext.PageType));
            paremeters.Add(new Parameter("@IsOnlyAssemblyMethod", itemRequestContext.IsOnlyAssemblyMethod));

            if (itemRequestContext.CustomerId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerId", itemRequestContext.CustomerId)); //customerID

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);

        }

        public System.Data.DataSet GetPurchaseItems(long entityId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@entityId", entityId));
            return dbContext.GetTabularResult<System.Data.DataSet>(
                        CommandType.StoredProcedure, "SP_Bulk_PurchaseItem_Out",
                        paremeters);
        }

        public async Task<System.Data.DataTable> GetPurchaseItemNames(long entityId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 58));
            paremeters.Add(new Parameter("@EntityID", entityId));

            return await dbContext.GetTabularResultAsync<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);

        }

        /// <summary>
        /// Sends value 1 and the entity id to PurchasePriceTrendChart. The parameterless
        /// GetPurchaseItems below sends the same value 1 to the same procedure but with no entity
        /// id.
        /// </summary>
        public async Task<System.Data.DataTable> GetPurchaseItemsPriceTrend(long entityId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@EntityID", entityId));

            return await dbContext.GetTabularResultAsync<System.Data.DataTable>(CommandType.StoredProcedure, "PurchasePriceTrendChart", paremeters);

        }

        /// <summary>
        /// Sends value 3 with both the entity id and the item id. The item id is added even when it
        /// is Guid.Empty, because there is no empty check here.
        /// </summary>
        public async Task<System.Data.DataTable> GetPurchaseItemsPriceTrendSupplier(long entityId, Guid purchaseitemId)
        {
            var paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            paremeters.Add(new Parameter("@EntityID", entityId));
            paremeters.Add(new Parameter("@PurchaseItemId", purchaseitemId));

            return await dbContext.GetTabularResultAsync<System.Data.DataTable>(CommandType.StoredProcedure, "PurchasePriceTrendChart", paremeters);

        }

        /// <summary>
        /// Sends value 4 to PurchaseItemTypeCategoryGroupDetails. isPurchaseItem is an int passed
        /// as is, so any number the caller gives reaches the procedure unchanged.
        /// </summary>
        public System.Data.DataTable GetItemType(int entityId, int isPurchaseItem)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get item type
            paremeters.Add(new Parameter("@parameter", 4));

            paremeters.Add(new Parameter("@entityId", entityId));
            paremeters.Add(new Parameter("@IsPurchaseItem", isPurchaseItem));


            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", paremeters);
        }

        public System.Data.DataTable GetItemSubGroup(int entityId, Guid itemGroupId, int isPurchaseItem)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get item sub group
            paremeters.Add(new Parameter("@parameter", 5));

            paremeters.Add(new Parameter("@entityId", entityId));

            if (itemGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemGroupID", itemGroupId));

            paremeters.Add(new Parameter("@IsPurchaseItem", isPurchaseItem));


            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", paremeters);
        }

        /// <summary>
        /// Same procedure with value 6, sending only the entity id and the purchase-item flag.
        /// </summary>
        public System.Data.DataTable GetItemGroup(int entityId, int isPurchaseItem)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get item group
            paremeters.Add(new Parameter("@parameter", 6));

            paremeters.Add(new Parameter("@entityId", entityId));

            paremeters.Add(new Parameter("@IsPurchaseItem", isPurchaseItem));


            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", paremeters);
        }

        public System.Data.DataTable GetItemNameFromItemCode(ItemRequestContext itemRequestContext)
        {
            var paremeters = new List<Parameter>();

            //Parameter to get item Details
            paremeters.Add(new Parameter("@parameter", 2));


            if (itemRequestContext.PurchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@ItemId", itemRequestContext.PurchaseItemId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PendingInward", paremeters);

        }

        public System.Data.DataTable GetItemNameItemCodeDetails(ItemRequestContext itemRequestContext)
        {
            var paremeters = new List<Parameter>();

            //Parameter to get item Details
            paremeters.Add(new Parameter("@parameter", 67));

            if (itemRequestContext.PurchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItem_Id", itemRequestContext.PurchaseItemId));

            if (itemRequestContext.ItemGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemGroupId", itemRequestContext.ItemGroupId));

            if (itemRequestContext.ItemSubGroupId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemCategoryId", itemRequestContext.ItemSubGroupId));

            if (itemRequestContext.ItemTypeId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemTypeId", itemRequestContext.ItemTypeId));

            paremeters.Add(new Parameter("@entityId", itemRequestContext.EntityId));
            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);

        }

        /// <summary>
        /// Sends value 68 to Purchase_Item_Master. The item id is added only when it is not
        /// Guid.Empty.
        /// </summary>
        public System.Data.DataTable GetItemParameter(Guid purchaseItemId)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get item parameters
            paremeters.Add(new Parameter("@parameter", 68));


            if (purchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItem_Id", purchaseItemId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }

        /// <summary>
        /// Same pattern as GetItemParameter with value 70.
        /// </summary>
        public System.Data.DataTable GetSupplierProductionDetail(Guid purchaseItemId)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get supplier production detail
            paremeters.Add(new Parameter("@parameter", 70));


            if (purchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItem_Id", purchaseItemId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }

        /// <summary>
        /// Calls StoreSummary with value 5. That number belongs to this procedure and has no link
        /// to the 5 used with PurchaseItemTypeCategoryGroupDetails. plantId is passed as given,
        /// without any check.
        /// </summary>
        public System.Data.DataTable GetElementDetailsAndItemParameter(Guid itemId, string plantId)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get item element detail and item parameter
            paremeters.Add(new Parameter("@parameter", 5));

            if (itemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemID", itemId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "StoreSummary", paremeters);
        }

        /// <summary>
        /// Sends value 69 to Purchase_Item_Master and asks for a DataSet, where the neighbouring
        /// methods ask for a DataTable.
        /// </summary>
        public System.Data.DataSet GetImageItemParameter(Guid purchaseId)
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to get item image and parameters
            paremeters.Add(new Parameter("@parameter", 69));


            if (purchaseId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItem_Id", purchaseId));

            return dbContext.GetTabularResult<System.Data.DataSet>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }

        /// <summary>
        /// Calls Order_Master with value 48.
        /// </summary>
        public System.Data.DataTable GetPurchaseItemDetail(System.Guid purchaseItemId)
        {

            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 48));

            // The item id is added only when the CommonUtilities helper does not report it as null
            // or empty.
            if (!DotNetExtensions.IsNullOrEmpty(purchaseItemId)) paremeters.Add(new Parameter("@PurchaseItemID", purchaseItemId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Order_Master", paremeters);
        }

        public System.Data.DataTable GetItemGstDetail(System.Guid purchaseItemId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 40));

            if (!DotNetExtensions.IsNullOrEmpty(purchaseItemId)) paremeters.Add(new Parameter("@ItemID", purchaseItemId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }
        /// <summary>
        /// Takes no input and sends only value 7 to Evalution_Sheet.
        /// </summary>
        public System.Data.DataTable GetEvaluationNumber()
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 7));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "Evalution_Sheet", paremeters);
        }

        /// <summary>
        /// This method and the next both call PurchaseInvoiceMaster for one entity. They differ
        /// only in the leading value, 14 here and 15 in the next one.
        /// </summary>
        public System.Data.DataTable GetItemCodeForPurchaseRegister(int EntityId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 14));

            paremeters.Add(new Parameter("@EntityId", EntityId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", paremeters);
        }
        public System.Data.DataTable GetItemNameForPurchaseRegister(int EntityId)
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 15));

            paremeters.Add(new Parameter("@EntityId", EntityId));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", paremeters);
        }

        /// <summary>
        /// Parameterless overload: value 1 to PurchasePriceTrendChart with no entity id, run
        /// synchronously.
        /// </summary>
        public System.Data.DataTable GetPurchaseItems()
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 1));

            return dbContext.GetTabularResult<System.Data.DataTable>(CommandType.StoredProcedure, "PurchasePriceTrendChart", paremeters);
        }

        /// <summary>
        /// Generic async query on PurchasePriceTrendChart with value 2. The date range and the item
        /// id are always sent, and the results come back through GetAllAsync as an enumerable of T.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchasePriceTrendChartAsync<T>(DateTime fromDate, DateTime toDate, Guid purchaseItemId, int timeType, Guid? supplierId, int entityId) where T : class
        {
            var paremeters = new List<Parameter>();

            //Parameter of stored procedure to fetch Purchase Price trending details
            paremeters.Add(new Parameter("@Parameter", 2));
            paremeters.Add(new Parameter("@FromDate", fromDate));
            paremeters.Add(new Parameter("@ToDate", toDate));
            paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            // A timeType of zero or less is treated as not set and is left out. For example, 0
            // sends nothing for @TimeType, while 3 sends @TimeType = 3.
            if (timeType > 0)
            {
                paremeters.Add(new Parameter("@TimeType", timeType));
            }

            // The supplier filter is skipped both when the nullable Guid has no value and when it
            // holds Guid.Empty.
            if (supplierId != null && supplierId != Guid.Empty)
                paremeters.Add(new Parameter("@SupplierId", supplierId));

            paremeters.Add(new Parameter("@entityId", entityId));
            const string proc = "PurchasePriceTrendChart";

            // ConfigureAwait(false) lets the continuation run without going back to the caller's
            // synchronization context.
            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// This and the five generic methods that follow all call SP_PurchaseItem_Lookups with a
        /// long entity id. They differ only in the leading value: 1, 2, 3, 4, 5 and 7.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseItemCodesByEntityId<T>(long entityId) where T : class
        {

            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 1));
            paremeters.Add(new Parameter("@entityId", entityId));

            var proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Value 2 lookup, returned as an enumerable of T.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseItemGroupMaster<T>(long entityId) where T : class
        {

            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 2));
            paremeters.Add(new Parameter("@entityId", entityId));
            var proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Value 3 lookup, returned as an enumerable of T.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseItemCategoryMaster<T>(long entityId) where T : class
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 3));
            paremeters.Add(new Parameter("@entityId", entityId));
            const string proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Value 4 lookup, returned as an enumerable of T.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseItemTypeMaster<T>(long entityId) where T : class
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 4));
            paremeters.Add(new Parameter("@entityId", entityId));
            const string proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Value 5 lookup, returned as an enumerable of T.
        /// </summary>
        public async Task<IEnumerable<T>> GetUOMMasterLookup<T>(long entityId) where T : class
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 5));
            paremeters.Add(new Parameter("@entityId", entityId));
            const string proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Value 7 lookup, returned as an enumerable of T.
        /// </summary>
        public async Task<IEnumerable<T>> GetStoreLookup<T>(long entityId) where T : class
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 7));
            paremeters.Add(new Parameter("@entityId", entityId));
            const string proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }



        /// <summary>
        /// The only lookup here that sends no entity id, just value 9.
        /// </summary>
        public async Task<IEnumerable<T>> GetInvoiceSeriesLookup<T>() where T : class
        {
            var paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@parameter", 9));
            const string proc = "SP_PurchaseItem_Lookups";

            return await dbContext.GetAllAsync<T>(
                proc, paremeters, CommandType.StoredProcedure)
                .ConfigureAwait(false);
        }

        #region Import Data
        /// <summary>
        /// Sends three DataTables to SP_Bulk_PurchaseItem_In in one call and returns the first
        /// result set the procedure produces. The method awaits nothing, so all of its work happens
        /// before the returned Task is handed back.
        /// </summary>
        public async Task<System.Data.DataTable> BulkInsertPurchaseItems(System.Data.DataTable dtPurchaseItems, System.Data.DataTable dtSupplierDetails, System.Data.DataTable dtParameters)
        {
            // Opens a separate SqlConnection built from the context's connection string, so the
            // command runs on its own connection rather than through the context helpers.
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
            con.ConnectionString = dbContext.GetConnection().ConnectionString;

            System.Data.DataTable dtResult = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            try
            {
                // The connection is opened before Fill, so Fill uses it as it is and leaves it
                // open; it is closed explicitly further down.
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "SP_Bulk_PurchaseItem_In ";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;


                // Structured marks each DataTable as a table-valued parameter. Each table's
                // columns have to fit the table type the procedure declares for that parameter, or
                // SQL Server rejects the call.
                System.Data.SqlClient.SqlParameter itemParam = new System.Data.SqlClient.SqlParameter();
                itemParam.ParameterName = "@dtPurchaseItem";
                itemParam.SqlDbType = System.Data.SqlDbType.Structured;
                itemParam.Value = dtPurchaseItems;

                System.Data.SqlClient.SqlParameter supplierParam = new System.Data.SqlClient.SqlParameter();
                supplierParam.ParameterName = "@dtSupplierDetail";
                supplierParam.SqlDbType = System.Data.SqlDbType.Structured;
                supplierParam.Value = dtSupplierDetails;

                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param.ParameterName = "@dtParameter";
                param.SqlDbType = System.Data.SqlDbType.Structured;
                param.Value = dtParameters;

                // Adds the three parameters under the names the procedure expects:
                // @dtPurchaseItem, @dtSupplierDetail and @dtParameter.
                cmd.Parameters.Add(itemParam);
                cmd.Parameters.Add(supplierParam);
                cmd.Parameters.Add(param);
                da.SelectCommand = cmd;
                // Fill runs the procedure and loads its first result set into dtResult. If the
                // procedure returns no rows, dtResult is still returned, just empty.
                da.Fill(dtResult);
                // Clearing the parameters detaches the caller's DataTables from this command
                // before it is returned.
                cmd.Parameters.Clear();
                con.Close();
                return dtResult;
            }
            catch (Exception ex)
            {
                // On any failure the connection is closed first, and then the exception is thrown
                // again to the caller, so no result table is returned.
                con.Close();
                throw ex;
            }
        }
        #endregion
    }
}
