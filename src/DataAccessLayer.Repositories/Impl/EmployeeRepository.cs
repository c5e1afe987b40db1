/*
 * Builds parameter lists for employee, contractor, operator and shift queries and hands each list
 * to the shared dbContext, which runs a stored procedure and returns its result. Most methods call
 * SP_EmployeeDetails and differ mainly in the fixed @Parameter number they send and in which
 * optional filters they add. GetContractor, GetRejectionOperator and CheckShortCodeEmployeeShift
 * call other procedures instead. An optional filter is left out of the list entirely when its
 * argument is blank, zero or empty, rather than being sent as null. The class declares no fields,
 * and each call builds a fresh list, so no parameter state carries over between calls.
 */
namespace DAL
{
    using Models;
    using Models.Request.Employee;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;

    /// <summary>
    /// Every method creates its own List of Models.Parameter per call and passes it, with a
    /// procedure name, to the dbContext received from BaseRepository.
    /// </summary>
    internal class EmployeeRepository : BaseRepository
    {
        public EmployeeRepository(DbContext dbContext) : base(dbContext) { }

        public DataTable GetEmployee(string departmentCode, int entityId)
        {
            var parameters = new List<Models.Parameter>();
            if (!string.IsNullOrWhiteSpace(departmentCode))
                parameters.Add(new Models.Parameter { ParameterName = "@DepartmentCode", Value = departmentCode });
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 14 });
            parameters.Add(new Models.Parameter { ParameterName = "@EntityId", Value = entityId });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
        }

        public DataTable GetContractor()
        {
            var parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 54 });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Reports", parameters);
        }

        public DataTable GetAllEmpoyeeNameCode()
        {
            var parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 13 });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
        }

        public DataTable GetDepartmentCodeWiseEmployee__EmployeeType(string departmentCode, int employeeType, long entityId, Guid processId)
        {
            var parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 15 });
            if (departmentCode != null && departmentCode != string.Empty)
                parameters.Add(new Models.Parameter { ParameterName = "@DepartmentCode", Value = departmentCode });
            if (employeeType > 0)
                parameters.Add(new Models.Parameter { ParameterName = "@EMPType", Value = employeeType });
            if (processId != Guid.Empty)
                parameters.Add(new Models.Parameter { ParameterName = "@ProcessId", Value = processId });
            parameters.Add(new Models.Parameter { ParameterName = "@EntityId", Value = entityId });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
        }

        public DataTable GetContractorName(string departmentCode, int employeeType, Guid processId, long entityId, bool sysde)
        {
            var parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 18 });
            if (departmentCode != null && departmentCode != string.Empty)
                parameters.Add(new Models.Parameter { ParameterName = "@DepartmentCode", Value = departmentCode });
            if (employeeType > 0)
                parameters.Add(new Models.Parameter { ParameterName = "@EMPType", Value = employeeType });
            if (processId != Guid.Empty)
                parameters.Add(new Models.Parameter { ParameterName = "@ProcessId", Value = processId });
            parameters.Add(new Models.Parameter { ParameterName = "@EntityId", Value = entityId });
            if (employeeType > 0)
                parameters.Add(new Models.Parameter { ParameterName = "@EmployeeType", Value = employeeType });
            parameters.Add(new Models.Parameter { ParameterName = "@SysDepartMentMapping", Value = sysde });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
        }

        public DataTable FetchShift_ShiftType(int entityId, int IsForgingProc = 0)
        {
            var parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 20 });
            parameters.Add(new Models.Parameter { ParameterName = "@ShiftType", Value = 7 });
            parameters.Add(new Models.Parameter { ParameterName = "@EntityId", Value = entityId });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
        }

        public DataTable GetRejectionOperator(string plantIdString, int entityId) {
            var parameters = new List<Models.Parameter>();
            if (plantIdString != string.Empty)
            parameters.Add(new Models.Parameter { ParameterName = "@PlantIdString", Value = plantIdString });
            parameters.Add(new Models.Parameter { ParameterName = "@Parameter", Value = 1 });
            parameters.Add(new Models.Parameter { ParameterName = "@EntityId", Value = entityId });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "OperatorRejectionReport", parameters);
        }

        public async Task<DataTable> FetchEmployeeShiftDetails(int shiftType, int shiftTypeNew, int entityId)
        {
            try
            {
                var parameters = new List<Models.Parameter>() {
                    new Models.Parameter { ParameterName = "@Parameter", Value = 5 },
                    new Models.Parameter { ParameterName = "@ShiftType", Value = shiftType },
                    new Models.Parameter { ParameterName = "@EntityId", Value = entityId }
                };

                if (shiftTypeNew > 0)
                {
                    parameters.Add(new Models.Parameter { ParameterName = "@ShiftTypeNew", Value = shiftTypeNew });
                }

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                "SP_EmployeeDetails",
                                                                parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<int> CheckShortCodeEmployeeShift(int shiftType, int shiftId, int entityId, string shortCode)
        {
            var parameters = new List<Parameter>() {
                    new Parameter { ParameterName = "@Parameter", Value =11 },
                    new Parameter { ParameterName = "@ShortCode", Value =shortCode },
                    new Parameter { ParameterName = "@ShiftType", Value = shiftType },
                    new Parameter { ParameterName = "@EntityId", Value = entityId }
                };

            if (shiftId > 0)
            {
                parameters.Add(new Parameter { ParameterName = "@ShiftID", Value = shiftId });
            }

            // A parameter with ReturnValue direction receives the integer the procedure passes to
            // RETURN. It is added last, after the optional @ShiftID.
            parameters.Add(new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });

            // ConfigureAwait(false) lets the continuation run without the captured synchronization
            // context, and the int from dbContext is returned directly.
            return await dbContext.GetResultFromReturnParameterAsync("SP_AutoPlanning",
                parameters,
                CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public async Task<DataTable> InsertEmployeeShiftDetails(DBEmployeeShiftCreateRequest employeeShiftCreateRequest)
        {
            List<Parameter> paremeters = new List<Parameter>() {
                    new Parameter { ParameterName = "@Parameter", Value = 6 },
                    new Parameter { ParameterName = "@ShiftName", Value = employeeShiftCreateRequest.ShiftName },
                    new Parameter { ParameterName = "@StartTime", Value = employeeShiftCreateRequest.StartTime },
                    new Parameter { ParameterName = "@EndTime", Value = employeeShiftCreateRequest.EndTime },
                    new Parameter { ParameterName = "@ShortCode", Value = employeeShiftCreateRequest.ShortCode},
                    new Parameter { ParameterName = "@EntityIdShift", Value = employeeShiftCreateRequest.EntityIdShift },
                    new Parameter { ParameterName = "@Isdelete", Value = employeeShiftCreateRequest.Isdelete },
                    new Parameter { ParameterName = "@ShiftType", Value = employeeShiftCreateRequest.ShiftType },
                    new Parameter { ParameterName = "@Capacity", Value = employeeShiftCreateRequest.Capacity },
                    new Parameter { ParameterName = "@ProcessDetail", Value = employeeShiftCreateRequest.ProcessDetail??"" }
                };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "SP_EmployeeDetails",
                paremeters);
        }
    }

}
