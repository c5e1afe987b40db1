/*
 * Exposes employee, contractor and shift data to callers by forwarding each call to an
 * EmployeeRepository supplied through the internal constructor. Every public method passes its
 * arguments straight to the repository member of the same name and returns that result unchanged,
 * with no validation, caching or shared state beyond the one repository reference. Synchronous
 * members hand back DataTable results, and the shift methods await the repository's tasks.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request.Employee;

namespace DAL
{
    public sealed class EmployeeDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the constructor and read by every method; the constructor does not check for
        /// null, so a null repository would only fail when a method is first called.
        /// </summary>
        private EmployeeRepository employeeRepository;
        internal EmployeeDataProvider(EmployeeRepository employeeRepository)
        {
            this.employeeRepository = employeeRepository;
        }
        public DataTable GetEmployee(string departmentCode, int entityId)
        {
            return employeeRepository.GetEmployee(departmentCode, entityId);
        }
        public DataTable GetContractor()
        {
            return employeeRepository.GetContractor();
        }
        public DataTable GetAllEmpoyeeNameCode()
        {
            return employeeRepository.GetAllEmpoyeeNameCode();
        }

        public DataTable GetDepartmentCodeWiseEmployee__EmployeeType(string departmentCode, int employeeType, long entityId, Guid processId)
        {
            return employeeRepository.GetDepartmentCodeWiseEmployee__EmployeeType(departmentCode, employeeType, entityId, processId);
        }

        public DataTable GetContractorName(string departmentCode, int employeeType, Guid processId, long entityId, bool sysde)
        {
            return employeeRepository.GetContractorName(departmentCode, employeeType, processId, entityId, sysde);
        }

        public DataTable FetchShift_ShiftType(int entityId)
        {
            // The second repository argument is fixed at 0, so callers of this wrapper cannot
            // choose it.
            return employeeRepository.FetchShift_ShiftType(entityId, 0);
        }

        public DataTable GetRejectionOperator(string plantIdString, int entityId)
        {
            return employeeRepository.GetRejectionOperator(plantIdString, entityId);
        }

        public async Task<DataTable> FetchEmployeeShiftDetails(int shiftType, int shiftTypeNew,int entityId)
        {
            return await employeeRepository.FetchEmployeeShiftDetails(shiftType, shiftTypeNew, entityId);
        }

        public async Task<int> CheckShortCodeEmployeeShift(int shiftType, int shiftId,int entityId, string shortCode)
        {
            return await employeeRepository.CheckShortCodeEmployeeShift(shiftType, shiftId,entityId, shortCode);
        }
        /// <summary>
        /// The request object goes through unchecked, and whatever the repository returns for the
        /// insert is returned as is.
        /// </summary>
        public async Task<DataTable> InsertEmployeeShiftDetails(DBEmployeeShiftCreateRequest employeeShiftCreateRequest)
        {
            return await employeeRepository.InsertEmployeeShiftDetails(employeeShiftCreateRequest);
        }
    }
}
