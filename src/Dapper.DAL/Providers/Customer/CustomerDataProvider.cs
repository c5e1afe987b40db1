/*
 * Gives callers customer, supplier, GRN, web user and report data through a CustomerRepository
 * received in the internal constructor. Nearly every method forwards its arguments in order to a
 * repository member and returns the result unchanged. A few map to differently named members, such
 * as GetCustomers to a GetAllCustomers overload and the web user methods to Repo_ members. The one
 * piece of logic is PrintCustomerCode, which GetCustomerCodeActive calls first so that a per-user
 * check decides the codeOrName flag. No state is kept besides the repository reference.
 */
using System;
using System.Threading.Tasks;
using CommonUtilities;
using DAL.Entities;
using System.Data;
using System.Collections.Generic;

namespace DAL
{
    public sealed class CustomerDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned once by the constructor and used by every member, including the two chained
        /// ones.
        /// </summary>
        private CustomerRepository customerRepository;
        internal CustomerDataProvider(CustomerRepository customerRepository)
        {
            this.customerRepository = customerRepository;
        }

        /// <summary>
        /// The defaults are codeOrName false, IsAllCustomers 0, ifActive 1 and CustomerId null; all
        /// seven values reach the repository unchanged.
        /// </summary>
        public DataTable GetCustomerNameOrCode(int entityId, string plantId, string customerFlag, bool codeOrName = false, int IsAllCustomers = 0, int ifActive = 1, Guid? CustomerId = null)
        {
            return customerRepository.GetCustomerNameOrCode(entityId, plantId, customerFlag, codeOrName, IsAllCustomers, ifActive, CustomerId);
        }

        /// <summary>
        /// Returns false without touching the repository when isPrintCustomerCode is false.
        /// Otherwise it queries the user's active customer code and returns true only when the
        /// IsNullOrEmpty extension returns false for that table. A false flag therefore yields
        /// false whatever the user's data holds.
        /// </summary>
        public bool PrintCustomerCode(int userId, bool isPrintCustomerCode)
        {
            bool printCustomerCode = false;
            if (isPrintCustomerCode)
            {
                // The lookup runs only inside this branch, so a false flag costs no repository
                // call.
                DataTable dataTable = customerRepository.GetCustomerCodeActive(userId);
                if (!dataTable.IsNullOrEmpty()) printCustomerCode = true;
            }

            return printCustomerCode;
        }

        public DataTable GetCustomerCodeActive(int userId, int entityId, string plantId, string customerFlag, bool isPrintCustomerCode, int ifActive = 1)
        {
            // The flag must be resolved first because it becomes the codeOrName argument below.
            bool printCustomerCode = PrintCustomerCode(userId, isPrintCustomerCode);
            // Passes 0 for IsAllCustomers and Guid.Empty, not null, for CustomerId, while ifActive
            // passes through. For example, userId 5 with isPrintCustomerCode false yields
            // codeOrName false and skips the per-user lookup entirely.
            return GetCustomerNameOrCode(entityId, plantId, customerFlag, printCustomerCode, 0, ifActive, Guid.Empty);
        }
        public DataTable GetCustomerGroupDetails(int entityId)
        {
            return customerRepository.GetCustomerGroupDetails(entityId);
        }
        public DataTable GetPendingInvoiceSupplier(int entityId)
        {
            return customerRepository.GetPendingInvoiceSupplier(entityId);
        }
        public DataTable GetSupplierOfJobOut(bool isPending, int entityId)
        {
            return customerRepository.GetSupplierOfJobOut(isPending, entityId);
        }
        public CustomerMaster GetCustomerDetail(Guid customerId)
        {
            return customerRepository.GetCustomerDetail(customerId);
        }
        public DataTable GetCustomerAddressDetail(Guid customerId)
        {
            return customerRepository.GetCustomerAddressDetail(customerId);
        }
        public DataTable GetTdcNo(Guid customerId, int metalId)
        {
            return customerRepository.GetTdcNo(customerId, metalId);
        }
        public DataTable GetSpecialRequirement(Guid customerId, Guid castingId, int metalId)
        {
            return customerRepository.GetSpecialRequirement(customerId, castingId, metalId);
        }
        public DataTable GetCustomerTypeDetails(int entityId)
        {
            return customerRepository.GetCustomerTypeDetails(entityId);
        }
        public DataTable GetCustomerCategoryDetails(int entityId)
        {
            return customerRepository.GetCustomerCategoryDetails(entityId);
        }
        public DataTable GetCustomerCode()
        {
            return customerRepository.GetCustomerCode();
        }

        public DataTable GetCustomerNameFromIndentMaster(int entityId, string plantId)
        {
            return customerRepository.GetCustomerNameFromIndentMaster(entityId, plantId);
        }

        public DataTable GetCustomerNameForPurchaseRegister(int EntityId)
        {
            return customerRepository.GetCustomerNameForPurchaseRegister(EntityId);
        }

        public DataTable GetCustomerNameForRateContract(string customerFlag, int entityId, int pageType)
        {
            return customerRepository.GetCustomerNameForRateContract(customerFlag, entityId, pageType);
        }
        /// <summary>
        /// userId, printCustomerCode and piPlantId default to 0 and are forwarded to the
        /// repository's six-argument GetAllCustomers.
        /// </summary>
        public DataTable GetAllCustomers(string customerFlag, long entityId, string plantId,int userId=0, int printCustomerCode = 0, int piPlantId = 0)
        {
            return customerRepository.GetAllCustomers(customerFlag, entityId, plantId, userId, printCustomerCode, piPlantId);
        }
        /// <summary>
        /// Returns a DataSet rather than a DataTable by calling the two-argument GetAllCustomers
        /// overload, despite the different public name.
        /// </summary>
        public DataSet GetCustomers(long entityId, string flagType)
        {
            return customerRepository.GetAllCustomers(entityId, flagType);
        }

        public DataTable GetCustomersName(int userId = 0, int printCustomerCode = 0)
        {
            return customerRepository.GetCustomersName(userId, printCustomerCode);
        }

        public DataTable GetAllDispatchCustomers(long userId, long entityId, string plantId)
        {
            return customerRepository.GetAllDispatchCustomers(userId, entityId, plantId);
        }

        /// <summary>
        /// The Validate methods here return the repository's int as is; this class attaches no
        /// meaning to particular values.
        /// </summary>
        public int ValidateCity(string cityName)
        {
            return customerRepository.ValidateCity(cityName);
        }
        public int ValidateEntityName(string entityName)
        {
            return customerRepository.ValidateEntityName(entityName);
        }

        public int ValidatePlantName(string plantName)
        {
            return customerRepository.ValidatePlantName(plantName);
        }
      

        public int ValidateCompanyCode(string companyCode)
        {
            return customerRepository.ValidateCompanyCode(companyCode);
        }
        public int ValidatePlantCode(string plantCode)
        {
            return customerRepository.ValidatePlantCode(plantCode);
        }

        /// <summary>
        /// The whole table is handed over in one call and awaited with ConfigureAwait(false); the
        /// repository's result table is returned unchanged.
        /// </summary>
        public async Task<DataTable> BulkInsertCustomerSupplier(DataTable dtCustomerData)
        {
            return await customerRepository.BulkInsertCustomerSupplier(dtCustomerData).ConfigureAwait(false);
        }

        public DataTable GetSupplierTdsDetail(Guid supplierId)
        {
            return customerRepository.GetSupplierTdsDetail(supplierId);
        }

        public DataTable GetPendingReportSupplier(bool active)
        {
            return customerRepository.GetPendingReportSupplier(active);
        }

        public DataTable GetPendingReportISSueNo()
        {
            return customerRepository.GetPendingReportISSueNo();
        }

        public async Task<IEnumerable<T>> GetSupplierLookup<T>(long entityId) where T : class
        {
            return await customerRepository.GetSupplierLookup<T>(entityId).ConfigureAwait(false);
        }

        public DataTable GetSupplierByNameAndCode(string supplierName, string venderCode,int entityId)
        {
            return customerRepository.GetSupplierByNameAndCode(supplierName, venderCode, entityId);
        }

        public bool CheckGRNNoExists(string grnNo, string itemCode, int entityId)
        {
            return customerRepository.CheckGRNNoExists(grnNo, itemCode, entityId);
        }

        /// <summary>
        /// Eleven values are forwarded in the declared order. Several share types (three Guids,
        /// three trailing ints), so a swapped argument would still compile; keep call sites aligned
        /// with this order.
        /// </summary>
        public int InsertGRN(Guid customerId, Guid purchaseItemId, string itemCode,
         DateTime inwardDate, decimal inwardQty, Guid uomId, decimal rate,
         string rawBatchNo, int entityId, int plantId, int createdBy)
        {
            return customerRepository.InsertGRN(customerId, purchaseItemId, itemCode, inwardDate, inwardQty, uomId, rate, rawBatchNo, entityId, plantId, createdBy);
        }

        /// <summary>
        /// Returns nothing, so the caller learns of a failed log write only if the repository
        /// throws.
        /// </summary>
        public void InsertAPILog(string api, string status, string reason)
        {
            customerRepository.InsertAPILog(api, status,reason);
        }

        /// <summary>
        /// The nine filters are forwarded unchanged, and the result is a DataSet rather than a
        /// single table.
        /// </summary>
        public DataSet GetCustomerTonnage(string CastName, Guid CustID, Guid CastingID, DateTime Datefrom, DateTime DateTo, string PlantID, int EntityID, int FYMonth, int IsSummary)
        {
            return customerRepository.GetCustomerTonnage(CastName, CustID, CastingID, Datefrom, DateTo, PlantID, EntityID, FYMonth, IsSummary);
        }

        public DataTable GetWebUser(long userId, Guid partyid)
        {
            return customerRepository.GetWebUser(userId, partyid);
        }

        /// <summary>
        /// Forwards to Repo_Save_UpdateWebUser and returns its int unchanged.
        /// </summary>
        public int Save_UpdateWebUser(long UserID, Guid CustomerId, string WebUserName, string WebPassword)
        {
            return customerRepository.Repo_Save_UpdateWebUser(UserID, CustomerId, WebUserName, WebPassword);
        }
        /// <summary>
        /// Takes the same four values as Save_UpdateWebUser but routes them to Repo_BlockUnblock.
        /// </summary>
        public int BlockUnBlockWebUser(long UserID, Guid CustomerId, string WebUserName, string WebPassword)
        {
            return customerRepository.Repo_BlockUnblock(UserID, CustomerId, WebUserName, WebPassword);
        }

        public DataTable GetUserWiseAccessReportList(long userId)
        {
            return customerRepository.GetUserWiseAccessReportList(userId);
        }

        /// <summary>
        /// Like BulkInsertCustomerSupplier, the table goes through whole and the repository's
        /// awaited result table is returned.
        /// </summary>
        public async Task<DataTable> Save_AccessReportList(DataTable dtReportList)
        {
            return await customerRepository.Save_AccessReportList(dtReportList).ConfigureAwait(false);
        }

        public DataTable GetSetRateHistoryReportData(Guid SetId, Guid customerId, string SetName, int EntityID, string plantId)
        {
            return customerRepository.GetSetRateHistoryReportData(SetId, customerId, SetName, EntityID, plantId);
        }
        /// <summary>
        /// Calls GetSetRateHistorySubReportData; only the casing of the name differs from this
        /// wrapper.
        /// </summary>
        public DataTable GetSetRateHistorySubReportdata(Guid SetId, Guid customerId)
        {
            return customerRepository.GetSetRateHistorySubReportData(SetId, customerId);
        }

        public DataTable GetSetName(Guid CustomerId, int entityID)
        {
            return customerRepository.GetSetName(CustomerId, entityID);
        }

        public DataTable GetOrderNo(string pageName, int entityID, string plantId, string orderNo, bool OrderApprovalRequire)
        {
            return customerRepository.GetOrderNo(pageName, entityID, plantId, orderNo, OrderApprovalRequire);
        }

        public DataTable GetImage(Guid Id)
        {
            return customerRepository.GetImage(Id);
        }
    }
}
