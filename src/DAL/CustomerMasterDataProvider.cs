/*
 * Serves as the data-access entry point for the customer-master area by forwarding each call to
 * the one CustomerMasterRepository supplied at construction. Every method takes either no argument
 * or a CustomerMasterRequestContext, awaits the matching repository method with
 * ConfigureAwait(false), and returns its DataTable, int or bool unchanged. The class keeps no
 * state beyond that repository reference and does no validation. The repository alone decides
 * which request properties each operation reads and what its result means. Calls are independent
 * of one another; nothing here enforces an order, such as running a duplicate check before an
 * insert.
 */
using CommonUtilities;
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class CustomerMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// This is the only state the provider keeps. It is assigned once in the constructor and
        /// shared by every call, so concurrent calls reach the same repository instance and any
        /// thread-safety rules belong to that repository.
        /// </summary>
        CustomerMasterRepository customerMasterRepository;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can build the provider. A
        /// null repository is accepted here and only fails, as a faulted task, once a method is
        /// called.
        /// </summary>
        internal CustomerMasterDataProvider(CustomerMasterRepository customerMasterRepository)
        {
            this.customerMasterRepository = customerMasterRepository;
        }
        public async Task<DataTable> FetchCountryByStateAsync(CustomerMasterRequestContext obj)
        {
            // The repository call is awaited inside an async method, so even a synchronous throw
            // from it reaches the caller through the returned task, not at the call site. This
            // holds for every method below.
            return await customerMasterRepository.FetchCountryByStateAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchStateFromCityIDAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchStateFromCityIDAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCityAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchCityAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchCityAllAsync(CustomerMasterRequestContext obj)
        {
            // This is a separate repository entry point from FetchCityAsync, though both take the
            // same request type; any difference in the rows returned comes from the repository.
            return await customerMasterRepository.FetchCityAllAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchMetalNameWithFiltersAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchMetalNameWithFiltersAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCustomerDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchCustomerDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCustomerBankDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchCustomerBankDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchTestingChargesAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchTestingChargesAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertCustomerMasterAsync(CustomerMasterRequestContext obj)
        {
            // The int is relayed unchanged, and this layer attaches no meaning to zero, negative
            // or positive values. Callers must read the repository to interpret it, and the same
            // holds for every int-returning write below.
            return await customerMasterRepository.InsertCustomerMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateCustomerMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateCustomerMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchBankDetailAsync()
        {
            // This method takes no request, so the caller cannot narrow the result here. The same
            // is true of the other parameterless fetches, such as FetchCountryAsync,
            // FetchProcessNameCodeAsync and FetchUOMDetailsAsync.
            return await customerMasterRepository.FetchBankDetailAsync().ConfigureAwait(false);
        }

        public async Task<DataTable> FetchSpRequirementDetailAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchSpRequirementDetailAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> DeleteRequirementParameterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteRequirementParameterAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckCustomerOrSupplierNameAsync(CustomerMasterRequestContext obj)
        {
            // The repository's bool is returned directly, so a true or false answer is not
            // re-checked or combined with any other lookup here.
            return await customerMasterRepository.CheckCustomerOrSupplierNameAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckCustomerOrSupplierCodeAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.CheckCustomerOrSupplierCodeAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchLocationDetailsByIdAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchLocationDetailsByIdAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCommonDataGroupWiseAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchCommonDataGroupWiseAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> LedgerGroupSelectAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.LedgerGroupSelectAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetTypeCode(CustomerMasterRequestContext obj)
        {
            // This method has no Async suffix but still returns a Task. So do GetCategoryCode,
            // GetGroupCode and the type, category and group insert, update and delete methods
            // below, so each must be awaited.
            return await customerMasterRepository.GetTypeCode(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetCategoryCode(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.GetCategoryCode(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetGroupCode(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.GetGroupCode(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertCustomerTypeDetails(CustomerMasterRequestContext obj)
        {
            // Insert and update go to distinct repository methods, and this layer does not pick
            // between them from the request's contents, so the caller must choose the right one.
            return await customerMasterRepository.InsertCustomerTypeDetails(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateCustomerTypeDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateCustomerTypeDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertCustomerCategoryDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertCustomerCategoryDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateCustomerCategoryDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateCustomerCategoryDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> InsertCustomerGroupDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertCustomerGroupDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateCustomerGroupDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateCustomerGroupDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteCustomerTypeDetails(CustomerMasterRequestContext obj)
        {
            // Type, category and group deletes are separate calls with no cascade or ordering
            // imposed here, so deleting one never triggers another from this class.
            return await customerMasterRepository.DeleteCustomerTypeDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteCustomerCategoryDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteCustomerCategoryDetails(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteCustomerGroupDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteCustomerGroupDetails(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertGateNoDetailsAsync(CustomerMasterRequestContext obj)
        {
            // Gate insert, update and delete each forward the whole request; nothing is stripped
            // or defaulted here, so every property the caller set reaches the repository.
            return await customerMasterRepository.InsertGateNoDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateGateNoDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateGateNoDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> DeleteGateNoDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteGateNoDetailsAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchCommonDataIDWiseAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchCommonDataIDWiseAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchLocationDetails(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchLocationDetails(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCountryAsync()
        {
            return await customerMasterRepository.FetchCountryAsync().ConfigureAwait(false);
        }

        public async Task<DataTable> FetchStateAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchStateAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckDuplicateCityAsync(CustomerMasterRequestContext obj)
        {
            // This check only reports and does not block a later InsertIntoCityAsync. A check
            // followed by an insert makes two separate repository calls that nothing here joins
            // into one atomic step. The same applies to the country and state checks below.
            return await customerMasterRepository.CheckDuplicateCityAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertIntoCityAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertIntoCityAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchStateByStateIdAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchStateByStateIdAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckDuplicateCountryAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.CheckDuplicateCountryAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertIntoCountryAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertIntoCountryAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckDuplicateStateAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.CheckDuplicateStateAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertIntoStateAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertIntoStateAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> InsertBankMasterAsync(CustomerMasterRequestContext obj)
        {
            // Bank insert, update and delete are three independent calls, and this class never
            // reads the request to confirm which record they target.
            return await customerMasterRepository.InsertBankMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateBankMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateBankMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> DeleteBankNameAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteBankNameAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessNameCodeAsync()
        {
            return await customerMasterRepository.FetchProcessNameCodeAsync().ConfigureAwait(false);
        }

        public async Task<DataTable> FetchSystemDepartmentAsync()
        {
            return await customerMasterRepository.FetchSystemDepartmentAsync().ConfigureAwait(false);
        }

        public async Task<int> InsertIntoSpRequirementMasterAsync(CustomerMasterRequestContext obj)
        {
            // In this area, insert, update and delete go to InsertIntoSpRequirementMasterAsync,
            // UpdateSpRequirementMasterAsync and DeleteFromSpRequirementAsync.
            // DeleteRequirementParameterAsync above is a different repository call.
            return await customerMasterRepository.InsertIntoSpRequirementMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateSpRequirementMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateSpRequirementMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProductionProcessMappingWithProcessNameEquipSPRequireAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchProductionProcessMappingWithProcessNameEquipSPRequireAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchDepartmentAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchDepartmentAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> DeleteFromSpRequirementAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteFromSpRequirementAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> CheckCodeDuplicateAsync(CustomerMasterRequestContext obj)
        {
            // Unlike the bool-returning checks, this returns an int, as do CheckUOMExistsAsync and
            // CheckDelete. How that int maps to a yes or no answer is defined by the repository.
            return await customerMasterRepository.CheckCodeDuplicateAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessNameAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchProcessNameAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessParameterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchProcessParameterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchSequenceNoAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchSequenceNoAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchProcessDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckProcessCodeExistAsync(CustomerMasterRequestContext obj)
        {
            // This method and CheckProcessUseOrNotAsync return bools straight from the repository,
            // and no delete or update here runs them first.
            return await customerMasterRepository.CheckProcessCodeExistAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckProcessUseOrNotAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.CheckProcessUseOrNotAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchFoundryReturnDetaisAsync()
        {
            // Each call reaches the repository again, because this class caches nothing between
            // calls.
            return await customerMasterRepository.FetchFoundryReturnDetaisAsync().ConfigureAwait(false);
        }

        public async Task<int> InsertProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertProcessMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> ProcessUpateAsync(CustomerMasterRequestContext obj)
        {
            // ProcessUpateAsync and UpdateProcessMasterAsync are distinct repository calls with
            // the same request type, and this class does not route one to the other.
            return await customerMasterRepository.ProcessUpateAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessParameterMappingAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchProcessParameterMappingAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> DeleteProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteProcessMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UnblockProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            // Unblock and delete are separate forwards, and nothing in this class checks a
            // record's current state before passing either on.
            return await customerMasterRepository.UnblockProcessMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateProcessMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProcessNameByIdAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.FetchProcessNameByIdAsync(obj).ConfigureAwait(false);
        }

        public async Task<bool> CheckMenuNameExistAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.CheckMenuNameExistAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchUOM()
        {
            // This method returns a Task despite the missing Async suffix. FetchUOMDetailsAsync
            // below is a different repository call.
            return await customerMasterRepository.FetchUOM().ConfigureAwait(false);
        }

        public async Task<int> InsertUOMMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.InsertUOMMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UpdateUOMMasterAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UpdateUOMMasterAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchUOMDetailsAsync()
        {
            return await customerMasterRepository.FetchUOMDetailsAsync().ConfigureAwait(false);
        }

        public async Task<int> DeleteUOMDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.DeleteUOMDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> CheckUOMExistsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.CheckUOMExistsAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> UnblockUOMDetailsAsync(CustomerMasterRequestContext obj)
        {
            return await customerMasterRepository.UnblockUOMDetailsAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> CheckDelete(CustomerMasterRequestContext obj)
        {
            // The int result is passed back unchanged, and this class does not call any delete
            // based on it, so acting on the answer is up to the caller.
            return await customerMasterRepository.CheckDelete(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_ProductionProcessMapping_With_ProcessName_Employee(CustomerMasterRequestContext obj)
        {
            // The repository's table comes back with no column renaming or row filtering, so
            // callers depend directly on the shape of the repository's result.
            return await customerMasterRepository.Fetch_ProductionProcessMapping_With_ProcessName_Employee(obj).ConfigureAwait(false);
        }
    }
}
