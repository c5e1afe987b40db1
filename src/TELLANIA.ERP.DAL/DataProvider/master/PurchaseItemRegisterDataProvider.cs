/*
 * Forwards purchase item register work to PurchaseItemRegisterRepository: detail and export
 * queries, customer mappings, item stock, a total count and a delete. The queries that return a
 * DataTable run synchronously. The count and the delete are awaited with ConfigureAwait(false),
 * and their int results are returned without interpretation.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System.Data;
    using System.Threading.Tasks;

    public class PurchaseItemRegisterDataProvider : BaseDataProvider
    {
        private PurchaseItemRegisterRepository purchaseItemRegisterRepository;

        internal PurchaseItemRegisterDataProvider(PurchaseItemRegisterRepository purchaseItemRegisterRepository)
        {
            this.purchaseItemRegisterRepository = purchaseItemRegisterRepository;
        }

        public DataTable GetPurchaseItemMasterDetails(PurchaseItemRegisterRequestContext obj)
        {
            return purchaseItemRegisterRepository.GetPurchaseItemMasterDetails(obj);
        }

        /// <summary>
        /// Returns the total for the same request context type that GetPurchaseItemMasterDetails
        /// filters on, as a separate async call.
        /// </summary>
        public async Task<int> GetTotalPurchaseItemMasterDetails(PurchaseItemRegisterRequestContext obj)
        {
            return await purchaseItemRegisterRepository.GetTotalPurchaseItemMasterDetails(obj).ConfigureAwait(false);
        }

        public DataTable GetDetailsFromPurchaseItemMaster(PurchaseItemRegisterRequestContext obj)
        {
            return purchaseItemRegisterRepository.GetDetailsFromPurchaseItemMaster(obj);
        }

        public DataTable GetCustomersFromCustomerPurchaseitemMappping(PurchaseItemRegisterRequestContext obj)
        {
            return purchaseItemRegisterRepository.GetCustomersFromCustomerPurchaseitemMappping(obj);
        }

        public DataTable GetPurchaseItemDetailsExcel(PurchaseItemRegisterRequestContext obj)
        {
            return purchaseItemRegisterRepository.GetPurchaseItemDetailsExcel(obj);
        }

        public DataTable Fetch_Item_Stock(PurchaseItemRegisterRequestContext obj)
        {
            return purchaseItemRegisterRepository.Fetch_Item_Stock(obj);
        }

        /// <summary>
        /// Only the repository decides whether the delete goes ahead and what the returned int
        /// means; nothing is checked here before forwarding.
        /// </summary>
        public async Task<int> Delete_From_PurchaseItemMaster(PurchaseItemRegisterRequestContext obj)
        {
            return await purchaseItemRegisterRepository.Delete_From_PurchaseItemMaster(obj).ConfigureAwait(false);
        }
    }
}
