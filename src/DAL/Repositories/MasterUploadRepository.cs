/*
 * Reads and writes the master tables behind spreadsheet imports: purchase items, customers and
 * suppliers with their addresses and contacts, castings with their patterns and metals, and
 * opening casting stock. Each method builds parameterized SQL and runs it through the inherited
 * dbContext, adding a @RETURN_VALUE parameter on the master writes. Lookup methods turn names and
 * codes from a sheet row into ids, which the caller places on the request objects before the
 * matching insert or update. No state is kept and no transaction is opened, so each statement
 * stands alone. Casting stock needs UpsertCastingStockBatch, then UpdateStockHierarchy, then
 * InsertFGInventoryHistory, which reads the rolled-up CastingStock total.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using DAL.Models;

    internal class MasterUploadRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository, and every query in this class then runs through it
        /// as dbContext.
        /// </summary>
        public MasterUploadRepository(DbContext dbContext) : base(dbContext)
        {
        }

        #region Item Master Import

        /// <summary>
        /// Matches ItemCode exactly and has no IsDeleted filter, so a soft-deleted item still
        /// counts as existing. A row here therefore means the code is taken, and the item can be
        /// rewritten with ItemMasterUpdate, which also resets IsDeleted to 0 and so brings a
        /// deleted item back.
        /// </summary>
        public async Task<DataTable> CheckItemCodeExist(string ItemCode)
        {
            string query = "Select PurchaseItemID from PurchaseItemMaster where ItemCode=@ItemCode";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("ItemCode", ItemCode));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Only undeleted units match, so a unit name that exists only as a deleted row yields no
        /// rows, exactly like a name that was never defined.
        /// </summary>
        public async Task<DataTable> GetUOMId(string UOM)
        {
            string query = "Select UOMID from UOMMaster where UOM=@UOM and isdeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("UOM", UOM));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Store names are scoped per entity: the same StoreName under another EntityId is not
        /// returned, and there is no IsDeleted filter. When nothing comes back, GetStoreMaxCode and
        /// InsertStore can create the store for the same EntityId.
        /// </summary>
        public async Task<DataTable> GetStoreId(string StoreName, int EntityId)
        {
            string query = "select StoreId from StoreMaster where StoreName =@StoreName and EntityId = @EntityId";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("StoreName", StoreName));
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Restricts the lookup to undeleted types whose [type] column is 2 or 3. GetSupplierTypeId
        /// reads the same table with 1 or 3, so a type stored with 3 is found by both lookups,
        /// while one stored with 1 or 2 is found by only one of them.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemTypeId(string TypeName)
        {
            string query = "select PurchaseItemTypeId from PurchaseItemTypeMaster where TypeName =@TypeName and IsDeleted = 0 AND ([type] = 2 or [type] = 3 )";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("TypeName", TypeName));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Applies the same IsDeleted and [type] 2-or-3 filter as the item type lookup, but to the
        /// group table. It returns only the group id; GetPurchaseItemCategoryId also yields a group
        /// id, taken from the category's own row.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemGroupId(string GroupName)
        {
            string query = "select PurchaseItemGroupId from PurchaseItemGroupMaster where GroupName =@GroupName and IsDeleted = 0 AND ([type] = 2 or [type] = 3 )";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("GroupName", GroupName));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Returns two columns, the category id and the id of the group it belongs to, so one
        /// category name can fill both PurchaseItemCategoryId and PurchaseItemGroupId on the
        /// request. The join requires the group to be undeleted too, and the [type] 2-or-3 filter
        /// is tested on the group, not on the category. If the same category name sits under
        /// several qualifying groups, several rows come back and the caller decides which to use.
        /// </summary>
        public async Task<DataTable> GetPurchaseItemCategoryId(string CategoryName)
        {
            string query = @"select PurchaseItemCategoryMaster.PurchaseItemCategoryId,
                                    PurchaseItemCategoryMaster.PurchaseItemGroupID
                             from PurchaseItemCategoryMaster
                             inner join PurchaseItemGroupMaster
                                on PurchaseItemGroupMaster.PurchaseItemGroupId = PurchaseItemCategoryMaster.PurchaseItemGroupID
                             where PurchaseItemGroupMaster.IsDeleted = 0
                               and PurchaseItemCategoryMaster.IsDeleted = 0
                               and CategoryName = @CategoryName
                               AND (PurchaseItemGroupMaster.[type] = 2 or PurchaseItemGroupMaster.[type] = 3)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CategoryName", CategoryName));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Mirror of GetPurchaseItemCategoryId with both IsDeleted tests set to 1: a row appears
        /// only when the category and its group are both deleted. A category that is deleted under
        /// an undeleted group, or undeleted under a deleted group, matches neither this query nor
        /// the lookup above, so a caller using the pair to tell a deleted name from an unknown one
        /// sees that case as unknown.
        /// </summary>
        public async Task<DataTable> CheckPurchaseItemCategoryIsDeleted(string CategoryName)
        {
            string query = @"select PurchaseItemCategoryMaster.PurchaseItemCategoryId,
                                    PurchaseItemCategoryMaster.PurchaseItemGroupID
                             from PurchaseItemCategoryMaster
                             inner join PurchaseItemGroupMaster
                                on PurchaseItemGroupMaster.PurchaseItemGroupId = PurchaseItemCategoryMaster.PurchaseItemGroupID
                             where PurchaseItemGroupMaster.IsDeleted = 1
                               and PurchaseItemCategoryMaster.IsDeleted = 1
                               and CategoryName = @CategoryName
                               AND (PurchaseItemGroupMaster.[type] = 2 or PurchaseItemGroupMaster.[type] = 3)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CategoryName", CategoryName));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        public async Task<int> ItemMasterInsert(DAL.Models.Request.MasterImport_ItemMasterSaveRequest obj)
        {
            string query = @"insert into PurchaseItemMaster
                           ( ItemName, ItemCode, ItemType, UnitOfMeasure, SecondaryUnitOfMeasure, ConversionRatio,
                             Remarks, CreatedBy, CreatedOn, IsDeleted, EntityID, ItemParameters,
                             IsCharge, IsBOQ, IsMoldingMaterial, IsIssueAsConsumed,
                             MinStockLevel, MaxStockLevel, MinOrderQty, OrderLeadTime,
                             Tolerance, ToleranceOn, ToleranceType, PackingSize,
                             PurchaseItemTypeId, StoreId, ShortCode, PurchaseItemGroupId, PurchaseItemCategoryId, TariffCode)
                           values
                           (@ItemName, @ItemCode, @ItemType, @UnitOfMeasure, @SecondaryUnitOfMeasure, @ConversionRatio,
                            @Remarks, @CreatedBy, @CreatedOn, @IsDeleted, @EntityID, @ItemParameters,
                            @IsCharge, @IsBOQ, @IsMoldingMaterial, @IsIssueAsConsumed,
                            @MinStockLevel, @MaxStockLevel, @MinOrderQty, @OrderLeadTime,
                            @Tolerance, @ToleranceOn, @ToleranceType, @PackingSize,
                            @PurchaseItemTypeId, @StoreId, @ShortCode, @PurchaseItemGroupId, @PurchaseItemCategoryId, @TariffCode)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("ItemName", obj.ItemName));
            parameters.Add(new Parameter("ItemCode", obj.ItemCode));
            parameters.Add(new Parameter("ItemType", obj.ItemType ?? string.Empty));
            // Both unit columns get the same UOMId and ConversionRatio is fixed at 1, so an
            // imported item never has a distinct secondary unit; ItemMasterUpdate applies the same
            // three values.
            parameters.Add(new Parameter("UnitOfMeasure", obj.UOMId));
            parameters.Add(new Parameter("SecondaryUnitOfMeasure", obj.UOMId));
            parameters.Add(new Parameter("ConversionRatio", 1));
            parameters.Add(new Parameter("Remarks", obj.Remark ?? string.Empty));
            parameters.Add(new Parameter("CreatedBy", obj.CreatedBy));
            // CreatedOn is taken from DateTime.Now on the application server, not from the
            // database clock.
            parameters.Add(new Parameter("CreatedOn", DateTime.Now));
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("EntityID", obj.EntityId));
            parameters.Add(new Parameter("ItemParameters", obj.ItemParameters ?? string.Empty));
            parameters.Add(new Parameter("IsCharge", obj.ISCHARGE ? 1 : 0));
            parameters.Add(new Parameter("IsBOQ", obj.ISBOQ ? 1 : 0));
            parameters.Add(new Parameter("IsMoldingMaterial", obj.ISMoldingMaterial ? 1 : 0));
            // An item is issued as consumed only when it is none of charge, BOQ or molding
            // material. With ISBOQ true and the other two false the value is 0; with all three
            // false it is 1. ItemMasterUpdate repeats this rule, so a change to one must be made
            // in both.
            int isIssueAsConsumed = (obj.ISCHARGE || obj.ISBOQ || obj.ISMoldingMaterial) ? 0 : 1;
            parameters.Add(new Parameter("IsIssueAsConsumed", isIssueAsConsumed));
            parameters.Add(new Parameter("MinStockLevel", obj.MinStockLevel));
            parameters.Add(new Parameter("MaxStockLevel", obj.MaxStockLevel));
            parameters.Add(new Parameter("MinOrderQty", obj.MinOrderQty));
            parameters.Add(new Parameter("OrderLeadTime", obj.OrderLeadTime));
            parameters.Add(new Parameter("Tolerance", obj.Tolerance));
            parameters.Add(new Parameter("ToleranceOn", obj.ToleranceOnValue));
            parameters.Add(new Parameter("ToleranceType", obj.ToleranceTypeValue));
            parameters.Add(new Parameter("PackingSize", obj.PackingSize ?? string.Empty));
            parameters.Add(new Parameter("PurchaseItemTypeId", obj.PurchaseItemTypeId));
            parameters.Add(new Parameter("StoreId", obj.StoreId));
            parameters.Add(new Parameter("ShortCode", obj.ShortCode ?? string.Empty));
            parameters.Add(new Parameter("PurchaseItemGroupId", obj.PurchaseItemGroupId));
            parameters.Add(new Parameter("PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
            // The request's HSNCode is stored in the TariffCode column, and null becomes an empty
            // string.
            parameters.Add(new Parameter("TariffCode", obj.HSNCode ?? string.Empty));

            // The ReturnValue direction gives GetResultFromReturnParameterAsync a slot to read
            // after the command runs. Every method here that returns its int this way adds this
            // parameter last, after the input parameters.
            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Same query as CheckItemCodeExist: the row is found by ItemCode, not by insertion order,
        /// so it must run after ItemMasterInsert has stored that code. InsertPurchaseCompanyMapping
        /// and InsertInventoryDetails take the resulting id as a Guid.
        /// </summary>
        public async Task<DataTable> GetLastInsertedPurchaseItemId(string ItemCode)
        {
            string query = "Select PurchaseItemID from PurchaseItemMaster where ItemCode=@ItemCode";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("ItemCode", ItemCode));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Links an item to one company under a NEWID() key generated by the database. Nothing here
        /// looks for an existing link, so calling it twice for the same pair adds two rows;
        /// DeletePurchaseCompanyMappingByCompany can clear that pair first.
        /// </summary>
        public async Task<int> InsertPurchaseCompanyMapping(Guid PurchaseItemId, int CompanyId)
        {
            string query = "Insert into PurchaseCompanyMapping (Id,PurchaseItemId,CompanyId) Values (NEWID(),@PurchaseItemId,@CompanyId)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PurchaseItemId", PurchaseItemId));
            parameters.Add(new Parameter("CompanyId", CompanyId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Rewrites every column of the item found by obj.ItemId except ItemName and ItemCode,
        /// which stay as stored. Unlike the customer and casting updates, no field is skipped when
        /// blank: a null remark or packing size overwrites the stored text with an empty string,
        /// and zero stock levels, order quantity or lead time overwrite stored values.
        /// </summary>
        public async Task<int> ItemMasterUpdate(DAL.Models.Request.MasterImport_ItemMasterSaveRequest obj)
        {
            string query = @"update PurchaseItemMaster set
                           ItemType = @ItemType,
                           UnitOfMeasure = @UnitOfMeasure,
                           SecondaryUnitOfMeasure = @SecondaryUnitOfMeasure,
                           ConversionRatio = @ConversionRatio,
                           Remarks = @Remarks,
                           ModifiedBy = @ModifiedBy,
                           ModifiedOn = @ModifiedOn,
                           IsDeleted = @IsDeleted,
                           EntityID = @EntityID,
                           ItemParameters = @ItemParameters,
                           IsCharge = @IsCharge,
                           IsBOQ = @IsBOQ,
                           IsMoldingMaterial = @IsMoldingMaterial,
                           IsIssueAsConsumed = @IsIssueAsConsumed,
                           MinStockLevel = @MinStockLevel,
                           MaxStockLevel = @MaxStockLevel,
                           MinOrderQty = @MinOrderQty,
                           OrderLeadTime = @OrderLeadTime,
                           Tolerance = @Tolerance,
                           ToleranceOn = @ToleranceOn,
                           ToleranceType = @ToleranceType,
                           PackingSize = @PackingSize,
                           PurchaseItemTypeId = @PurchaseItemTypeId,
                           StoreId = @StoreId,
                           ShortCode = @ShortCode,
                           PurchaseItemGroupId = @PurchaseItemGroupId,
                           PurchaseItemCategoryId = @PurchaseItemCategoryId,
                           TariffCode = @TariffCode
                           where PurchaseItemId = @PurchaseItemId";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PurchaseItemId", obj.ItemId));
            parameters.Add(new Parameter("ItemType", obj.ItemType ?? string.Empty));
            parameters.Add(new Parameter("UnitOfMeasure", obj.UOMId));
            parameters.Add(new Parameter("SecondaryUnitOfMeasure", obj.UOMId));
            parameters.Add(new Parameter("ConversionRatio", 1));
            parameters.Add(new Parameter("Remarks", obj.Remark ?? string.Empty));
            // ModifiedBy takes the request's CreatedBy, and ModifiedOn the application server's
            // current local time.
            parameters.Add(new Parameter("ModifiedBy", obj.CreatedBy));
            parameters.Add(new Parameter("ModifiedOn", DateTime.Now));
            // IsDeleted is reset to 0, so updating an item that CheckItemCodeExist found among
            // deleted rows also restores it.
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("EntityID", obj.EntityId));
            parameters.Add(new Parameter("ItemParameters", obj.ItemParameters ?? string.Empty));
            parameters.Add(new Parameter("IsCharge", obj.ISCHARGE ? 1 : 0));
            parameters.Add(new Parameter("IsBOQ", obj.ISBOQ ? 1 : 0));
            parameters.Add(new Parameter("IsMoldingMaterial", obj.ISMoldingMaterial ? 1 : 0));
            int isIssueAsConsumed = (obj.ISCHARGE || obj.ISBOQ || obj.ISMoldingMaterial) ? 0 : 1;
            parameters.Add(new Parameter("IsIssueAsConsumed", isIssueAsConsumed));
            parameters.Add(new Parameter("MinStockLevel", obj.MinStockLevel));
            parameters.Add(new Parameter("MaxStockLevel", obj.MaxStockLevel));
            parameters.Add(new Parameter("MinOrderQty", obj.MinOrderQty));
            parameters.Add(new Parameter("OrderLeadTime", obj.OrderLeadTime));
            parameters.Add(new Parameter("Tolerance", obj.Tolerance));
            parameters.Add(new Parameter("ToleranceOn", obj.ToleranceOnValue));
            parameters.Add(new Parameter("ToleranceType", obj.ToleranceTypeValue));
            parameters.Add(new Parameter("PackingSize", obj.PackingSize ?? string.Empty));
            parameters.Add(new Parameter("PurchaseItemTypeId", obj.PurchaseItemTypeId));
            parameters.Add(new Parameter("StoreId", obj.StoreId));
            parameters.Add(new Parameter("ShortCode", obj.ShortCode ?? string.Empty));
            parameters.Add(new Parameter("PurchaseItemGroupId", obj.PurchaseItemGroupId));
            parameters.Add(new Parameter("PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
            parameters.Add(new Parameter("TariffCode", obj.HSNCode ?? string.Empty));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Removes the item's links to every company at once, whereas
        /// DeletePurchaseCompanyMappingByCompany removes the link to a single company only.
        /// </summary>
        public async Task<int> DeletePurchaseCompanyMapping(Guid PurchaseItemId)
        {
            string query = "DELETE FROM PurchaseCompanyMapping WHERE PurchaseItemId = @PurchaseItemId";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PurchaseItemId", PurchaseItemId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Clears one item-company pair; running this before InsertPurchaseCompanyMapping leaves
        /// exactly one row for that pair after a re-import.
        /// </summary>
        public async Task<int> DeletePurchaseCompanyMappingByCompany(Guid PurchaseItemId, int CompanyId)
        {
            string query = "DELETE FROM PurchaseCompanyMapping WHERE PurchaseItemId = @PurchaseItemId AND CompanyId = @CompanyId";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PurchaseItemId", PurchaseItemId));
            parameters.Add(new Parameter("CompanyId", CompanyId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Creates the inventory row for an item with Stock fixed at 0; the EntityId argument is
        /// written to the column named Entity. Like the company mapping, it inserts without
        /// checking for an existing row.
        /// </summary>
        public async Task<int> InsertInventoryDetails(Guid PurchaseItemId, int EntityId)
        {
            string query = "insert into InventoryDetails (PurchaseItemId, Stock, Entity) values(@PurchaseItemId, @Stock, @EntityID)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PurchaseItemId", PurchaseItemId));
            parameters.Add(new Parameter("Stock", 0));
            parameters.Add(new Parameter("EntityID", EntityId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Computes the next store code for an entity as a three-character zero-padded string: the
        /// highest Code plus one, prefixed with '00' and cut to its last three characters. With no
        /// stores ISNULL gives 0, so the result is '001'; a highest Code of 7 gives '008', and 41
        /// gives '042'. The code is computed here but not reserved, so it belongs in the
        /// InsertStore call that follows.
        /// </summary>
        public async Task<DataTable> GetStoreMaxCode(int EntityId)
        {
            string query = "select RIGHT('00' + CONVERT(VARCHAR(100), ISNULL(MAX(Code), 0) + 1), 3) AS Code from StoreMaster where EntityId = @EntityId";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Creates a store with a caller-supplied Guid and a code from GetStoreMaxCode. CreatedOn
        /// is sent as a 'yyyy-MM-dd' string, so the stored value carries only the date part, unlike
        /// the DateTime values the other inserts send.
        /// </summary>
        public async Task<int> InsertStore(Guid StoreId, string Code, string StoreName, int CreatedBy, int EntityId)
        {
            string query = @"insert into  StoreMaster (StoreId,Code,StoreName,IsDeleted,CreatedOn,CreatedBy,EntityId)
                            values(@StoreId,@Code,@StoreName,@IsDeleted,@CreatedOn,@CreatedBy,@EntityId)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("StoreId", StoreId));
            parameters.Add(new Parameter("Code", Code));
            parameters.Add(new Parameter("StoreName", StoreName));
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("CreatedOn", DateTime.Now.ToString("yyyy-MM-dd")));
            parameters.Add(new Parameter("CreatedBy", CreatedBy));
            parameters.Add(new Parameter("EntityId", EntityId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        #endregion

        #region Customer Master Import

        /// <summary>
        /// Looks for an undeleted customer with exactly this name in this entity and returns id and
        /// name. Customerflag is not tested, so rows of any flag value with that name match.
        /// </summary>
        public async Task<DataTable> CheckCustomerNameExists(string CustomerName, int EntityId)
        {
            string query = "SELECT CustomerID, CustomerName FROM CustomerMaster WHERE CustomerName = @CustomerName AND EntityId = @EntityId AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerName", CustomerName));
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Matches TypeName with no IsDeleted or entity filter, so every type row with that name
        /// comes back.
        /// </summary>
        public async Task<DataTable> GetCustomerTypeId(string CustomerType, int EntityId)
        {
            string query = "SELECT CustomerTypeId FROM CustomerTypeMaster WHERE TypeName = @TypeName";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("TypeName", CustomerType));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Matches CategoryName across the whole CustomerCategory table, with no IsDeleted or
        /// entity filter.
        /// </summary>
        public async Task<DataTable> GetCustomerCategoryId(string Category, int EntityId)
        {
            string query = "SELECT CustomerCategoryId FROM CustomerCategory WHERE CategoryName = @CategoryName";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CategoryName", Category));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Unlike the type and category lookups, customer groups are scoped to the entity and must
        /// be undeleted. When no row comes back, InsertCustomerGroup can create the group.
        /// </summary>
        public async Task<DataTable> GetCustomerGroupId(string CustomerGroup, int EntityId)
        {
            string query = "SELECT CustomerGroupId FROM CustomerGroupMaster WHERE GroupName = @GroupName AND EntityId = @EntityId AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("GroupName", CustomerGroup));
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// The caller supplies the Guid key, so it already knows the new group's id and needs no
        /// read-back. The same GroupCode value is written to both GroupCode and GroupShortCode.
        /// </summary>
        public async Task<int> InsertCustomerGroup(Guid CustomerGroupId, string GroupName, string GroupCode, int CreatedBy, int EntityId)
        {
            string query = @"INSERT INTO CustomerGroupMaster (CustomerGroupId, GroupName, GroupCode, GroupShortCode, IsDeleted, CreatedOn, CreatedBy, EntityId)
                            VALUES (@CustomerGroupId, @GroupName, @GroupCode, @GroupShortCode, @IsDeleted, @CreatedOn, @CreatedBy, @EntityId)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerGroupId", CustomerGroupId));
            parameters.Add(new Parameter("GroupName", GroupName));
            parameters.Add(new Parameter("GroupCode", GroupCode));
            parameters.Add(new Parameter("GroupShortCode", GroupCode));
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("CreatedOn", DateTime.Now));
            parameters.Add(new Parameter("CreatedBy", CreatedBy));
            parameters.Add(new Parameter("EntityId", EntityId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Takes no input and returns the ledger group whose LedgerGroupUniqeNo is 2; the caller
        /// can place that id on the request as UnderLedgerId for CustomerMasterInsert.
        /// GetSupplierUnderLedgerId runs the same query with 1.
        /// </summary>
        public async Task<DataTable> GetUnderLedgerId()
        {
            string query = "SELECT LedgerGroupId FROM LedgerGroup WHERE LedgerGroupUniqeNo = 2";
            List<Parameter> parameters = new List<Parameter>();
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Inserts one CustomerMaster row whose CustomerID and Customerflag both come from the
        /// request, so the caller chooses the key and the kind of row. Addresses, contacts and
        /// plant or company mappings are separate calls that take this CustomerID, and they need
        /// this insert to have run first.
        /// </summary>
        public async Task<int> CustomerMasterInsert(DAL.Models.Request.MasterImport_CustomerMasterSaveRequest obj)
        {
            string query = @"INSERT INTO CustomerMaster
                            (CustomerID, Customerflag, CustomerName, TAXNo3, TAXNo1, TAXNo4, TAXNo5, TAXNo2,
                             Range, Division, Commissionerate, VendorCode, CreatedBy, CreatedOn, ModifiedBy, ModifiedOn,
                             IsDeleted, DeletedOn, DeletedBy, EntityId, CustomerGroup, GSTNo, PaymentTerms,
                             CustomerTypeId, CustomerCategoryId, CustomerGroupId, CustomerCode, OpeningBalance,
                             UnderLedgerId, DisplayName)
                            VALUES
                            (@CustomerID, @Customerflag, @CustomerName, @TAXNo3, @TAXNo1, @TAXNo4, @TAXNo5, @TAXNo2,
                             @Range, @Division, @Commissionerate, @VendorCode, @CreatedBy, @CreatedOn, @ModifiedBy, @ModifiedOn,
                             @IsDeleted, @DeletedOn, @DeletedBy, @EntityId, @CustomerGroup, @GSTNo, @PaymentTerms,
                             @CustomerTypeId, @CustomerCategoryId, @CustomerGroupId, @CustomerCode, @OpeningBalance,
                             @LedgerGroupID, @CustomerName)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerID", obj.CustomerID));
            parameters.Add(new Parameter("Customerflag", obj.Customerflag));
            // CustomerName is bound once but used twice in the SQL text, filling both CustomerName
            // and DisplayName, so a new row's display name always equals its name.
            parameters.Add(new Parameter("CustomerName", obj.CustomerName));
            parameters.Add(new Parameter("TAXNo3", obj.TAXNo3 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo1", obj.TAXNo1 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo4", obj.TAXNo4 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo5", obj.TAXNo5 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo2", obj.TAXNo2 ?? string.Empty));
            parameters.Add(new Parameter("Range", obj.Range ?? string.Empty));
            parameters.Add(new Parameter("Division", obj.Division ?? string.Empty));
            parameters.Add(new Parameter("Commissionerate", obj.Commissionarate ?? string.Empty));
            parameters.Add(new Parameter("VendorCode", obj.VendorCode ?? string.Empty));
            parameters.Add(new Parameter("CreatedBy", obj.CreatedBy));
            parameters.Add(new Parameter("CreatedOn", DateTime.Now));
            // A new row starts with null ModifiedBy, ModifiedOn, DeletedBy and DeletedOn, and
            // IsDeleted 0.
            parameters.Add(new Parameter("ModifiedBy", null));
            parameters.Add(new Parameter("ModifiedOn", null));
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("DeletedBy", null));
            parameters.Add(new Parameter("DeletedOn", null));
            parameters.Add(new Parameter("EntityId", obj.EntityId));
            parameters.Add(new Parameter("CustomerGroup", obj.CustomerGroup ?? string.Empty));
            // The request's GSTIN goes into the GSTNo column.
            parameters.Add(new Parameter("GSTNo", obj.GSTIN ?? string.Empty));
            parameters.Add(new Parameter("PaymentTerms", obj.PaymentTerms));
            parameters.Add(new Parameter("CustomerTypeId", obj.CustomerTypeId));
            parameters.Add(new Parameter("CustomerCategoryId", obj.CustomerCategoryId));
            parameters.Add(new Parameter("CustomerGroupId", obj.CustomerGroupId));
            parameters.Add(new Parameter("CustomerCode", obj.CustomerCode ?? string.Empty));
            parameters.Add(new Parameter("OpeningBalance", obj.OpeningBalance));
            // The request's UnderLedgerId is bound under the name LedgerGroupID, which the SQL
            // places in the UnderLedgerId column.
            parameters.Add(new Parameter("LedgerGroupID", obj.UnderLedgerId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Updates the customer found by CustomerID. Tax numbers, vendor code, group, type,
        /// category and customer code are always overwritten, with null text becoming empty
        /// strings. CustomerName, Customerflag and DisplayName are never changed by this method.
        /// </summary>
        public async Task<int> CustomerMasterUpdate(DAL.Models.Request.MasterImport_CustomerMasterSaveRequest obj)
        {
            string query = @"UPDATE CustomerMaster SET
                            TAXNo3 = @TAXNo3, TAXNo1 = @TAXNo1, TAXNo4 = @TAXNo4, TAXNo5 = @TAXNo5, TAXNo2 = @TAXNo2,
                            VendorCode = @VendorCode,
                            ModifiedBy = @ModifiedBy, ModifiedOn = @ModifiedOn, IsDeleted = @IsDeleted, DeletedOn = @DeletedOn,
                            DeletedBy = @DeletedBy, EntityId = @EntityId, CustomerGroup = @CustomerGroup, GSTNo = @GSTNo,
                            CustomerTypeId = @CustomerTypeId, CustomerCategoryId = @CustomerCategoryId,
                            CustomerGroupId = @CustomerGroupId, CustomerCode = @CustomerCode";

            // Range, Division, Commissionerate, PaymentTerms and OpeningBalance are written only
            // when the sheet supplied a value: a null or empty string, PaymentTerms of 0 or less,
            // or an OpeningBalance of exactly 0 leaves the stored value as it was. So an opening
            // balance cannot be reset to 0 here, while a negative one can be written.
            if (!string.IsNullOrEmpty(obj.Range))
            {
                query += ", Range = @Range";
            }
            if (!string.IsNullOrEmpty(obj.Division))
            {
                query += ", Division = @Division";
            }
            if (!string.IsNullOrEmpty(obj.Commissionarate))
            {
                query += ", Commissionerate = @Commissionerate";
            }
            if (obj.PaymentTerms > 0)
            {
                query += ", PaymentTerms = @PaymentTerms";
            }
            if (obj.OpeningBalance != 0)
            {
                query += ", OpeningBalance = @OpeningBalance";
            }

            // The WHERE clause is appended after the optional SET items so that they stay inside
            // the SET list.
            query += " WHERE CustomerID = @CustomerID";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerID", obj.CustomerID));
            parameters.Add(new Parameter("TAXNo3", obj.TAXNo3 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo1", obj.TAXNo1 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo4", obj.TAXNo4 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo5", obj.TAXNo5 ?? string.Empty));
            parameters.Add(new Parameter("TAXNo2", obj.TAXNo2 ?? string.Empty));
            parameters.Add(new Parameter("VendorCode", obj.VendorCode ?? string.Empty));
            // ModifiedBy comes from the request's CreatedBy, as in ItemMasterUpdate.
            parameters.Add(new Parameter("ModifiedBy", obj.CreatedBy));
            parameters.Add(new Parameter("ModifiedOn", DateTime.Now));
            // IsDeleted 0 with null DeletedBy and DeletedOn brings back a customer that had been
            // soft-deleted.
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("DeletedBy", null));
            parameters.Add(new Parameter("DeletedOn", null));
            parameters.Add(new Parameter("EntityId", obj.EntityId));
            parameters.Add(new Parameter("CustomerGroup", obj.CustomerGroup ?? string.Empty));
            parameters.Add(new Parameter("GSTNo", obj.GSTIN ?? string.Empty));
            parameters.Add(new Parameter("CustomerTypeId", obj.CustomerTypeId));
            parameters.Add(new Parameter("CustomerCategoryId", obj.CustomerCategoryId));
            parameters.Add(new Parameter("CustomerGroupId", obj.CustomerGroupId));
            parameters.Add(new Parameter("CustomerCode", obj.CustomerCode ?? string.Empty));

            // Each condition here must match the one that appended its SET clause above, so that
            // every @name in the SQL text has a parameter; changing one side without the other
            // makes the command fail.
            if (!string.IsNullOrEmpty(obj.Range)) parameters.Add(new Parameter("Range", obj.Range));
            if (!string.IsNullOrEmpty(obj.Division)) parameters.Add(new Parameter("Division", obj.Division));
            if (!string.IsNullOrEmpty(obj.Commissionarate)) parameters.Add(new Parameter("Commissionerate", obj.Commissionarate));
            if (obj.PaymentTerms > 0) parameters.Add(new Parameter("PaymentTerms", obj.PaymentTerms));
            if (obj.OpeningBalance != 0) parameters.Add(new Parameter("OpeningBalance", obj.OpeningBalance));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Inserts one PlantCustomerMapping row per value that the database function
        /// dbo.SplitString returns in its item column for the comma-separated PlantIdString. If it
        /// splits '2,5' into '2' and '5', the customer is linked to plants 2 and 5 in a single
        /// statement. Existing links are not removed first, so repeated calls add repeated rows.
        /// </summary>
        public async Task<int> InsertPlantCustomerMapping(Guid CustomerId, string PlantIdString)
        {
            string query = @"INSERT INTO PlantCustomerMapping (CustomerId, PlantId) SELECT @CustomerID, item FROM dbo.SplitString(@PlantIdString, ',')";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerID", CustomerId));
            parameters.Add(new Parameter("PlantIdString", PlantIdString));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// The parameter named EntityID carries the CompanyId argument, here and in
        /// InsertCustomerCompanyMapping. Running this delete before that insert leaves one row per
        /// customer-company pair.
        /// </summary>
        public async Task<int> DeleteCustomerCompanyMapping(Guid CustomerId, int CompanyId)
        {
            string query = "DELETE FROM CustomerCompanyMapping WHERE CustomerId = @CustomerID AND CompanyId = @EntityID";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerID", CustomerId));
            parameters.Add(new Parameter("EntityID", CompanyId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Adds a customer-company row with a NEWID() key. GetCustomerIdByName finds only customers
        /// that have such a row for the entity.
        /// </summary>
        public async Task<int> InsertCustomerCompanyMapping(Guid CustomerId, int CompanyId)
        {
            string query = "INSERT INTO CustomerCompanyMapping (Id, CustomerId, CompanyId) VALUES (NEWID(), @CustomerID, @EntityID)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerID", CustomerId));
            parameters.Add(new Parameter("EntityID", CompanyId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Exact match on the city name with no entity or IsDeleted filter; the CityID found is the
        /// value CheckAddressExists and the address insert and update take as City.
        /// </summary>
        public async Task<DataTable> GetCityId(string CityName)
        {
            string query = "SELECT CityID FROM CityMaster WHERE City = @City";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("City", CityName));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Decides whether an address is already on file for this customer and flag. Street and
        /// Area are compared after trimming leading and trailing spaces on both sides, so ' Main Rd
        /// ' matches 'Main Rd'. Pincode is not compared, so a row that differs only in pincode is
        /// still found and can be rewritten with CustomerAddressMasterUpdate.
        /// </summary>
        public async Task<DataTable> CheckAddressExists(Guid CustomerId, string Street, string Area, int CityId, string Customerflag)
        {
            string query = @"SELECT AddressId FROM AddressMaster
                            WHERE CustomerId = @CustomerId
                            AND Customerflag = @Customerflag
                            AND LTRIM(RTRIM(Street)) = LTRIM(RTRIM(@Street))
                            AND LTRIM(RTRIM(Area)) = LTRIM(RTRIM(@Area))
                            AND City = @City
                            AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerId", CustomerId));
            parameters.Add(new Parameter("Customerflag", Customerflag));
            // Null street or area is sent as an empty string, so it matches stored empty values;
            // in SQL a comparison with NULL is never true and would never match.
            parameters.Add(new Parameter("Street", Street ?? string.Empty));
            parameters.Add(new Parameter("Area", Area ?? string.Empty));
            parameters.Add(new Parameter("City", CityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Inserts a new undeleted address; the caller chooses between this and the update by
        /// whether CheckAddressExists returned an AddressId.
        /// </summary>
        public async Task<int> CustomerAddressMasterInsert(DAL.Models.Request.MasterImport_CustomerAddressMasterSaveRequest obj)
        {
            string query = @"INSERT INTO AddressMaster
                            (CustomerId, Customerflag, Street, Area, City, Pincode, IsDeleted)
                            VALUES (@CustomerId, @Customerflag, @Street, @Area, @City, @Pincode, @IsDeleted)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerId", obj.CustomerId));
            parameters.Add(new Parameter("Customerflag", obj.Customerflag));
            parameters.Add(new Parameter("Street", obj.Street ?? string.Empty));
            parameters.Add(new Parameter("Area", obj.Area ?? string.Empty));
            parameters.Add(new Parameter("City", obj.CityId));
            parameters.Add(new Parameter("Pincode", obj.Pincode ?? string.Empty));
            parameters.Add(new Parameter("IsDeleted", 0));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Rewrites the address identified by AddressId, including Customerflag, and sets IsDeleted
        /// to 0. CustomerId is not in the SET list, so the address stays with its customer.
        /// </summary>
        public async Task<int> CustomerAddressMasterUpdate(DAL.Models.Request.MasterImport_CustomerAddressMasterSaveRequest obj)
        {
            string query = @"UPDATE AddressMaster SET
                            Customerflag = @Customerflag,
                            Street = @Street,
                            Area = @Area,
                            City = @City,
                            Pincode = @Pincode,
                            IsDeleted = @IsDeleted
                            WHERE AddressId = @AddressId";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("AddressId", obj.AddressId));
            parameters.Add(new Parameter("Customerflag", obj.Customerflag));
            parameters.Add(new Parameter("Street", obj.Street ?? string.Empty));
            parameters.Add(new Parameter("Area", obj.Area ?? string.Empty));
            parameters.Add(new Parameter("City", obj.CityId));
            parameters.Add(new Parameter("Pincode", obj.Pincode ?? string.Empty));
            parameters.Add(new Parameter("IsDeleted", 0));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// A contact counts as the same when person name, department and designation all match
        /// after trimming. Contact number and email are not compared, so a row that differs only in
        /// phone or email is still found. Null inputs are sent as empty strings, as in
        /// CheckAddressExists.
        /// </summary>
        public async Task<DataTable> CheckContactExists(Guid CustomerId, string PersonName, string Department, string Designation, string Customerflag)
        {
            string query = @"SELECT ContactId FROM ContactMaster
                            WHERE CustomerId = @CustomerId
                            AND Customerflag = @Customerflag
                            AND LTRIM(RTRIM(PersonName)) = LTRIM(RTRIM(@PersonName))
                            AND LTRIM(RTRIM(Department)) = LTRIM(RTRIM(@Department))
                            AND LTRIM(RTRIM(Designation)) = LTRIM(RTRIM(@Designation))
                            AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerId", CustomerId));
            parameters.Add(new Parameter("Customerflag", Customerflag));
            parameters.Add(new Parameter("PersonName", PersonName ?? string.Empty));
            parameters.Add(new Parameter("Department", Department ?? string.Empty));
            parameters.Add(new Parameter("Designation", Designation ?? string.Empty));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Inserts an undeleted contact. Null text fields are written as empty strings, which is
        /// what CheckContactExists compares against on a later import.
        /// </summary>
        public async Task<int> CustomerContactMasterInsert(DAL.Models.Request.MasterImport_CustomerContactMasterSaveRequest obj)
        {
            string query = @"INSERT INTO ContactMaster
                            (CustomerId, Customerflag, PersonName, ContactNo, Email, Department, Designation, IsDeleted)
                            VALUES (@CustomerId, @Customerflag, @PersonName, @ContactNo, @Email, @Department, @Designation, @IsDeleted)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerId", obj.CustomerId));
            parameters.Add(new Parameter("Customerflag", obj.Customerflag));
            parameters.Add(new Parameter("PersonName", obj.PersonName ?? string.Empty));
            parameters.Add(new Parameter("ContactNo", obj.ContactNo ?? string.Empty));
            parameters.Add(new Parameter("Email", obj.Email ?? string.Empty));
            parameters.Add(new Parameter("Department", obj.Department ?? string.Empty));
            parameters.Add(new Parameter("Designation", obj.Designation ?? string.Empty));
            parameters.Add(new Parameter("IsDeleted", 0));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        /// <summary>
        /// Updates the contact found by ContactId. Unlike the address update, Customerflag and
        /// CustomerId are not in the SET list, so neither can change here.
        /// </summary>
        public async Task<int> CustomerContactMasterUpdate(DAL.Models.Request.MasterImport_CustomerContactMasterSaveRequest obj)
        {
            string query = @"UPDATE ContactMaster SET
                            PersonName = @PersonName,
                            ContactNo = @ContactNo,
                            Email = @Email,
                            Department = @Department,
                            Designation = @Designation,
                            IsDeleted = @IsDeleted
                            WHERE ContactId = @ContactId";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("ContactId", obj.ContactId));
            parameters.Add(new Parameter("PersonName", obj.PersonName ?? string.Empty));
            parameters.Add(new Parameter("ContactNo", obj.ContactNo ?? string.Empty));
            parameters.Add(new Parameter("Email", obj.Email ?? string.Empty));
            parameters.Add(new Parameter("Department", obj.Department ?? string.Empty));
            parameters.Add(new Parameter("Designation", obj.Designation ?? string.Empty));
            parameters.Add(new Parameter("IsDeleted", 0));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);
        }

        #endregion

        #region Supplier Master Import

        /// <summary>
        /// Suppliers reuse PurchaseItemTypeMaster, filtered to undeleted rows whose [type] is 1 or
        /// 3.
        /// </summary>
        public async Task<DataTable> GetSupplierTypeId(string SupplierType)
        {
            string query = "SELECT PurchaseItemTypeId FROM PurchaseItemTypeMaster WHERE TypeName = @TypeName AND IsDeleted = 0 AND ([type] = 1 OR [type] = 3)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("TypeName", SupplierType));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Returns the id only when the type row with this name is deleted; together with
        /// GetSupplierTypeId it separates a deleted type name from one that does not exist at all.
        /// </summary>
        public async Task<DataTable> CheckSupplierTypeIsDeleted(string SupplierType)
        {
            string query = "SELECT PurchaseItemTypeId FROM PurchaseItemTypeMaster WHERE TypeName = @TypeName AND IsDeleted = 1 AND ([type] = 1 OR [type] = 3)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("TypeName", SupplierType));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Supplier sub-groups are category rows, returned with their group id as in
        /// GetPurchaseItemCategoryId, but the [type] 1-or-3 filter here is on the category row
        /// rather than on its group. Both the category and its group must be undeleted.
        /// </summary>
        public async Task<DataTable> GetSupplierSubGroupId(string SubGroup)
        {
            string query = @"SELECT PurchaseItemCategoryMaster.PurchaseItemCategoryId, PurchaseItemCategoryMaster.PurchaseItemGroupID
                            FROM PurchaseItemCategoryMaster
                            INNER JOIN PurchaseItemGroupMaster ON PurchaseItemGroupMaster.PurchaseItemGroupId = PurchaseItemCategoryMaster.PurchaseItemGroupID
                            WHERE PurchaseItemGroupMaster.IsDeleted = 0
                            AND PurchaseItemCategoryMaster.IsDeleted = 0
                            AND CategoryName = @CategoryName
                            AND (PurchaseItemCategoryMaster.[type] = 1 OR PurchaseItemCategoryMaster.[type] = 3)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CategoryName", SubGroup));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Finds the sub-group only when both the category and its group are deleted. A deleted
        /// category under an undeleted group matches neither this query nor GetSupplierSubGroupId.
        /// </summary>
        public async Task<DataTable> CheckSupplierSubGroupIsDeleted(string SubGroup)
        {
            string query = @"SELECT PurchaseItemCategoryMaster.PurchaseItemCategoryId, PurchaseItemCategoryMaster.PurchaseItemGroupID
                            FROM PurchaseItemCategoryMaster
                            INNER JOIN PurchaseItemGroupMaster ON PurchaseItemGroupMaster.PurchaseItemGroupId = PurchaseItemCategoryMaster.PurchaseItemGroupID
                            WHERE PurchaseItemGroupMaster.IsDeleted = 1
                            AND PurchaseItemCategoryMaster.IsDeleted = 1
                            AND CategoryName = @CategoryName
                            AND (PurchaseItemCategoryMaster.[type] = 1 OR PurchaseItemCategoryMaster.[type] = 3)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CategoryName", SubGroup));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Same query as GetUnderLedgerId, with LedgerGroupUniqeNo 1 instead of 2.
        /// </summary>
        public async Task<DataTable> GetSupplierUnderLedgerId()
        {
            string query = "SELECT LedgerGroupId FROM LedgerGroup WHERE LedgerGroupUniqeNo = 1";
            List<Parameter> parameters = new List<Parameter>();
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        #endregion

        #region Casting Master Import

        /// <summary>
        /// Looks up an undeleted casting by code in the casting's own EntityID column.
        /// CheckCastingCodeExistsByEntity goes through CastingCompanyMapping instead and has no
        /// IsDeleted filter, so the two can give different answers for a casting that is mapped to
        /// another company or deleted.
        /// </summary>
        public async Task<DataTable> CheckCastingCodeExist(string CastingCode, int EntityId)
        {
            string query = "SELECT CastingID, CastingName, CastingCode FROM CastingMaster WHERE CastingCode = @CastingCode AND EntityID = @EntityID AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CastingCode", CastingCode));
            parameters.Add(new Parameter("EntityID", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Returns a row only when the casting already has a CastingMetal entry for the named
        /// metal. The metal name is matched without an entity test on MetalMaster; only the casting
        /// is tested against EntityID. A row here means CastingMasterUpdate, whose CastingMetal
        /// update is keyed on casting and metal, has a row to change.
        /// </summary>
        public async Task<DataTable> CheckCastingCodeAndMetalNameExist(string CastingCode, string MetalName, int EntityId)
        {
            string query = @"SELECT CM.castingID, CM.metalid
                           FROM CastingMaster SM
                           INNER JOIN CastingMetal AS CM ON SM.CastingId = CM.castingID
                           INNER JOIN MetalMaster AS MM ON CM.metalid = MM.MetalId
                           WHERE SM.CastingCode = @CastingCode
                           AND MM.MetalName = @MetalName
                           AND SM.EntityID = @EntityID
                           AND SM.IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CastingCode", CastingCode));
            parameters.Add(new Parameter("MetalName", MetalName));
            parameters.Add(new Parameter("EntityID", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Resolves an undeleted pattern code within the entity; CastingMasterInsert treats a
        /// PatternId of Guid.Empty on the request as no pattern and creates a dummy one.
        /// </summary>
        public async Task<DataTable> GetPatternIdByPatternCode(string PatternCode, int EntityId)
        {
            string query = "SELECT PatternId FROM PatternMaster WHERE PatternCode = @PatternCode AND EntityID = @EntityID AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PatternCode", PatternCode));
            parameters.Add(new Parameter("EntityID", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Resolves a metal name to its id among the entity's undeleted metals; the id is the
        /// MetalId later written to CastingMetal.
        /// </summary>
        public async Task<DataTable> GetMetalIdByMetalName(string MetalName, int EntityId)
        {
            string query = "SELECT MetalID FROM MetalMaster WHERE MetalName = @MetalName AND EntityId = @EntityId AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("MetalName", MetalName));
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Resolves an undeleted component by name within the entity. CastingMasterInsert and
        /// CastingMasterUpdate write ComponentID from the request's PurchaseItemCategoryId
        /// property.
        /// </summary>
        public async Task<DataTable> GetComponentIdByName(string ComponentName, int EntityId)
        {
            string query = "SELECT ComponentID FROM ComponentMaster WHERE ComponentName = @ComponentName AND EntityId = @EntityId AND IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("ComponentName", ComponentName));
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Creates a bare pattern row with direct SQL and returns the Guid generated here, so the
        /// caller has the id without a read-back. Descriptive fields are zero, empty or Guid.Empty,
        /// Remarks records the casting upload, IsActive and IsNew are 1, and DeletedBy and
        /// DeletedOn are filled although IsDeleted is 0. The int from
        /// GetResultFromReturnParameterAsync is discarded. CastingMasterInsert does not call this;
        /// it creates its dummy pattern through the Pattern_Master procedure.
        /// </summary>
        public async Task<Guid> CreatePatternMaster(string PatternCode, int CreatedBy, int EntityId)
        {
            Guid patternId = Guid.NewGuid();

            string query = @"INSERT INTO PatternMaster
                           (PatternId, PatternCode, NoOfPattern, PatternMaterial, NoOfLoosePcsPerPattern,
                            LoosePieceMaterial, TypeOfLoosePiece, OwnByCustomer, OwnByUs, Remarks,
                            StoreLocation, CreatedByy, CreatedDate, ModifiedBy, ModifiedDate,
                            IsDeleted, IsActive, DeletedBy, DeletedOn, EntityID,
                            RevisionNo, DrawingNo, NoOfPatternOnMatchPlate, MoldingProcessId, MoldLineID,
                            SandTypeID, PatternTypeId, MoldProductionPerHours, CoatId, MoldboxId,
                            LetterDetail, PatternValue, PatternInsured, CostModification, NoOfCastingProduced,
                            PatternInwardDate, PatternLife, MoldProductionTime, PatternRevisionId, StoreId, IsNew)
                           VALUES
                           (@PatternId, @PatternCode, @NoOfPattern, @PatternMaterial, @NoOfLoosePcsPerPattern,
                            @LoosePieceMaterial, @TypeOfLoosePiece, @OwnByCustomer, @OwnByUs, @Remarks,
                            @StoreLocation, @CreatedByy, @CreatedDate, @ModifiedBy, @ModifiedDate,
                            @IsDeleted, @IsActive, @DeletedBy, @DeletedOn, @EntityID,
                            @RevisionNo, @DrawingNo, @NoOfPatternOnMatchPlate, @MoldingProcessId, @MoldLineID,
                            @SandTypeID, @PatternTypeId, @MoldProductionPerHours, @CoatId, @MoldboxId,
                            @LetterDetail, @PatternValue, @PatternInsured, @CostModification, @NoOfCastingProduced,
                            @PatternInwardDate, @PatternLife, @MoldProductionTime, @PatternRevisionId, @StoreId, @IsNew)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PatternId", patternId));
            parameters.Add(new Parameter("PatternCode", PatternCode));
            parameters.Add(new Parameter("NoOfPattern", 0));
            parameters.Add(new Parameter("PatternMaterial", string.Empty));
            parameters.Add(new Parameter("NoOfLoosePcsPerPattern", 0));
            parameters.Add(new Parameter("LoosePieceMaterial", string.Empty));
            parameters.Add(new Parameter("TypeOfLoosePiece", string.Empty));
            parameters.Add(new Parameter("OwnByCustomer", 0));
            parameters.Add(new Parameter("OwnByUs", 0));
            parameters.Add(new Parameter("Remarks", "Auto-created from Casting Master Upload"));
            parameters.Add(new Parameter("StoreLocation", string.Empty));
            parameters.Add(new Parameter("CreatedByy", CreatedBy));
            parameters.Add(new Parameter("CreatedDate", DateTime.Now));
            parameters.Add(new Parameter("ModifiedBy", CreatedBy));
            parameters.Add(new Parameter("ModifiedDate", DateTime.Now));
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("IsActive", 1));
            parameters.Add(new Parameter("DeletedBy", 0));
            parameters.Add(new Parameter("DeletedOn", DateTime.Now));
            parameters.Add(new Parameter("EntityID", EntityId));
            parameters.Add(new Parameter("RevisionNo", string.Empty));
            parameters.Add(new Parameter("DrawingNo", string.Empty));
            parameters.Add(new Parameter("NoOfPatternOnMatchPlate", 0));
            parameters.Add(new Parameter("MoldingProcessId", 0));
            parameters.Add(new Parameter("MoldLineID", 0));
            parameters.Add(new Parameter("SandTypeID", 0));
            parameters.Add(new Parameter("PatternTypeId", 0));
            parameters.Add(new Parameter("MoldProductionPerHours", 0));
            parameters.Add(new Parameter("CoatId", 0));
            parameters.Add(new Parameter("MoldboxId", 0));
            parameters.Add(new Parameter("LetterDetail", string.Empty));
            parameters.Add(new Parameter("PatternValue", 0));
            parameters.Add(new Parameter("PatternInsured", 0));
            parameters.Add(new Parameter("CostModification", string.Empty));
            parameters.Add(new Parameter("NoOfCastingProduced", 0));
            parameters.Add(new Parameter("PatternInwardDate", DateTime.Now));
            parameters.Add(new Parameter("PatternLife", 0));
            parameters.Add(new Parameter("MoldProductionTime", 0));
            parameters.Add(new Parameter("PatternRevisionId", Guid.Empty));
            parameters.Add(new Parameter("StoreId", 0));
            parameters.Add(new Parameter("IsNew", 1));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);

            return patternId;
        }

        /// <summary>
        /// Inserts a casting and, when that reports a result of 0 or more, its plant mapping,
        /// company mapping and CastingMetal row. With no PatternId on the request, a dummy pattern
        /// coded from the casting code is first created through the Pattern_Master procedure and
        /// its id read back. Returns -3 without inserting anything when that dummy code already
        /// exists for the entity, otherwise the int reported for the CastingMaster insert.
        /// </summary>
        public async Task<int> CastingMasterInsert(DAL.Models.Request.MasterImport_CastingMasterSaveRequest obj)
        {
            // Handle DieID - create Pattern Master if empty
            Guid finalPatternId = obj.PatternId;

            // Guid.Empty means the sheet row named no pattern. For casting code 'C100' the dummy
            // pattern code is 'C100-D', and CastingMasterUpdate renames it when the casting code
            // later changes.
            if (obj.PatternId == Guid.Empty)
            {
                // Check if pattern with dummy code already exists
                string dummyPatternCode = obj.CastingCode + "-D";
                string checkQuery = "SELECT PatternCode FROM PatternMaster WHERE PatternCode = @DummyPatternCode AND EntityID = @EntityID";
                List<Parameter> checkParams = new List<Parameter>();
                checkParams.Add(new Parameter("DummyPatternCode", dummyPatternCode));
                checkParams.Add(new Parameter("EntityID", obj.EntityId));

                DataTable existingPattern = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkQuery, checkParams);

                // The existence check has no IsDeleted filter, so even a deleted pattern holding
                // the dummy code makes this method return -3.
                if (existingPattern != null && existingPattern.Rows.Count > 0)
                {
                    return -3; // Pattern with this dummy code already exists
                }

                // Pattern doesn't exist, create via stored procedure
                int type = (obj.IsForging == 0) ? 1 : 0;

                // IsAssembly is sent as the type variable above: 1 when IsForging is 0, otherwise
                // 0. IsDummy 1 is what lets CastingMasterUpdate find and rename this pattern
                // later. The procedure's result set is not read, which is why the new id is
                // fetched by code afterwards.
                List<Parameter> spParams = new List<Parameter>();
                spParams.Add(new Parameter("Parameter", 1));
                spParams.Add(new Parameter("PatternCode", dummyPatternCode));
                spParams.Add(new Parameter("PatternTypeId", 1));
                spParams.Add(new Parameter("NoOfPattern", 0));
                spParams.Add(new Parameter("IsDummy", 1));
                spParams.Add(new Parameter("IsSaveCastingDetails", 0));
                spParams.Add(new Parameter("CreatedBy", obj.CreatedBy));
                spParams.Add(new Parameter("CreatedDate", DateTime.Now));
                spParams.Add(new Parameter("EntityID", obj.EntityId));
                spParams.Add(new Parameter("LoosePieceMaterial", string.Empty));
                spParams.Add(new Parameter("IsActive", 1));
                spParams.Add(new Parameter("CustomerPatternMappingTable", null));
                spParams.Add(new Parameter("IsAssembly", type));

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", spParams);

                // Get newly created PatternId
                string getPatternQuery = "SELECT PatternId FROM PatternMaster WHERE PatternCode = @DummyPatternCode AND EntityID = @EntityID";
                List<Parameter> getPatternParams = new List<Parameter>();
                getPatternParams.Add(new Parameter("DummyPatternCode", dummyPatternCode));
                getPatternParams.Add(new Parameter("EntityID", obj.EntityId));

                DataTable patternResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, getPatternQuery, getPatternParams);

                // If the read-back finds nothing, finalPatternId stays Guid.Empty, and the casting
                // and its CastingMetal row are still inserted with an empty DieID. When several
                // rows match, the first one is used.
                if (patternResult != null && patternResult.Rows.Count > 0)
                {
                    finalPatternId = Guid.Parse(patternResult.Rows[0]["PatternId"].ToString());
                }
            }

            string query = @"INSERT INTO CastingMaster
                           (DieID, CastingId, CastingName, CastingCode, FloorName, Remarks, IsDeleted, CreatedBy, CreatedOn, EntityID,
                            Yield, Priority, Tolerance, ToleranceOn, ToleranceType, IfApproved, SampleOrPilot, ComponentID, TerrifCode, IsForging, WaxPatternID)
                           VALUES
                           (@DieID, @CastingId, @CastingName, @CastingCode, @FloorName, @Remarks, @IsDeleted, @CreatedBy, @CreatedOn, @EntityID,
                            @Yield, @Priority, @Tolerance, @ToleranceOn, @ToleranceType, @IfApproved, @SampleOrPilot, @ComponentID, @TerrifCode, @IsForging, @WaxPatternID)";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("DieID", finalPatternId));
            parameters.Add(new Parameter("CastingId", obj.CastingId));
            parameters.Add(new Parameter("CastingName", obj.CastingName ?? string.Empty));
            parameters.Add(new Parameter("CastingCode", obj.CastingCode ?? string.Empty));
            parameters.Add(new Parameter("FloorName", string.Empty));
            parameters.Add(new Parameter("Remarks", obj.Remarks ?? string.Empty));
            parameters.Add(new Parameter("IsDeleted", 0));
            parameters.Add(new Parameter("CreatedBy", obj.CreatedBy));
            parameters.Add(new Parameter("CreatedOn", DateTime.Now));
            parameters.Add(new Parameter("EntityID", obj.EntityId));
            // Yield is the after-fettling weight as a percentage of gross weight, rounded to three
            // decimals: 45 of 60 gives 75, and 1 of 3 gives 33.333. A gross weight of 0 or less
            // leaves it at 0 instead of dividing by zero. The same value is written to
            // CastingMaster and to CastingMetal.
            double yieldValue = 0;
            if (obj.GrossWeight > 0) yieldValue = Math.Round((obj.AfterFettlingWeight / obj.GrossWeight) * 100, 3);
            parameters.Add(new Parameter("Yield", yieldValue));
            parameters.Add(new Parameter("Priority", obj.PriorityValue));
            parameters.Add(new Parameter("Tolerance", obj.Tolerance));
            parameters.Add(new Parameter("ToleranceOn", obj.ToleranceOnValue));
            parameters.Add(new Parameter("ToleranceType", obj.ToleranceTypeValue));
            // Every imported casting gets IfApproved 1, SampleOrPilot 0, an empty FloorName and a
            // WaxPatternID of Guid.Empty.
            parameters.Add(new Parameter("IfApproved", 1));
            parameters.Add(new Parameter("SampleOrPilot", 0));
            // ComponentID takes the request's PurchaseItemCategoryId property, and on the next
            // line HSNCode goes into the TerrifCode column.
            parameters.Add(new Parameter("ComponentID", obj.PurchaseItemCategoryId));
            parameters.Add(new Parameter("TerrifCode", obj.HSNCode ?? string.Empty));
            parameters.Add(new Parameter("IsForging", obj.IsForging));
            parameters.Add(new Parameter("WaxPatternID", Guid.Empty));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            int result = await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);

            // The follow-up writes run only when the insert result is 0 or more. Their results are
            // not checked and no transaction joins them to the insert, so the CastingMaster row
            // stays in place whatever happens to them.
            if (result >= 0)
            {
                // Insert PlantCastingMapping
                if (obj.PlantId > 0)
                {
                    // A plant link is added only for a positive PlantId; the company link below is
                    // written in every case.
                    string plantMappingQuery = @"INSERT INTO PlantCastingMapping(CastingId, PlantId) VALUES(@CastingId, @PlantId)";
                    List<Parameter> plantParams = new List<Parameter>();
                    plantParams.Add(new Parameter("CastingId", obj.CastingId));
                    plantParams.Add(new Parameter("PlantId", obj.PlantId));
                    await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, plantMappingQuery, plantParams);
                }

                // Insert CastingCompanyMapping
                string deleteCastingCompanyQuery = "DELETE FROM CastingCompanyMapping WHERE CastingId=@CastingId AND CompanyId=@EntityId";
                // Deleting any existing link for this casting and company before inserting keeps
                // exactly one CastingCompanyMapping row for the pair, even if the casting id was
                // mapped earlier.
                List<Parameter> deleteParams = new List<Parameter>();
                deleteParams.Add(new Parameter("CastingId", obj.CastingId));
                deleteParams.Add(new Parameter("EntityId", obj.EntityId));
                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, deleteCastingCompanyQuery, deleteParams);

                string castingCompanyQuery = @"INSERT INTO CastingCompanyMapping(Id, CastingId, CompanyId) VALUES(NEWID(), @CastingId, @EntityId)";
                List<Parameter> companyParams = new List<Parameter>();
                companyParams.Add(new Parameter("CastingId", obj.CastingId));
                companyParams.Add(new Parameter("EntityId", obj.EntityId));
                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, castingCompanyQuery, companyParams);

                // Insert CastingMetal
                string castingMetalQuery = @"INSERT INTO CastingMetal
                                            (CastingID, MetalId, DieID, GrossWeight, CastingNetWeight, AfterMachiningWeight,
                                             Yield, SafetyStock, DrawingNo, RoughMachiningWeight, RoughMachineDrawing, FullMachineDrawing)
                                            VALUES
                                            (@CastingID, @MetalId, @DieId, @GrossWeight, @CastingNetWeight, @AfterMachiningWeight,
                                             @Yield, @SafetyStock, @DrawingNo, @RoughMachiningWeight, @RoughMachineDrawing, @FullMachineDrawing)";

                // The CastingMetal row reuses finalPatternId as DieID and the yield computed
                // above. AfterFettlingWeight is stored as CastingNetWeight, and CastingDwgNo,
                // RoughMachiningDrawing and FullMachiningDrawing go to DrawingNo,
                // RoughMachineDrawing and FullMachineDrawing, with null text sent as empty
                // strings.
                List<Parameter> castingMetalParams = new List<Parameter>();
                castingMetalParams.Add(new Parameter("CastingID", obj.CastingId));
                castingMetalParams.Add(new Parameter("MetalId", obj.MetalId));
                castingMetalParams.Add(new Parameter("DieId", finalPatternId));
                castingMetalParams.Add(new Parameter("GrossWeight", obj.GrossWeight));
                castingMetalParams.Add(new Parameter("CastingNetWeight", obj.AfterFettlingWeight));
                castingMetalParams.Add(new Parameter("AfterMachiningWeight", obj.AfterMachiningWeight));
                castingMetalParams.Add(new Parameter("Yield", yieldValue));
                castingMetalParams.Add(new Parameter("SafetyStock", obj.SafetyStock));
                castingMetalParams.Add(new Parameter("DrawingNo", obj.CastingDwgNo ?? string.Empty));
                castingMetalParams.Add(new Parameter("RoughMachiningWeight", obj.RoughMachiningWeight));
                castingMetalParams.Add(new Parameter("RoughMachineDrawing", obj.RoughMachiningDrawing ?? string.Empty));
                castingMetalParams.Add(new Parameter("FullMachineDrawing", obj.FullMachiningDrawing ?? string.Empty));

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, castingMetalQuery, castingMetalParams);
            }

            return result;
        }

        /// <summary>
        /// Updates an existing casting, then its CastingMetal row for the request's metal. Name,
        /// DieID, remarks, IsForging and WaxPatternID are always written; the other fields only
        /// when the sheet gives a value. Returns the int reported for the CastingMaster update, and
        /// the CastingMetal update runs only when that is 0 or more.
        /// </summary>
        public async Task<int> CastingMasterUpdate(DAL.Models.Request.MasterImport_CastingMasterSaveRequest obj)
        {
            // Handle DieID - rename pattern if casting code changed
            Guid finalPatternId = obj.PatternId;

            // When the casting code has changed, the dummy pattern named after it is renamed as
            // well: moving from 'C100' to 'C200' turns 'C100-D' into 'C200-D'. Only rows with
            // IsDummy 1 are renamed, so a pattern created with IsDummy 0 that happens to use that
            // code is left alone.
            if (!string.IsNullOrEmpty(obj.OldCastingCode) && obj.OldCastingCode != obj.CastingCode)
            {
                string oldPatternCode = obj.OldCastingCode + "-D";
                string newPatternCode = obj.CastingCode + "-D";

                string updatePatternQuery = @"UPDATE PatternMaster
                                             SET PatternCode = @NewPatternCode
                                             WHERE PatternCode = @OldPatternCode
                                             AND EntityID = @EntityID
                                             AND IsDummy = 1";

                List<Parameter> updatePatternParams = new List<Parameter>();
                updatePatternParams.Add(new Parameter("NewPatternCode", newPatternCode));
                updatePatternParams.Add(new Parameter("OldPatternCode", oldPatternCode));
                updatePatternParams.Add(new Parameter("EntityID", obj.EntityId));

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updatePatternQuery, updatePatternParams);

                // Get PatternId after rename
                string getPatternQuery = "SELECT PatternId FROM PatternMaster WHERE PatternCode = @NewPatternCode AND EntityID = @EntityID";
                List<Parameter> getPatternParams = new List<Parameter>();
                getPatternParams.Add(new Parameter("NewPatternCode", newPatternCode));
                getPatternParams.Add(new Parameter("EntityID", obj.EntityId));

                DataTable patternResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, getPatternQuery, getPatternParams);

                // If no pattern carries the new code, for instance because the casting never had a
                // dummy pattern, DieID falls back to the request's PatternId. The first matching
                // row is used.
                if (patternResult != null && patternResult.Rows.Count > 0)
                {
                    finalPatternId = Guid.Parse(patternResult.Rows[0]["PatternId"].ToString());
                }
            }

            // CastingCode is not in this SET list, so the CastingMaster row keeps its stored code;
            // only the dummy pattern's code follows a change.
            string query = @"UPDATE CastingMaster SET
                           CastingName = @CastingName,
                           DieID = @DieID,
                           FloorName = @FloorName,
                           Remarks = @Remarks,
                           IsForging = @IsForging,
                           WaxPatternID = @WaxPatternID";

            // Priority, ToleranceOn and ToleranceType are tested on their text form but written
            // from the PriorityValue, ToleranceOnValue and ToleranceTypeValue properties.
            // Tolerance is written only when above 0, the HSN code only when non-empty, and
            // ComponentID only when not Guid.Empty, so blank cells keep the stored values.
            if (!string.IsNullOrEmpty(obj.Priority))
            {
                query += ", Priority = @Priority";
            }
            if (obj.Tolerance > 0)
            {
                query += ", Tolerance = @Tolerance";
            }
            if (!string.IsNullOrEmpty(obj.ToleranceOn))
            {
                query += ", ToleranceOn = @ToleranceOn";
            }
            if (!string.IsNullOrEmpty(obj.ToleranceType))
            {
                query += ", ToleranceType = @ToleranceType";
            }
            if (!string.IsNullOrEmpty(obj.HSNCode))
            {
                query += ", TerrifCode = @TerrifCode";
            }
            if (obj.PurchaseItemCategoryId != Guid.Empty)
            {
                query += ", ComponentID = @ComponentID";
            }

            query += " WHERE CastingID = @CastingID";

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CastingID", obj.CastingId));
            parameters.Add(new Parameter("CastingName", obj.CastingName ?? string.Empty));
            parameters.Add(new Parameter("DieID", finalPatternId));
            parameters.Add(new Parameter("FloorName", string.Empty));
            parameters.Add(new Parameter("Remarks", obj.Remarks ?? string.Empty));
            parameters.Add(new Parameter("IsForging", obj.IsForging));
            parameters.Add(new Parameter("WaxPatternID", Guid.Empty));

            // These conditions must mirror the ones that built the SET list above, so that every
            // @name in the SQL text has its parameter.
            if (!string.IsNullOrEmpty(obj.Priority)) parameters.Add(new Parameter("Priority", obj.PriorityValue));
            if (obj.Tolerance > 0) parameters.Add(new Parameter("Tolerance", obj.Tolerance));
            if (!string.IsNullOrEmpty(obj.ToleranceOn)) parameters.Add(new Parameter("ToleranceOn", obj.ToleranceOnValue));
            if (!string.IsNullOrEmpty(obj.ToleranceType)) parameters.Add(new Parameter("ToleranceType", obj.ToleranceTypeValue));
            if (!string.IsNullOrEmpty(obj.HSNCode)) parameters.Add(new Parameter("TerrifCode", obj.HSNCode));
            if (obj.PurchaseItemCategoryId != Guid.Empty) parameters.Add(new Parameter("ComponentID", obj.PurchaseItemCategoryId));

            Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            int result = await dbContext.GetResultFromReturnParameterAsync(query, parameters, CommandType.Text);

            if (result >= 0)
            {
                // Update CastingMetal - build dynamic query
                string updateCastingMetalQuery = "UPDATE CastingMetal SET DieID = @DieId";

                // Calculate yield
                double yieldValue = 0;
                // Yield is recomputed only when both gross and after-fettling weights are
                // positive. Gross 80 with after-fettling 60 writes 75; gross 80 with a blank
                // after-fettling weight writes the new gross weight but leaves the stored Yield
                // unchanged.
                bool updateYield = false;
                if (obj.GrossWeight > 0 && obj.AfterFettlingWeight > 0)
                {
                    yieldValue = Math.Round((obj.AfterFettlingWeight / obj.GrossWeight) * 100, 3);
                    updateYield = true;
                }

                // Add conditional updates for CastingMetal fields
                if (obj.GrossWeight > 0) updateCastingMetalQuery += ", GrossWeight = @GrossWeight";
                if (obj.AfterFettlingWeight > 0) updateCastingMetalQuery += ", CastingNetWeight = @CastingNetWeight";
                if (obj.AfterMachiningWeight > 0) updateCastingMetalQuery += ", AfterMachiningWeight = @AfterMachiningWeight";
                if (updateYield) updateCastingMetalQuery += ", Yield = @Yield";
                if (obj.SafetyStock > 0) updateCastingMetalQuery += ", SafetyStock = @SafetyStock";
                if (!string.IsNullOrEmpty(obj.CastingDwgNo)) updateCastingMetalQuery += ", DrawingNo = @DrawingNo";
                if (obj.RoughMachiningWeight > 0) updateCastingMetalQuery += ", RoughMachiningWeight = @RoughMachiningWeight";
                if (!string.IsNullOrEmpty(obj.RoughMachiningDrawing)) updateCastingMetalQuery += ", RoughMachineDrawing = @RoughMachineDrawing";
                if (!string.IsNullOrEmpty(obj.FullMachiningDrawing)) updateCastingMetalQuery += ", FullMachineDrawing = @FullMachineDrawing";

                // DieID is always set, so the CastingMetal row follows any pattern change above.
                // The row is matched on casting and metal; a casting with no CastingMetal entry
                // for this metal gets none from this update.
                updateCastingMetalQuery += " WHERE CastingID = @CastingID AND MetalId = @MetalId";

                // Parameters are added under the same conditions as the SET clauses above, and
                // must stay in step with them.
                List<Parameter> castingMetalParams = new List<Parameter>();
                castingMetalParams.Add(new Parameter("CastingID", obj.CastingId));
                castingMetalParams.Add(new Parameter("MetalId", obj.MetalId));
                castingMetalParams.Add(new Parameter("DieId", finalPatternId));

                if (obj.GrossWeight > 0) castingMetalParams.Add(new Parameter("GrossWeight", obj.GrossWeight));
                if (obj.AfterFettlingWeight > 0) castingMetalParams.Add(new Parameter("CastingNetWeight", obj.AfterFettlingWeight));
                if (obj.AfterMachiningWeight > 0) castingMetalParams.Add(new Parameter("AfterMachiningWeight", obj.AfterMachiningWeight));
                if (updateYield) castingMetalParams.Add(new Parameter("Yield", yieldValue));
                if (obj.SafetyStock > 0) castingMetalParams.Add(new Parameter("SafetyStock", obj.SafetyStock));
                if (!string.IsNullOrEmpty(obj.CastingDwgNo)) castingMetalParams.Add(new Parameter("DrawingNo", obj.CastingDwgNo));
                if (obj.RoughMachiningWeight > 0) castingMetalParams.Add(new Parameter("RoughMachiningWeight", obj.RoughMachiningWeight));
                if (!string.IsNullOrEmpty(obj.RoughMachiningDrawing)) castingMetalParams.Add(new Parameter("RoughMachineDrawing", obj.RoughMachiningDrawing));
                if (!string.IsNullOrEmpty(obj.FullMachiningDrawing)) castingMetalParams.Add(new Parameter("FullMachineDrawing", obj.FullMachiningDrawing));

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateCastingMetalQuery, castingMetalParams);
            }

            return result;
        }

        /// <summary>
        /// Returns only customers whose Customerflag is 'C', that are undeleted, and that have a
        /// CustomerCompanyMapping row for this entity; a customer with no such mapping row is not
        /// found here.
        /// </summary>
        public async Task<DataTable> GetCustomerIdByName(string CustomerName, int EntityId)
        {
            string query = @"SELECT CustomerMaster.CustomerID
                           FROM CustomerMaster
                           INNER JOIN CustomerCompanyMapping ON CustomerCompanyMapping.CustomerId = CustomerMaster.CustomerId
                           WHERE CustomerName = @CustomerName
                           AND Customerflag = 'C'
                           AND CustomerCompanyMapping.CompanyId = @EntityId
                           AND CustomerMaster.IsDeleted = 0";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("CustomerName", CustomerName));
            parameters.Add(new Parameter("EntityId", EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Builds a pattern code of the form 'Casting_&lt;day&gt;_&lt;MONTH&gt;_&lt;n&gt;-D', with
        /// day and month from the local date formatted 'dd_MMM' in the current culture and
        /// upper-cased, and n one more than the count of the entity's patterns created today whose
        /// code matches the LIKE pattern. With two such patterns today, n is 3 and the code ends
        /// '_3-D'. The code is neither inserted nor reserved here, so two calls before any insert
        /// return the same value.
        /// </summary>
        public async Task<string> GenerateUniquePatternCode(int EntityId)
        {
            DateTime now = DateTime.Now;
            string datePrefix = now.ToString("dd_MMM").ToUpper();
            // The trailing '%' lets the LIKE match any counter and suffix after the date part.
            string pattern = "Casting_" + datePrefix + "_%";

            // Count how many patterns created today with Casting_ prefix
            string countQuery = @"SELECT COUNT(*) as PatternCount
                                FROM PatternMaster
                                WHERE PatternCode LIKE @Pattern
                                AND EntityID = @EntityID
                                AND CAST(CreatedDate AS DATE) = CAST(GETDATE() AS DATE)";

            List<Parameter> countParams = new List<Parameter>();
            countParams.Add(new Parameter("Pattern", pattern));
            countParams.Add(new Parameter("EntityID", EntityId));

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, countQuery, countParams);

            int counter = 1;
            if (result != null && result.Rows.Count > 0)
            {
                // COUNT always returns one row, so the counter comes from it whenever the
                // DataTable itself is not null; with no patterns today the counter is 1.
                counter = Convert.ToInt32(result.Rows[0]["PatternCount"]) + 1;
            }

            string generatedCode = "Casting_" + datePrefix + "_" + counter + "-D";
            return generatedCode;
        }

        /// <summary>
        /// Looks for an existing link between a pattern and a customer, with no IsDeleted filter,
        /// so a deleted link still counts.
        /// </summary>
        public async Task<DataTable> CheckPatternCustomerMappingExists(Guid PatternId, Guid CustomerId)
        {
            string query = @"SELECT CustomerPatternId
                           FROM CustomerPatternMapping
                           WHERE PatternID = @PatternID
                           AND CustomerID = @CustomerID";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PatternID", PatternId));
            parameters.Add(new Parameter("CustomerID", CustomerId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Inserts an undeleted pattern-customer link and always returns 1, whatever the insert
        /// did. Nothing here checks for an existing pair; CheckPatternCustomerMappingExists does
        /// that beforehand.
        /// </summary>
        public async Task<int> InsertCustomerPatternMapping(Guid PatternId, Guid CustomerId)
        {
            string query = @"INSERT INTO CustomerPatternMapping(PatternID, CustomerID, IsDeleted)
                           VALUES(@PatternID, @CustomerID, 0)";
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("PatternID", PatternId));
            parameters.Add(new Parameter("CustomerID", CustomerId));

            await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
            return 1;
        }

        /// <summary>
        /// Finds castings with this code that are mapped to the company through
        /// CastingCompanyMapping. There is no IsDeleted filter, so a deleted casting that still has
        /// its mapping row is found.
        /// </summary>
        public async Task<DataTable> CheckCastingCodeExistsByEntity(string castingCode, int entityId)
        {
            string query = @"SELECT CastingMaster.CastingID
                        FROM CastingMaster
                        INNER JOIN CastingCompanyMapping ON CastingCompanyMapping.CastingId = CastingMaster.CastingId
                        WHERE CastingCode = @CastingCode AND CastingCompanyMapping.CompanyId = @EntityId";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@CastingCode", castingCode),
                new Parameter("@EntityId", entityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// A row comes back only when the casting code is both mapped to the company and linked to
        /// the plant; CastingMasterInsert adds that plant link only for a positive PlantId.
        /// </summary>
        public async Task<DataTable> CheckCastingPlantMapping(string castingCode, int entityId, int plantId)
        {
            string query = @"SELECT CastingMaster.CastingID
                        FROM CastingMaster
                        INNER JOIN PlantCastingMapping ON PlantCastingMapping.CastingId = CastingMaster.CastingId
                        INNER JOIN CastingCompanyMapping ON CastingCompanyMapping.CastingId = CastingMaster.CastingId
                        WHERE CastingMaster.CastingCode = @CastingCode
                        AND CastingCompanyMapping.CompanyId = @EntityId
                        AND PlantCastingMapping.PlantId = @PlantId";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@CastingCode", castingCode),
                new Parameter("@EntityId", entityId),
                new Parameter("@PlantId", plantId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// COUNT(*) always yields exactly one row, so the count is read from cnt in Rows[0]; 0
        /// means no undeleted CastingMetal row for the pair.
        /// </summary>
        public async Task<DataTable> CheckMetalCastingMapping(long metalId, Guid castingId)
        {
            string query = @"SELECT COUNT(*) as cnt FROM CastingMetal WHERE MetalId = @MetalId AND CastingID = @CastingId AND IsDeleted = 0";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@MetalId", metalId),
                new Parameter("@CastingId", castingId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Process names are matched among undeleted processes with no entity filter; the id is
        /// used as the Guid processId that the stock methods below take.
        /// </summary>
        public async Task<DataTable> GetProcessIdByProcessName(string processName)
        {
            string query = @"SELECT ProcessId FROM ProcessMaster WHERE IsDeleted = 0 AND ProcessName = @ProcessName";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@ProcessName", processName)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Reads the stored net weight of an undeleted casting-metal row, converted to DECIMAL(18,
        /// 3) so it comes back with three decimal places.
        /// </summary>
        public async Task<DataTable> GetCastingNetWeight(Guid castingId, long metalId)
        {
            string query = @"SELECT CAST(CastingNetWeight AS DECIMAL(18, 3)) AS CastingNetWeight FROM CastingMetal WHERE CastingID = @CastingID AND MetalId = @MetalID AND IsDeleted = 0";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@MetalID", metalId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// A heat number is looked up as BatchNo among the entity's undeleted batches. MetalID
        /// comes back with BatchID, so an existing batch's metal is available without another
        /// query. CreateProductionBatch also uses this to read back the id it has just inserted.
        /// </summary>
        public async Task<DataTable> CheckProductionBatchExists(string heatNo, int entityId)
        {
            string query = @"SELECT BatchID, MetalID FROM ProductionBatch WHERE IsDeleted = 0 AND BatchNo = @BatchNo AND EntityId = @EntityId";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@BatchNo", heatNo),
                new Parameter("@EntityId", entityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
        }

        /// <summary>
        /// Creates a production batch for a heat and returns its BatchID, or 0 when the read-back
        /// finds nothing. OurEntryNo and PRSrNo are computed from the entity's current maxima just
        /// before the insert and are not reserved. Every created batch gets Furnace 'F1', Shift
        /// 'Shift1' and BatchType 1.
        /// </summary>
        public async Task<long> CreateProductionBatch(string heatNo, long metalId, DateTime heatDate, int plantId, int entityId, int userId)
        {
            // Generate OurEntryNo
            string heatEntryNo = await GetNextHeatEntryNo(entityId);

            // Get next heat serial number
            long heatSrNo = await GetNextHeatSrNo(entityId);

            string insertQuery = @"INSERT INTO ProductionBatch (BatchNo, OurEntryNo, MetalID, Furnace, Shift, ProductionDate, PRSrNo, CreatedBy, CreatedOn, BatchType, EntityId, PlantID)
                              VALUES (@BatchNo, @OurEntryNo, @MetalID, @Furnace, @Shift, @ProductionDate, @PRSrNo, @CreatedBy, @CreatedOn, @BatchType, @EntityId, @PlantID)";

            List<Parameter> insertParams = new List<Parameter>
            {
                new Parameter("@BatchNo", heatNo),
                new Parameter("@OurEntryNo", heatEntryNo),
                new Parameter("@MetalID", metalId),
                new Parameter("@Furnace", "F1"),
                new Parameter("@Shift", "Shift1"),
                new Parameter("@ProductionDate", heatDate),
                new Parameter("@PRSrNo", heatSrNo),
                new Parameter("@CreatedBy", userId),
                new Parameter("@CreatedOn", DateTime.Now),
                new Parameter("@BatchType", 1),
                new Parameter("@EntityId", entityId),
                new Parameter("@PlantID", plantId)
            };

            // The insert's result is not read; the new id comes from the lookup by heat number
            // below.
            await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);

            // If several undeleted batches in the entity share this heat number, the first row
            // returned is taken.
            DataTable batchResult = await CheckProductionBatchExists(heatNo, entityId);
            if (batchResult != null && batchResult.Rows.Count > 0)
            {
                return Convert.ToInt64(batchResult.Rows[0]["BatchID"]);
            }

            return 0;
        }

        /// <summary>
        /// Sets isHeatStockManuallyUpdate to 1 and always returns 1; an unknown BatchID changes no
        /// row but still returns 1.
        /// </summary>
        public async Task<int> UpdateProductionBatchManualFlag(long batchId)
        {
            string updateQuery = @"UPDATE ProductionBatch SET isHeatStockManuallyUpdate = 1 WHERE BatchID = @ProductionBatchID";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@ProductionBatchID", batchId)
            };

            await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateQuery, parameters);
            return 1;
        }

        /// <summary>
        /// Matches the key used by UpsertCastingStockBatch except for HeatCodeId, among rows not in
        /// transit with AddOnId1 0, so a row found here can carry a different heat code from the
        /// one the upsert would pick.
        /// </summary>
        public async Task<DataTable> CheckCastingStockBatchExists(Guid castingId, long batchId, Guid processId, long metalId, int plantId, int entityId)
        {
            string checkQuery = @"SELECT BatchID
                             FROM CastingStockBatch
                             WHERE ProductionBatchId = @ProductionBatchID
                             AND CastingID = @CastingID
                             AND ProcessID = @ProcessID
                             AND MetalID = @MetalID
                             AND PlantId = @PlantId
                             AND EntityId = @EntityId
                             AND InTransit = 0
                             AND AddOnId1 = 0";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProductionBatchID", batchId),
                new Parameter("@ProcessID", processId),
                new Parameter("@MetalID", metalId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkQuery, parameters);
        }

        // Helper method - Get next heat entry number
        private async Task<string> GetNextHeatEntryNo(int entityId)
        {
            // The leading expression always yields the single character '0', which is prefixed to
            // the number. With no batches for the entity the result is '0' + '00001' = '000001';
            // if MAX returns '000041', it is cast to 41, incremented to 42, and the result is
            // '042'. MAX compares OurEntryNo values as stored, and a value that cannot be cast to
            // BIGINT makes the query fail.
            string query = @"SELECT CAST(RIGHT('00' + CONVERT(VARCHAR(2), '0'), 1) +
                        (CASE WHEN MAX(OurEntryNo) IS NULL THEN '00001' ELSE CAST(CAST(MAX(OurEntryNo) AS BIGINT) + 1 AS VARCHAR) END) AS VARCHAR) AS OurEntryNo
                        FROM ProductionBatch WHERE EntityId = @EntityId";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@EntityId", entityId)
            };

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
            // An aggregate without GROUP BY always returns one row, so Rows[0] exists whenever the
            // query succeeds.
            return result.Rows[0]["OurEntryNo"].ToString();
        }

        // Helper method - Get next heat serial number
        private async Task<long> GetNextHeatSrNo(int entityId)
        {
            // Returns one more than the entity's highest PrsrNo, or 1 when it has no batches; a
            // highest value of 17 gives 18.
            string query = @"SELECT ISNULL(MAX(PrsrNo), 0) + 1 AS SrNo FROM ProductionBatch WHERE EntityId = @EntityId";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@EntityId", entityId)
            };

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);
            return Convert.ToInt64(result.Rows[0]["SrNo"]);
        }

        #region Casting Stock Upload Helpers

        /// <summary>
        /// Finds the sand type through the casting's pattern, from CastingMaster.Dieid to
        /// PatternMaster.SandTypeID, requiring casting, pattern and sand type to be undeleted and
        /// the SandTypeID to be positive. Otherwise it falls back to a sand type named 'Unknown'
        /// stored with IsDeleted 1, creating it when absent. Being marked deleted, that row is
        /// never returned by queries filtering on IsDeleted = 0, like the first one here. The
        /// Unknown lookup has no entity filter, so one such row serves every entity.
        /// </summary>
        public async Task<int> GetOrCreateSandTypeId(Guid castingId, int entityId, int userId)
        {
            string query = @"SELECT SandTypeMaster.SandTypeId
                        FROM CastingMaster
                        INNER JOIN PatternMaster ON PatternMaster.PatternId = CastingMaster.Dieid
                        INNER JOIN SandTypeMaster ON SandTypeMaster.SandTypeId = PatternMaster.SandTypeID
                        WHERE PatternMaster.SandTypeID > 0
                        AND PatternMaster.IsDeleted = 0
                        AND SandTypeMaster.IsDeleted = 0
                        AND CastingMaster.IsDeleted = 0
                        AND CastingId = @CastingID";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@CastingID", castingId)
            };

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);

            if (result != null && result.Rows.Count > 0)
            {
                return Convert.ToInt32(result.Rows[0]["SandTypeId"]);
            }

            // Get "Unknown" SandType
            string unknownQuery = "SELECT SandTypeId FROM SandTypeMaster WHERE SandType = 'Unknown' AND IsDeleted = 1";
            DataTable unknownResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, unknownQuery, null);

            if (unknownResult != null && unknownResult.Rows.Count > 0)
            {
                return Convert.ToInt32(unknownResult.Rows[0]["SandTypeId"]);
            }

            // Create Unknown SandType if doesn't exist
            string insertQuery = @"INSERT INTO SandTypeMaster (SandType, IsDeleted, Density, ReclaimPercentage, IsVolumeBased, IsMapping, IsMoldOrCore, CreatedBy, CreatedOn, EntityId)
                                      VALUES (@SandType, @IsDeleted, @Density, @ReclaimPercentage, @IsVolumeBased, @IsMapping, @IsMoldOrCore, @CreatedBy, @CreatedOn, @EntityId)";

            List<Parameter> insertParams = new List<Parameter>
            {
                new Parameter("@SandType", "Unknown"),
                new Parameter("@IsDeleted", 1),
                new Parameter("@Density", 0),
                new Parameter("@ReclaimPercentage", 0),
                new Parameter("@IsVolumeBased", 1),
                new Parameter("@IsMapping", 0),
                new Parameter("@IsMoldOrCore", 0),
                new Parameter("@CreatedBy", userId),
                new Parameter("@CreatedOn", DateTime.Now),
                new Parameter("@EntityId", entityId)
            };

            // The same Unknown query is run again after the insert; if it still returns no rows,
            // Rows[0] throws IndexOutOfRangeException.
            await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);

            DataTable newResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, unknownQuery, null);
            return Convert.ToInt32(newResult.Rows[0]["SandTypeId"]);
        }

        /// <summary>
        /// Resolves an operator name to an undeleted EmployeeId within the entity, turning a null
        /// or empty name into 'Unknown'. Only the Unknown employee is created on demand; any other
        /// name with no match throws, so an upload row naming an unlisted operator stops with that
        /// exception instead of falling back to Unknown.
        /// </summary>
        public async Task<int> GetOrCreateOperatorId(string operatorName, int entityId, int userId)
        {
            if (string.IsNullOrEmpty(operatorName))
            {
                operatorName = "Unknown";
            }

            string query = @"SELECT EmployeeId FROM EmployeeDetails WHERE EmployeeName = @EmployeeName AND IsDelete = 0 AND EntityId = @EntityId";

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@EmployeeName", operatorName),
                new Parameter("@EntityId", entityId)
            };

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, parameters);

            if (result != null && result.Rows.Count > 0)
            {
                return Convert.ToInt32(result.Rows[0]["EmployeeId"]);
            }

            // Create Unknown operator if doesn't exist
            if (operatorName == "Unknown")
            {
                // The Unknown employee is stored with IsDelete 0, isActive 0 and IsDummy 0. The
                // lookup above tests only name, IsDelete and EntityId, so later calls find this
                // row instead of inserting another.
                string insertQuery = @"INSERT INTO EmployeeDetails (EmployeeName, IsDelete, EntityId, EmployeeCode, ShiftId, IsDummy, isActive, Salary, EmployeeType, Gender, ShowInHR)
                                      VALUES (@EmployeeName, @IsDelete, @EntityId, @EmployeeCode, @ShiftId, @IsDummy, @isActive, @Salary, @EmployeeType, @Gender, @ShowInHR)";

                List<Parameter> insertParams = new List<Parameter>
                {
                    new Parameter("@EmployeeName", "Unknown"),
                    new Parameter("@IsDelete", 0),
                    new Parameter("@EntityId", entityId),
                    new Parameter("@EmployeeCode", "Unknown"),
                    new Parameter("@ShiftId", 0),
                    new Parameter("@IsDummy", 0),
                    new Parameter("@isActive", 0),
                    new Parameter("@Salary", 0),
                    new Parameter("@EmployeeType", 1),
                    new Parameter("@Gender", 0),
                    new Parameter("@ShowInHR", 0)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);

                DataTable newResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, query, new List<Parameter>
                {
                    new Parameter("@EmployeeName", "Unknown"),
                    new Parameter("@EntityId", entityId)
                });

                return Convert.ToInt32(newResult.Rows[0]["EmployeeId"]);
            }

            throw new Exception("Operator '" + operatorName + "' not found");
        }

        /// <summary>
        /// Keeps one ModifyStock row per batch, casting, entity and plant; the metal is not part of
        /// that key. On update only Stock, HeatCode and CustomerCode change, so SandTypeId,
        /// OperatorId, MetalId and CastingOpeningWeight keep the values of the first insert even if
        /// a later upload differs. CustomerCode is always an empty string.
        /// </summary>
        public async Task UpsertModifyStock(Guid castingId, long batchId, long metalId, decimal stock, int sandTypeId, int operatorId, decimal castingWeight, int plantId, int entityId, string heatCode)
        {
            string checkQuery = @"SELECT * FROM ModifyStock
                             WHERE ProductionBatchId = @ProductionBatchID
                             AND CastingId = @CastingID
                             AND EntityId = @EntityId
                             AND PlantId = @PlantId";

            List<Parameter> checkParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProductionBatchID", batchId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable checkResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkQuery, checkParams);

            if (checkResult != null && checkResult.Rows.Count > 0)
            {
                string updateQuery = @"UPDATE ModifyStock
                                  SET Stock = @Transferqty, HeatCode = @HeatCode, CustomerCode = @CustomerCode
                                  WHERE ProductionBatchId = @ProductionBatchID
                                  AND CastingId = @CastingID
                                  AND EntityId = @EntityId
                                  AND PlantId = @PlantId";

                List<Parameter> updateParams = new List<Parameter>
                {
                    new Parameter("@Transferqty", stock),
                    new Parameter("@HeatCode", heatCode),
                    new Parameter("@CustomerCode", ""),
                    new Parameter("@CastingID", castingId),
                    new Parameter("@ProductionBatchID", batchId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateQuery, updateParams);
            }
            else
            {
                string insertQuery = @"INSERT INTO ModifyStock (CastingId, ProductionBatchId, MetalId, Stock, SandTypeId, HeatCode, CustomerCode, OperatorId, CastingOpeningWeight, PlantId, EntityId)
                                  VALUES (@CastingId, @ProductionBatchId, @MetalId, @Stock, @SandTypeId, @HeatCode, @CustomerCode, @OperatorId, @CastingOpeningWeight, @PlantId, @EntityId)";

                List<Parameter> insertParams = new List<Parameter>
                {
                    new Parameter("@CastingId", castingId),
                    new Parameter("@ProductionBatchId", batchId),
                    new Parameter("@MetalId", metalId),
                    new Parameter("@Stock", stock),
                    new Parameter("@SandTypeId", sandTypeId),
                    new Parameter("@HeatCode", heatCode),
                    new Parameter("@CustomerCode", ""),
                    new Parameter("@OperatorId", operatorId),
                    new Parameter("@CastingOpeningWeight", castingWeight),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);
            }
        }

        /// <summary>
        /// Sets, rather than adds to, the stock of the batch row matching casting, batch, process,
        /// metal, heat code, plant and entity among rows not in transit with AddOnId1 0, or inserts
        /// one. Uploading 12 for a row that held 30 leaves 12, not 42. HeatCodeId is compared
        /// through ISNULL(HeatCodeId, 0), so passing 0 matches rows whose HeatCodeId is null as
        /// well as 0.
        /// </summary>
        public async Task UpsertCastingStockBatch(Guid castingId, long batchId, Guid processId, long metalId, decimal stock, decimal weight, int plantId, int entityId, long heatCodeId)
        {
            string checkQuery = @"SELECT BatchID, BatchStock
                             FROM CastingStockBatch
                             WHERE ProductionBatchId = @ProductionBatchID
                             AND CastingID = @CastingID
                             AND ProcessID = @ProcessID
                             AND MetalID = @MetalID
                             AND ISNULL(HeatCodeId, 0) = @HeatCodeId
                             AND PlantId = @PlantId
                             AND EntityId = @EntityId
                             AND InTransit = 0
                             AND AddOnId1 = 0";

            List<Parameter> checkParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProductionBatchID", batchId),
                new Parameter("@ProcessID", processId),
                new Parameter("@MetalID", metalId),
                new Parameter("@HeatCodeId", heatCodeId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable checkResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkQuery, checkParams);

            if (checkResult != null && checkResult.Rows.Count > 0)
            {
                // The update uses the same WHERE clause as the check, so when several rows share
                // the key they all receive the new stock and weight.
                string updateQuery = @"UPDATE CastingStockBatch
                                  SET BatchStock = @Transferqty, Weight = @Weight
                                  WHERE ProductionBatchId = @ProductionBatchID
                                  AND CastingID = @CastingID
                                  AND ProcessID = @ProcessID
                                  AND MetalID = @MetalID
                                  AND ISNULL(HeatCodeId, 0) = @HeatCodeId
                                  AND PlantId = @PlantId
                                  AND EntityId = @EntityId
                                  AND InTransit = 0
                                  AND AddOnId1 = 0";

                List<Parameter> updateParams = new List<Parameter>
                {
                    new Parameter("@Transferqty", stock),
                    new Parameter("@Weight", weight),
                    new Parameter("@CastingID", castingId),
                    new Parameter("@ProductionBatchID", batchId),
                    new Parameter("@ProcessID", processId),
                    new Parameter("@MetalID", metalId),
                    new Parameter("@HeatCodeId", heatCodeId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateQuery, updateParams);
            }
            else
            {
                string insertQuery = @"INSERT INTO CastingStockBatch (CastingID, ProductionBatchID, ProcessID, MetalID, BatchStock, Weight, InsertedDate, HeatCodeId, PlantId, EntityId)
                                  VALUES (@CastingID, @ProductionBatchID, @ProcessID, @MetalID, @BatchStock, @Weight, @InsertedDate, @HeatCodeId, @PlantId, @EntityId)";

                List<Parameter> insertParams = new List<Parameter>
                {
                    new Parameter("@CastingID", castingId),
                    new Parameter("@ProductionBatchID", batchId),
                    new Parameter("@ProcessID", processId),
                    new Parameter("@MetalID", metalId),
                    new Parameter("@BatchStock", stock),
                    new Parameter("@Weight", weight),
                    new Parameter("@InsertedDate", DateTime.Now),
                    new Parameter("@HeatCodeId", heatCodeId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);
            }
        }

        /// <summary>
        /// Recomputes four levels of stock for one casting, plant and entity, each from the level
        /// below. Batch rows sum into the CastingGradeStock row for the process and metal, grade
        /// rows sum into the CastingProcessStock row for the process, and process rows sum into
        /// CastingStock; each level is updated if its row exists and inserted otherwise. Batches of
        /// 10 and 5 give grade stock 15; grades of 15 and 20 for two metals give process stock 35;
        /// processes of 35 and 12 give casting stock 47.
        /// </summary>
        public async Task UpdateStockHierarchy(Guid castingId, Guid processId, long metalId, int plantId, int entityId)
        {
            // Calculate total from CastingStockBatch
            string totalBatchQuery = @"SELECT SUM(BatchStock) AS TotalStock
                                  FROM CastingStockBatch
                                  WHERE CastingID = @CastingID
                                  AND ProcessID = @ProcessID
                                  AND MetalID = @MetalID
                                  AND PlantId = @PlantId
                                  AND EntityId = @EntityId
                                  AND InTransit = 0";

            // The batch sum excludes in-transit rows but does not test AddOnId1, unlike the
            // upsert, so add-on batch rows count toward the grade total.
            List<Parameter> totalBatchParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProcessID", processId),
                new Parameter("@MetalID", metalId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable totalBatchResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, totalBatchQuery, totalBatchParams);
            decimal totalCastingStock = 0;

            // SUM over no rows returns NULL, which arrives as DBNull.Value; the check leaves the
            // total at 0 in that case.
            if (totalBatchResult != null && totalBatchResult.Rows.Count > 0 && totalBatchResult.Rows[0]["TotalStock"] != DBNull.Value)
            {
                totalCastingStock = Convert.ToDecimal(totalBatchResult.Rows[0]["TotalStock"]);
            }

            // Update CastingGradeStock
            string checkGradeQuery = @"SELECT * FROM CastingGradeStock
                                  WHERE CastingID = @CastingID
                                  AND ProcessID = @ProcessID
                                  AND MetalID = @MetalID
                                  AND PlantId = @PlantId
                                  AND EntityId = @EntityId
                                  AND InTransit = 0";

            List<Parameter> checkGradeParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProcessID", processId),
                new Parameter("@MetalID", metalId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable checkGradeResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkGradeQuery, checkGradeParams);

            if (checkGradeResult != null && checkGradeResult.Rows.Count > 0)
            {
                string updateGradeQuery = @"UPDATE CastingGradeStock
                                       SET Stock = @Transferqty
                                       WHERE CastingID = @CastingID
                                       AND ProcessID = @ProcessID
                                       AND MetalID = @MetalID
                                       AND PlantId = @PlantId
                                       AND EntityId = @EntityId
                                       AND InTransit = 0";

                List<Parameter> updateGradeParams = new List<Parameter>
                {
                    new Parameter("@Transferqty", totalCastingStock),
                    new Parameter("@CastingID", castingId),
                    new Parameter("@ProcessID", processId),
                    new Parameter("@MetalID", metalId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateGradeQuery, updateGradeParams);
            }
            else
            {
                // A new grade row gets DefaultPosition 1.
                string insertGradeQuery = @"INSERT INTO CastingGradeStock (CastingID, MetalID, Stock, ProcessID, DefaultPosition, PlantId, EntityId)
                                       VALUES (@CastingID, @MetalID, @Stock, @ProcessID, @DefaultPosition, @PlantId, @EntityId)";

                List<Parameter> insertGradeParams = new List<Parameter>
                {
                    new Parameter("@CastingID", castingId),
                    new Parameter("@MetalID", metalId),
                    new Parameter("@Stock", totalCastingStock),
                    new Parameter("@ProcessID", processId),
                    new Parameter("@DefaultPosition", 1),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertGradeQuery, insertGradeParams);
            }

            // Calculate total for CastingProcessStock
            string totalGradeQuery = @"SELECT SUM(Stock) AS TotalStock
                                  FROM CastingGradeStock
                                  WHERE CastingID = @CastingID
                                  AND ProcessID = @ProcessID
                                  AND PlantId = @PlantId
                                  AND EntityId = @EntityId";

            // This sum has no InTransit filter, so every grade row for the casting and process
            // counts, including any in transit, while the write above touched only the row with
            // InTransit 0.
            List<Parameter> totalGradeParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProcessID", processId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable totalGradeResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, totalGradeQuery, totalGradeParams);
            decimal totalCastingGradeStock = 0;

            if (totalGradeResult != null && totalGradeResult.Rows.Count > 0 && totalGradeResult.Rows[0]["TotalStock"] != DBNull.Value)
            {
                totalCastingGradeStock = Convert.ToDecimal(totalGradeResult.Rows[0]["TotalStock"]);
            }

            // Update CastingProcessStock
            string checkProcessQuery = @"SELECT * FROM CastingProcessStock
                                    WHERE CastingID = @CastingID
                                    AND ProcessID = @ProcessID
                                    AND PlantId = @PlantId
                                    AND EntityId = @EntityId";

            List<Parameter> checkProcessParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@ProcessID", processId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable checkProcessResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkProcessQuery, checkProcessParams);

            // Exactly one process-level row is expected per casting, process, plant and entity;
            // the update rewrites every row matching that key.
            if (checkProcessResult != null && checkProcessResult.Rows.Count > 0)
            {
                string updateProcessQuery = @"UPDATE CastingProcessStock
                                         SET CastingStock = @Transferqty
                                         WHERE CastingID = @CastingID
                                         AND ProcessID = @ProcessID
                                         AND PlantId = @PlantId
                                         AND EntityId = @EntityId";

                List<Parameter> updateProcessParams = new List<Parameter>
                {
                    new Parameter("@Transferqty", totalCastingGradeStock),
                    new Parameter("@CastingID", castingId),
                    new Parameter("@ProcessID", processId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateProcessQuery, updateProcessParams);
            }
            else
            {
                string insertProcessQuery = @"INSERT INTO CastingProcessStock (CastingID, CastingStock, ProcessID, PlantId, EntityId)
                                         VALUES (@CastingID, @Stock, @ProcessID, @PlantId, @EntityId)";

                List<Parameter> insertProcessParams = new List<Parameter>
                {
                    new Parameter("@CastingID", castingId),
                    new Parameter("@Stock", totalCastingGradeStock),
                    new Parameter("@ProcessID", processId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertProcessQuery, insertProcessParams);
            }

            // Calculate total for CastingStock
            string totalProcessQuery = @"SELECT SUM(CastingStock) AS TotalStock
                                    FROM CastingProcessStock
                                    WHERE CastingID = @CastingID
                                    AND PlantId = @PlantId
                                    AND EntityId = @EntityId";

            // Every process of the casting at this plant and entity counts toward CastingStock,
            // not only the process just recomputed.
            List<Parameter> totalProcessParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable totalProcessResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, totalProcessQuery, totalProcessParams);
            decimal totalProcessStock = 0;

            if (totalProcessResult != null && totalProcessResult.Rows.Count > 0 && totalProcessResult.Rows[0]["TotalStock"] != DBNull.Value)
            {
                totalProcessStock = Convert.ToDecimal(totalProcessResult.Rows[0]["TotalStock"]);
            }

            // Update CastingStock
            string checkStockQuery = @"SELECT * FROM CastingStock
                                  WHERE CastingID = @CastingID
                                  AND PlantId = @PlantId
                                  AND EntityId = @EntityId";

            List<Parameter> checkStockParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable checkStockResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, checkStockQuery, checkStockParams);

            if (checkStockResult != null && checkStockResult.Rows.Count > 0)
            {
                string updateStockQuery = @"UPDATE CastingStock
                                       SET Stock = @Transferqty
                                       WHERE CastingID = @CastingID
                                       AND PlantId = @PlantId
                                       AND EntityId = @EntityId";

                List<Parameter> updateStockParams = new List<Parameter>
                {
                    new Parameter("@Transferqty", totalProcessStock),
                    new Parameter("@CastingID", castingId),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, updateStockQuery, updateStockParams);
            }
            else
            {
                string insertStockQuery = @"INSERT INTO CastingStock (CastingID, Stock, PlantId, EntityId)
                                       VALUES (@CastingID, @Stock, @PlantId, @EntityId)";

                List<Parameter> insertStockParams = new List<Parameter>
                {
                    new Parameter("@CastingID", castingId),
                    new Parameter("@Stock", totalProcessStock),
                    new Parameter("@PlantId", plantId),
                    new Parameter("@EntityId", entityId)
                };

                await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertStockQuery, insertStockParams);
            }
        }

        /// <summary>
        /// Writes one history row tagged 'Opening Stock' with Process 'Insert', holding the
        /// uploaded quantity and the casting's current total from CastingStock. Called after
        /// UpdateStockHierarchy, CurrentStock holds the new total; called before, it holds the
        /// previous one. ProcessCode carries the batch id and PartId is Guid.Empty.
        /// </summary>
        public async Task InsertFGInventoryHistory(Guid castingId, Guid processId, long metalId, decimal transactionQty, long batchId, DateTime processDate, int plantId, int entityId, int userId)
        {
            // Get next serial number
            string serialQuery = "SELECT ISNULL(MAX(ISNULL(SerialNo, 0)), 0) + 1 AS SerialNo FROM FGInventoryHistory";
            // SerialNo is one more than the highest in the whole table, across every entity and
            // plant; an empty table gives 1. The value is computed before the insert and not
            // reserved.
            DataTable serialResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, serialQuery, null);
            int serialNo = Convert.ToInt32(serialResult.Rows[0]["SerialNo"]);

            // Get current stock from CastingStock
            string stockQuery = @"SELECT Stock FROM CastingStock WHERE CastingID = @CastingID AND PlantId = @PlantId AND EntityId = @EntityId";

            List<Parameter> stockParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            DataTable stockResult = await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, stockQuery, stockParams);
            decimal currentStock = 0;

            // With no CastingStock row, or a null stock, CurrentStock is recorded as 0.
            if (stockResult != null && stockResult.Rows.Count > 0 && stockResult.Rows[0]["Stock"] != DBNull.Value)
            {
                currentStock = Convert.ToDecimal(stockResult.Rows[0]["Stock"]);
            }

            // Insert into FGInventoryHistory
            string insertQuery = @"INSERT INTO FGInventoryHistory (CastingID, CurrentStock, TransactionQty, Tagging, Process, ProcessCode, ProcessDate, InsertedDate, UserId, SerialNo, MetalID, PartId, PlantId, EntityId)
                              VALUES (@CastingID, @CurrentStock, @TransactionQty, @Tagging, @Process, @ProcessCode, @ProcessDate, @InsertedDate, @UserId, @SerialNo, @MetalID, @PartId, @PlantId, @EntityId)";

            List<Parameter> insertParams = new List<Parameter>
            {
                new Parameter("@CastingID", castingId),
                new Parameter("@TransactionQty", transactionQty),
                new Parameter("@CurrentStock", currentStock),
                new Parameter("@Tagging", "Opening Stock"),
                new Parameter("@Process", "Insert"),
                new Parameter("@ProcessCode", batchId),
                new Parameter("@ProcessDate", processDate),
                new Parameter("@InsertedDate", DateTime.Now),
                new Parameter("@UserId", userId),
                new Parameter("@SerialNo", serialNo),
                new Parameter("@MetalID", metalId),
                new Parameter("@PartId", Guid.Empty),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);
        }

        /// <summary>
        /// Logs the raw upload row next to the ids resolved for it. Values are read from the
        /// DataRow by column name, so its table must have CastingCode, MetalName, ProcessName,
        /// HeatNo, Stock, Operator, HeatCode, CustomerOrderNo and LineNo columns, or the indexer
        /// throws ArgumentException. A DBNull cell converts to an empty string, Stock included, so
        /// the '0' fallback applies only to a null reference. Stock is stored as the cell's text,
        /// and Heatcodeid is always 0.
        /// </summary>
        public async Task InsertCastingStockUploadHistory(System.Data.DataRow row, Guid castingId, long metalId, Guid processId, long batchId, DateTime heatDate, int operatorId, int plantId, int entityId, int userId)
        {
            string insertQuery = @"INSERT INTO CastingStockUploadFileHistory (CastingCode, CastingId, MetalName, MetalId, ProcessName, ProcessId, HeatNo, BatchId, HeatDate, Stock, Operator, OperatorId, HeatCode, Heatcodeid, CreatedBy, CreatedOn, CustomerOrderNo, LineNos, PlantId, EntityId)
                              VALUES (@CastingCode, @CastingId, @MetalName, @MetalId, @ProcessName, @ProcessId, @HeatNo, @BatchId, @HeatDate, @Stock, @Operator, @OperatorId, @HeatCode, @Heatcodeid, @CreatedBy, @CreatedOn, @CustomerOrderNo, @LineNos, @PlantId, @EntityId)";

            List<Parameter> insertParams = new List<Parameter>
            {
                new Parameter("@CastingCode", row["CastingCode"]?.ToString() ?? ""),
                new Parameter("@CastingId", castingId),
                new Parameter("@MetalName", row["MetalName"]?.ToString() ?? ""),
                new Parameter("@MetalId", metalId),
                new Parameter("@ProcessName", row["ProcessName"]?.ToString() ?? ""),
                new Parameter("@ProcessId", processId),
                new Parameter("@HeatNo", row["HeatNo"]?.ToString() ?? ""),
                new Parameter("@BatchId", batchId),
                new Parameter("@HeatDate", heatDate),
                new Parameter("@Stock", row["Stock"]?.ToString() ?? "0"),
                new Parameter("@Operator", row["Operator"]?.ToString() ?? ""),
                new Parameter("@OperatorId", operatorId),
                new Parameter("@HeatCode", row["HeatCode"]?.ToString() ?? ""),
                new Parameter("@Heatcodeid", 0),
                new Parameter("@CreatedBy", userId),
                new Parameter("@CreatedOn", DateTime.Now),
                new Parameter("@CustomerOrderNo", row["CustomerOrderNo"]?.ToString() ?? ""),
                new Parameter("@LineNos", row["LineNo"]?.ToString() ?? ""),
                new Parameter("@PlantId", plantId),
                new Parameter("@EntityId", entityId)
            };

            await dbContext.GetTabularResultAsync<DataTable>(CommandType.Text, insertQuery, insertParams);
        }

        #endregion

        #endregion
    }
}
