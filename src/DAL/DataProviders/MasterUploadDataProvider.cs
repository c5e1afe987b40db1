/*
 * Backs master-data imports for items, stores, customers, addresses, contacts, suppliers,
 * castings, patterns, production batches and casting stock by forwarding each lookup, existence
 * check and write to a single upload repository. Lookups and checks come back as DataTables, and
 * writes return an int, a generated Guid, long or string, or a plain Task, each awaited and
 * returned unchanged. The provider holds no state besides the repository, so any sequencing
 * between calls is up to the caller. InsertCastingStockUploadHistory is the only method that does
 * work of its own, building a history row before handing it on. None of the awaits here use
 * ConfigureAwait(false), so continuations resume on any captured synchronization context.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class MasterUploadDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the constructor and never reassigned; a null value would fail only at the
        /// first awaited call.
        /// </summary>
        private MasterUploadRepository MasterUploadRepository;

        internal MasterUploadDataProvider(MasterUploadRepository _MasterUploadRepository)
        {
            this.MasterUploadRepository = _MasterUploadRepository;
        }
        /// <summary>
        /// Each lookup and check returns the repository's DataTable as is; deciding whether an
        /// empty table means the item is absent is left to the caller.
        /// </summary>
        public async Task<DataTable> CheckItemCodeExist(string ItemCode)
        {
            return await this.MasterUploadRepository.CheckItemCodeExist(ItemCode);
        }

        public async Task<DataTable> GetUOMId(string UOM)
        {
            return await this.MasterUploadRepository.GetUOMId(UOM);
        }

        /// <summary>
        /// Store lookup is scoped by EntityId, unlike the item code, UOM and purchase type, group
        /// and category lookups around it, which take only a name.
        /// </summary>
        public async Task<DataTable> GetStoreId(string StoreName, int EntityId)
        {
            return await this.MasterUploadRepository.GetStoreId(StoreName, EntityId);
        }

        public async Task<DataTable> GetPurchaseItemTypeId(string TypeName)
        {
            return await this.MasterUploadRepository.GetPurchaseItemTypeId(TypeName);
        }

        public async Task<DataTable> GetPurchaseItemGroupId(string GroupName)
        {
            return await this.MasterUploadRepository.GetPurchaseItemGroupId(GroupName);
        }

        public async Task<DataTable> GetPurchaseItemCategoryId(string CategoryName)
        {
            return await this.MasterUploadRepository.GetPurchaseItemCategoryId(CategoryName);
        }

        public async Task<DataTable> CheckPurchaseItemCategoryIsDeleted(string CategoryName)
        {
            return await this.MasterUploadRepository.CheckPurchaseItemCategoryIsDeleted(CategoryName);
        }

        /// <summary>
        /// Insert and update share MasterImport_ItemMasterSaveRequest, so the caller, not this
        /// class, decides which path to take.
        /// </summary>
        public async Task<int> ItemMasterInsert(MasterImport_ItemMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.ItemMasterInsert(obj);
        }

        public async Task<int> ItemMasterUpdate(MasterImport_ItemMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.ItemMasterUpdate(obj);
        }

        /// <summary>
        /// ItemMasterInsert yields only an int, whereas the company-mapping and inventory methods
        /// below take a Guid PurchaseItemId; this method looks a purchase item up by its code
        /// instead.
        /// </summary>
        public async Task<DataTable> GetLastInsertedPurchaseItemId(string ItemCode)
        {
            return await this.MasterUploadRepository.GetLastInsertedPurchaseItemId(ItemCode);
        }

        public async Task<int> InsertPurchaseCompanyMapping(Guid PurchaseItemId, int CompanyId)
        {
            return await this.MasterUploadRepository.InsertPurchaseCompanyMapping(PurchaseItemId, CompanyId);
        }

        /// <summary>
        /// There are two delete variants: this one takes only PurchaseItemId, and the next one also
        /// narrows by CompanyId.
        /// </summary>
        public async Task<int> DeletePurchaseCompanyMapping(Guid PurchaseItemId)
        {
            return await this.MasterUploadRepository.DeletePurchaseCompanyMapping(PurchaseItemId);
        }

        public async Task<int> DeletePurchaseCompanyMappingByCompany(Guid PurchaseItemId, int CompanyId)
        {
            return await this.MasterUploadRepository.DeletePurchaseCompanyMappingByCompany(PurchaseItemId, CompanyId);
        }

        public async Task<int> InsertInventoryDetails(Guid PurchaseItemId, int EntityId)
        {
            return await this.MasterUploadRepository.InsertInventoryDetails(PurchaseItemId, EntityId);
        }

        /// <summary>
        /// EntityId is the only input. InsertStore then takes a caller-supplied StoreId Guid
        /// alongside the code, so the new store's id is chosen by the caller, not generated here.
        /// </summary>
        public async Task<DataTable> GetStoreMaxCode(int EntityId)
        {
            return await this.MasterUploadRepository.GetStoreMaxCode(EntityId);
        }

        public async Task<int> InsertStore(Guid StoreId, string Code, string StoreName, int CreatedBy, int EntityId)
        {
            return await this.MasterUploadRepository.InsertStore(StoreId, Code, StoreName, CreatedBy, EntityId);
        }

        public async Task<DataTable> CheckCustomerNameExists(string CustomerName, int EntityId)
        {
            return await this.MasterUploadRepository.CheckCustomerNameExists(CustomerName, EntityId);
        }

        public async Task<DataTable> GetCustomerTypeId(string CustomerType, int EntityId)
        {
            return await this.MasterUploadRepository.GetCustomerTypeId(CustomerType, EntityId);
        }

        public async Task<DataTable> GetCustomerCategoryId(string Category, int EntityId)
        {
            return await this.MasterUploadRepository.GetCustomerCategoryId(Category, EntityId);
        }

        public async Task<DataTable> GetCustomerGroupId(string CustomerGroup, int EntityId)
        {
            return await this.MasterUploadRepository.GetCustomerGroupId(CustomerGroup, EntityId);
        }

        /// <summary>
        /// As with InsertStore, the group's Guid comes from the caller and is passed through
        /// unchanged.
        /// </summary>
        public async Task<int> InsertCustomerGroup(Guid CustomerGroupId, string GroupName, string GroupCode, int CreatedBy, int EntityId)
        {
            return await this.MasterUploadRepository.InsertCustomerGroup(CustomerGroupId, GroupName, GroupCode, CreatedBy, EntityId);
        }

        /// <summary>
        /// Takes no arguments, so the result does not vary by entity or customer;
        /// GetSupplierUnderLedgerId below is likewise argument-free.
        /// </summary>
        public async Task<DataTable> GetUnderLedgerId()
        {
            return await this.MasterUploadRepository.GetUnderLedgerId();
        }

        public async Task<int> CustomerMasterInsert(MasterImport_CustomerMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CustomerMasterInsert(obj);
        }

        public async Task<int> CustomerMasterUpdate(MasterImport_CustomerMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CustomerMasterUpdate(obj);
        }

        /// <summary>
        /// All plants arrive as one string, PlantIdString, which the repository receives unsplit;
        /// its format is defined there.
        /// </summary>
        public async Task<int> InsertPlantCustomerMapping(Guid CustomerId, string PlantIdString)
        {
            return await this.MasterUploadRepository.InsertPlantCustomerMapping(CustomerId, PlantIdString);
        }

        /// <summary>
        /// Delete and insert of customer-company mappings are separate calls with no transaction
        /// here, so a failure between them leaves the first call's effect in place.
        /// </summary>
        public async Task<int> DeleteCustomerCompanyMapping(Guid CustomerId, int CompanyId)
        {
            return await this.MasterUploadRepository.DeleteCustomerCompanyMapping(CustomerId, CompanyId);
        }

        public async Task<int> InsertCustomerCompanyMapping(Guid CustomerId, int CompanyId)
        {
            return await this.MasterUploadRepository.InsertCustomerCompanyMapping(CustomerId, CompanyId);
        }

        public async Task<DataTable> GetCityId(string CityName)
        {
            return await this.MasterUploadRepository.GetCityId(CityName);
        }

        /// <summary>
        /// Address duplicates are matched on customer, street, area, city id and a Customerflag
        /// string; CheckContactExists below follows the same shape, using person, department and
        /// designation instead.
        /// </summary>
        public async Task<DataTable> CheckAddressExists(Guid CustomerId, string Street, string Area, int CityId, string Customerflag)
        {
            return await this.MasterUploadRepository.CheckAddressExists(CustomerId, Street, Area, CityId, Customerflag);
        }

        public async Task<int> CustomerAddressMasterInsert(MasterImport_CustomerAddressMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CustomerAddressMasterInsert(obj);
        }

        public async Task<int> CustomerAddressMasterUpdate(MasterImport_CustomerAddressMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CustomerAddressMasterUpdate(obj);
        }

        public async Task<DataTable> CheckContactExists(Guid CustomerId, string PersonName, string Department, string Designation, string Customerflag)
        {
            return await this.MasterUploadRepository.CheckContactExists(CustomerId, PersonName, Department, Designation, Customerflag);
        }

        public async Task<int> CustomerContactMasterInsert(MasterImport_CustomerContactMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CustomerContactMasterInsert(obj);
        }

        public async Task<int> CustomerContactMasterUpdate(MasterImport_CustomerContactMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CustomerContactMasterUpdate(obj);
        }

        public async Task<DataTable> GetSupplierTypeId(string SupplierType)
        {
            return await this.MasterUploadRepository.GetSupplierTypeId(SupplierType);
        }

        public async Task<DataTable> CheckSupplierTypeIsDeleted(string SupplierType)
        {
            return await this.MasterUploadRepository.CheckSupplierTypeIsDeleted(SupplierType);
        }

        public async Task<DataTable> GetSupplierSubGroupId(string SubGroup)
        {
            return await this.MasterUploadRepository.GetSupplierSubGroupId(SubGroup);
        }

        public async Task<DataTable> CheckSupplierSubGroupIsDeleted(string SubGroup)
        {
            return await this.MasterUploadRepository.CheckSupplierSubGroupIsDeleted(SubGroup);
        }

        public async Task<DataTable> GetSupplierUnderLedgerId()
        {
            return await this.MasterUploadRepository.GetSupplierUnderLedgerId();
        }

        /// <summary>
        /// CheckCastingCodeAndMetalNameExist narrows this same check by metal name, and
        /// CheckCastingCodeExistsByEntity further down takes the same two inputs as this one.
        /// </summary>
        public async Task<DataTable> CheckCastingCodeExist(string CastingCode, int EntityId)
        {
            return await this.MasterUploadRepository.CheckCastingCodeExist(CastingCode, EntityId);
        }

        public async Task<DataTable> CheckCastingCodeAndMetalNameExist(string CastingCode, string MetalName, int EntityId)
        {
            return await this.MasterUploadRepository.CheckCastingCodeAndMetalNameExist(CastingCode, MetalName, EntityId);
        }

        public async Task<DataTable> GetPatternIdByPatternCode(string PatternCode, int EntityId)
        {
            return await this.MasterUploadRepository.GetPatternIdByPatternCode(PatternCode, EntityId);
        }

        public async Task<DataTable> GetMetalIdByMetalName(string MetalName, int EntityId)
        {
            return await this.MasterUploadRepository.GetMetalIdByMetalName(MetalName, EntityId);
        }
        public async Task<DataTable> GetComponentIdByName(string ComponentName, int EntityId)
        {
            return await this.MasterUploadRepository.GetComponentIdByName(ComponentName, EntityId);
        }

       
        /// <summary>
        /// Unlike most writes here, this returns the new pattern's Guid, which fits the PatternId
        /// parameter of CheckPatternCustomerMappingExists and InsertCustomerPatternMapping.
        /// </summary>
        public async Task<Guid> CreatePatternMaster(string PatternCode, int CreatedBy, int EntityId)
        {
            return await this.MasterUploadRepository.CreatePatternMaster(PatternCode, CreatedBy, EntityId);
        }

        public async Task<int> CastingMasterInsert(MasterImport_CastingMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CastingMasterInsert(obj);
        }

        public async Task<int> CastingMasterUpdate(MasterImport_CastingMasterSaveRequest obj)
        {
            return await this.MasterUploadRepository.CastingMasterUpdate(obj);
        }

        public async Task<DataTable> GetCustomerIdByName(string CustomerName, int EntityId)
        {
            return await this.MasterUploadRepository.GetCustomerIdByName(CustomerName, EntityId);
        }

        /// <summary>
        /// Returns the code produced by the repository for the given entity as a string; this class
        /// adds no uniqueness check of its own.
        /// </summary>
        public async Task<string> GenerateUniquePatternCode(int EntityId)
        {
            return await this.MasterUploadRepository.GenerateUniquePatternCode(EntityId);
        }

        public async Task<DataTable> CheckPatternCustomerMappingExists(Guid PatternId, Guid CustomerId)
        {
            return await this.MasterUploadRepository.CheckPatternCustomerMappingExists(PatternId, CustomerId);
        }

        public async Task<int> InsertCustomerPatternMapping(Guid PatternId, Guid CustomerId)
        {
            return await this.MasterUploadRepository.InsertCustomerPatternMapping(PatternId, CustomerId);
        }

        public async Task<DataTable> CheckCastingCodeExistsByEntity(string castingCode, int entityId)
        {
            return await this.MasterUploadRepository.CheckCastingCodeExistsByEntity(castingCode, entityId);
        }

        /// <summary>
        /// plantId is an int here and in the stock methods below, while metal ids are typed long
        /// from CheckMetalCastingMapping onward.
        /// </summary>
        public async Task<DataTable> CheckCastingPlantMapping(string castingCode, int entityId, int plantId)
        {
            return await this.MasterUploadRepository.CheckCastingPlantMapping(castingCode, entityId, plantId);
        }

        public async Task<DataTable> CheckMetalCastingMapping(long metalId, Guid castingId)
        {
            return await this.MasterUploadRepository.CheckMetalCastingMapping(metalId, castingId);
        }

        public async Task<DataTable> GetProcessIdByProcessName(string processName)
        {
            return await this.MasterUploadRepository.GetProcessIdByProcessName(processName);
        }

        public async Task<DataTable> GetCastingNetWeight(Guid castingId, long metalId)
        {
            return await this.MasterUploadRepository.GetCastingNetWeight(castingId, metalId);
        }

        public async Task<DataTable> CheckProductionBatchExists(string heatNo, int entityId)
        {
            return await this.MasterUploadRepository.CheckProductionBatchExists(heatNo, entityId);
        }

        /// <summary>
        /// Returns the new batch id as a long; UpdateProductionBatchManualFlag and the stock
        /// methods below all identify the batch by that long batchId.
        /// </summary>
        public async Task<long> CreateProductionBatch(string heatNo, long metalId, DateTime heatDate, int plantId, int entityId, int userId)
        {
            return await this.MasterUploadRepository.CreateProductionBatch(heatNo, metalId, heatDate, plantId, entityId, userId);
        }

        public async Task<int> UpdateProductionBatchManualFlag(long batchId)
        {
            return await this.MasterUploadRepository.UpdateProductionBatchManualFlag(batchId);
        }

        public async Task<DataTable> CheckCastingStockBatchExists(Guid castingId, long batchId, Guid processId, long metalId, int plantId, int entityId)
        {
            return await this.MasterUploadRepository.CheckCastingStockBatchExists(castingId, batchId, processId, metalId, plantId, entityId);
        }

        /// <summary>
        /// The int ids returned by the two GetOrCreate methods match the sandTypeId and operatorId
        /// parameters that UpsertModifyStock takes.
        /// </summary>
        public async Task<int> GetOrCreateSandTypeId(Guid castingId, int entityId, int userId)
        {
            return await this.MasterUploadRepository.GetOrCreateSandTypeId(castingId, entityId, userId);
        }

        public async Task<int> GetOrCreateOperatorId(string operatorName, int entityId, int userId)
        {
            return await this.MasterUploadRepository.GetOrCreateOperatorId(operatorName, entityId, userId);
        }

        /// <summary>
        /// Takes the heat code as a string, whereas UpsertCastingStockBatch below takes a long
        /// heatCodeId. Stock is a decimal here, unlike the stock text recorded in the upload
        /// history.
        /// </summary>
        public async Task UpsertModifyStock(Guid castingId, long batchId, long metalId, decimal stock, int sandTypeId, int operatorId, decimal castingWeight, int plantId, int entityId, string heatCode)
        {
            await this.MasterUploadRepository.UpsertModifyStock(castingId, batchId, metalId, stock, sandTypeId, operatorId, castingWeight, plantId, entityId, heatCode);
        }

        /// <summary>
        /// These plain-Task methods return no value, so success is signalled only by completing
        /// without an exception.
        /// </summary>
        public async Task UpsertCastingStockBatch(Guid castingId, long batchId, Guid processId, long metalId, decimal stock, decimal weight, int plantId, int entityId, long heatCodeId)
        {
            await this.MasterUploadRepository.UpsertCastingStockBatch(castingId, batchId, processId, metalId, stock, weight, plantId, entityId, heatCodeId);
        }

        /// <summary>
        /// Receives casting, process, metal, plant and entity only, with no quantity or batch, so
        /// nothing from a particular upload row reaches the repository through this call.
        /// </summary>
        public async Task UpdateStockHierarchy(Guid castingId, Guid processId, long metalId, int plantId, int entityId)
        {
            await this.MasterUploadRepository.UpdateStockHierarchy(castingId, processId, metalId, plantId, entityId);
        }

        /// <summary>
        /// processDate comes from the caller; no timestamp is taken here.
        /// </summary>
        public async Task InsertFGInventoryHistory(Guid castingId, Guid processId, long metalId, decimal transactionQty, long batchId, DateTime processDate, int plantId, int entityId, int userId)
        {
            await this.MasterUploadRepository.InsertFGInventoryHistory(castingId, processId, metalId, transactionQty, batchId, processDate, plantId, entityId, userId);
        }

        /// <summary>
        /// dtRow supplies only the schema: NewRow makes a detached row with the same columns, so
        /// dtRow's Rows collection gains nothing and the caller's table is left as it was.
        /// </summary>
        public async Task InsertCastingStockUploadHistory(DataTable dtRow, Guid castingId, long metalId, Guid processId, long batchId, DateTime heatDate, int operatorId, int plantId, int entityId, int userId,
            string castingCode, string metalName, string processName, string heatNo, string stock, string operatorName, string heatCode, string customerOrderNo, string lineNo)
        {
            // Create properly structured DataRow with expected columns
            var row = dtRow.NewRow();
            // The indexer throws ArgumentException if dtRow lacks any of these nine columns, so
            // the table must define CastingCode, MetalName, ProcessName, HeatNo, Stock, Operator,
            // HeatCode, CustomerOrderNo and LineNo; Operator receives operatorName. Any other
            // columns keep their DefaultValue, which is DBNull unless the table sets one.
            row["CastingCode"] = castingCode;
            row["MetalName"] = metalName;
            row["ProcessName"] = processName;
            row["HeatNo"] = heatNo;
            row["Stock"] = stock;
            row["Operator"] = operatorName;
            row["HeatCode"] = heatCode;
            row["CustomerOrderNo"] = customerOrderNo;
            row["LineNo"] = lineNo;
            // The uploaded text travels in the row while resolved ids and heatDate go as typed
            // arguments, so the repository receives both forms for one upload line.
            await this.MasterUploadRepository.InsertCastingStockUploadHistory(row, castingId, metalId, processId, batchId, heatDate, operatorId, plantId, entityId, userId);
        }
    }
}
