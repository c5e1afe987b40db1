/*
 * Forwards purchase item master work, covering items, store details, item type, category and group
 * records, departments and lookups, to a single PurchaseItemMasterRepository. Each public method
 * awaits the repository method of the same name with ConfigureAwait(false) and returns its
 * DataTable, int or bool result as is. The provider holds no state other than that repository and
 * performs no checks itself. Calls are independent of one another, so checks such as
 * CheckItemCodeExistAsync must be called by the caller before any insert or update that relies on
 * them.
 */
using System.Data;
using DAL.Models.Request;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// PurchaseItemMasterDataProvider class (class for all database processing) 
    /// </summary>
    public sealed class PurchaseItemMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the constructor. A null argument is stored as is and only fails with a
        /// NullReferenceException when a method is first called.
        /// </summary>
        private PurchaseItemMasterRepository purchaseItemMasterRepository;

        /// <summary>
        /// Internal constructor: instances can be created only inside this assembly.
        /// </summary>
        internal PurchaseItemMasterDataProvider(PurchaseItemMasterRepository purchaseItemMasterRepository)
        {
            this.purchaseItemMasterRepository = purchaseItemMasterRepository;
        }
        /// <summary>
        /// ConfigureAwait(false) means the continuation does not resume on the caller's
        /// synchronization context. Any repository exception propagates to the caller unchanged
        /// because nothing here catches it.
        /// </summary>
        public async Task<DataTable> FetchOrderNoAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.FetchOrderNoAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchUOMAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.FetchUOMAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_ItemQualityPeraMappingAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_ItemQualityPeraMappingAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the repository's bool directly; this provider does not combine or reinterpret
        /// the stock and order results.
        /// </summary>
        public async Task<bool> CheckPurchaseItemStockAndOrderExistAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.CheckPurchaseItemStockAndOrderExistAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchDepartmentAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.FetchDepartmentAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_Supplier_Name_With_FiltersAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_Supplier_Name_With_FiltersAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_Customer_Name_With_FiltersAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_Customer_Name_With_FiltersAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Despite its Fetch prefix this returns an int, not a DataTable. The value's meaning is
        /// set by the repository.
        /// </summary>
        public async Task<int> Fetch_New_Customer_Or_ApprovalAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_New_Customer_Or_ApprovalAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// The insert result is passed back untouched, so callers see exactly what the repository
        /// reports.
        /// </summary>
        public async Task<int> Insert_Purchase_Item_masterAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Insert_Purchase_Item_masterAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchLastEnteredItemAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.FetchLastEnteredItemAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> Update_Purchase_Item_masterAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Update_Purchase_Item_masterAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_Store_CodeAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_Store_CodeAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> Insert_Store_DetailsAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Insert_Store_DetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> Update_Store_DetailsAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Update_Store_DetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> Delete_Store_DetailsAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Delete_Store_DetailsAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// The three existence checks that follow use different result types: this one and
        /// CheckItemNameExistOrNotAsync return a DataTable, while CheckPurchaseItemShortCodeAsync
        /// returns a bool. Callers must handle each one accordingly.
        /// </summary>
        public async Task<DataTable> CheckItemCodeExistAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.CheckItemCodeExistAsync(obj).ConfigureAwait(false);
        }
        public async Task<bool> CheckPurchaseItemShortCodeAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.CheckPurchaseItemShortCodeAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> CheckItemNameExistOrNotAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.CheckItemNameExistOrNotAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the repository's table as is. Any arithmetic on the returned number is left to
        /// the caller.
        /// </summary>
        public async Task<DataTable> FetchMaxNumberUsingCategoryIdAsync(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.FetchMaxNumberUsingCategoryIdAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Although the name has no Async suffix, this method still returns a Task and must be
        /// awaited like the others. The same holds for the type, category, group and department
        /// methods below.
        /// </summary>
        public async Task<int> Insert_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Insert_PurchaseItem_Type_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> Update_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Update_PurchaseItem_Type_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> Insert_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Insert_PurchaseItem_Category_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> Update_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Update_PurchaseItem_Category_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> Insert_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Insert_PurchaseItem_Group_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> Update_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Update_PurchaseItem_Group_Details(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Each of the three Fetch_All methods takes the full request context, so any filtering
        /// comes from the context's contents, not from this layer.
        /// </summary>
        public async Task<DataTable> Fetch_All_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_All_PurchaseItem_Type_Details(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_ALL_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_ALL_PurchaseItem_Category_Details(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> Fetch_All_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_All_PurchaseItem_Group_Details(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Active and inactive changes share one method per record kind. Which state is applied is
        /// decided by the request context and the repository.
        /// </summary>
        public async Task<int> ActiveInActicve_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.ActiveInActicve_PurchaseItem_Type_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> ActiveInActicve_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.ActiveInActicve_PurchaseItem_Category_Details(obj).ConfigureAwait(false);
        }
        public async Task<int> ActiveInActicve_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.ActiveInActicve_PurchaseItem_Group_Details(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Code lookups for type, category and group follow. The names fetch_CategoryCodeNo and
        /// fetch_GroupCodeNo start with a lower-case letter and must be called exactly as written.
        /// </summary>
        public async Task<DataTable> Fetch_Type_Code(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Fetch_Type_Code(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> fetch_CategoryCodeNo(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.fetch_CategoryCodeNo(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> fetch_GroupCodeNo(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.fetch_GroupCodeNo(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Department insert, update, mapping fetch and delete are separate calls. This provider
        /// does not run FetchDepartmentMapped before Department_Delete, so any such check is up to
        /// the caller.
        /// </summary>
        public async Task<int> Department_Insert(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Department_Insert(obj).ConfigureAwait(false);
        }
        public async Task<int> Department_Update(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Department_Update(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchDepartmentMapped(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.FetchDepartmentMapped(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the repository's int without interpretation.
        /// </summary>
        public async Task<int> Department_Delete(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.Department_Delete(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns whatever table the repository produces for the given context; this layer reads
        /// no file itself.
        /// </summary>
        public async Task<DataTable> GetMSDMFileName(PurchaseItemMasterRequestContext obj)
        {
            return await purchaseItemMasterRepository.GetMSDMFileName(obj).ConfigureAwait(false);
        }
    }
}
