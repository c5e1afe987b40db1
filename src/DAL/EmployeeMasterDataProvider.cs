/*
 * Passes employee and employee-group operations through to an EmployeeMasterRepository. Employee
 * operations are insert, update, delete and search of records, card-number filtering and
 * department lookup. Groups get the same write and read set plus an existence check. Employee
 * calls take EmployeeMasterRequestContext and group calls take EmployeeGroupRequestContext. Each
 * method awaits the repository with ConfigureAwait(false) and returns its int or DataTable
 * unchanged. The repository given to the internal constructor is the only state.
 */
using DAL.Models;
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class EmployeeMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The field shares its type's name; every this.EmployeeMasterRepository below means this
        /// field, assigned once in the constructor.
        /// </summary>
        private EmployeeMasterRepository EmployeeMasterRepository;
        internal EmployeeMasterDataProvider(EmployeeMasterRepository _EmployeeMasterRepository)
        {
            this.EmployeeMasterRepository = _EmployeeMasterRepository;
        }

        //Add Employee Details
        public async Task<int> InsertEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            // The int from write calls is passed back untouched; what its value means is set by
            // the repository.
            return await this.EmployeeMasterRepository.InsertEmployeeDetailsAsync(obj).ConfigureAwait(false);
        }

        //Update Employee Details
        public async Task<int> UpdateEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            return await this.EmployeeMasterRepository.UpdateEmployeeDetailsAsync(obj).ConfigureAwait(false);
        }

        //Search Employee Details
        public async Task<DataTable> FetchEmployeeDataSearchAsync(EmployeeMasterRequestContext obj)
        {
            return await this.EmployeeMasterRepository.FetchEmployeeDataSearchAsync(obj).ConfigureAwait(false);
        }

        //Fetch CardNo Filter
        public async Task<DataTable> FetchFilterCardNoAsync(EmployeeMasterRequestContext obj)
        {
            return await this.EmployeeMasterRepository.FetchFilterCardNoAsync(obj).ConfigureAwait(false);
        }

        //Fetch Employee Details
        public async Task<DataTable> FetchEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            return await this.EmployeeMasterRepository.FetchEmployeeDetailsAsync(obj).ConfigureAwait(false);
        }

        // Delete Employee Details
        public async Task<int> DeleteEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            return await this.EmployeeMasterRepository.DeleteEmployeeDetailsAsync(obj).ConfigureAwait(false);
        }

        // Add Employee Group
        public async Task<int> InsertEmployeeGroupAsync(EmployeeGroupRequestContext obj)
        {
            return await this.EmployeeMasterRepository.InsertEmployeeGroupAsync(obj).ConfigureAwait(false);
        }

        //Update Employee Group
        public async Task<int> UpdateEmployeeGroupAsync(EmployeeGroupRequestContext obj)
        {
            return await this.EmployeeMasterRepository.UpdateEmployeeGroupAsync(obj).ConfigureAwait(false);
        }

        //Delete Employee Group
        public async Task<int> DeleteEmployeeGroupAsync(EmployeeGroupRequestContext obj)
        {
            return await this.EmployeeMasterRepository.DeleteEmployeeGroupAsync(obj).ConfigureAwait(false);
        }

        //Fetch Employee Group
        public async Task<DataTable> FetchEmployeeGroupByIdAsync(EmployeeGroupRequestContext obj)
        {
            return await this.EmployeeMasterRepository.FetchEmployeeGroupByIdAsync(obj).ConfigureAwait(false);
        }

        //List Employee Group
        public async Task<DataTable> FetchEmployeeGroupListAsync(EmployeeGroupRequestContext obj)
        {
            return await this.EmployeeMasterRepository.FetchEmployeeGroupListAsync(obj).ConfigureAwait(false);
        }

        //Check Employee Group
        public async Task<int> CheckEmployeeGroupExistsAsync(EmployeeGroupRequestContext obj)
        {
            // The existence check returns an int, not a bool, so callers must read it by the
            // values the repository produces.
            return await this.EmployeeMasterRepository.CheckEmployeeGroupExistsAsync(obj).ConfigureAwait(false);
        }

        //Fetch Department
        public async Task<DataTable> FetchDepartment(EmployeeMasterRequestContext obj)
        {
            // The only method here without the Async suffix, though it is asynchronous like the
            // rest.
            return await this.EmployeeMasterRepository.FetchDepartment(obj).ConfigureAwait(false);
        }
    }
}
