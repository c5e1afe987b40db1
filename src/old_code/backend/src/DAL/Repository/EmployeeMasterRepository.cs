/*
 * Translates employee-master and employee-group requests into stored-procedure calls and hands the
 * results back unchanged. Every public method builds a fresh list of named Parameter objects from
 * its request context and makes one call through the dbContext reached via BaseRepository. The
 * writes and the duplicate check return an int taken from a ReturnValue parameter; the reads
 * return a DataTable. Employee writes and several employee reads share SP_EmployeeDetails and are
 * told apart only by the integer placed in @Parameter, while the filtered search goes to
 * Employee_Register. Group methods go to GateIn when GroupName is exactly "GateNos" and to
 * Manage_CommonData otherwise, and each branch has its own selector values and parameter names.
 * Production rows are serialized into an XML string before the insert and update calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Declares no fields of its own; every method works through the dbContext it reaches via
    /// BaseRepository, so the class keeps no state between calls beyond that context.
    /// </summary>
    internal class EmployeeMasterRepository : BaseRepository
    {
        /// <summary>
        /// Only forwards the context to BaseRepository and initializes nothing else, so any method
        /// can be called right after construction.
        /// </summary>
        public EmployeeMasterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Adds an employee by sending the request to SP_EmployeeDetails with selector 1, and
        /// returns the int produced from the procedure's return value. Most fields are passed as
        /// they are, with no null handling here. Only the department, allowance, production and
        /// image values are coerced to strings, and the delete flag is fixed rather than read from
        /// the request.
        /// </summary>
        public async Task<int> InsertEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            try
            {
                // The list is built fresh for each call, so no parameter carries over from an
                // earlier request.
                List<Parameter> parameters = new List<Parameter>();
                // Selector 1 chooses which branch of SP_EmployeeDetails runs. Other methods here
                // reuse the same procedure with 10, 3, 21, 11 and 9, so any selector change must
                // match the procedure's own numbering.
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@EmployeeName", obj.EmployeeName));
                parameters.Add(new Parameter("@CardNo", obj.CardNo));
                parameters.Add(new Parameter("@EmployeeCode", obj.EmployeeCode));
                parameters.Add(new Parameter("@Gender", obj.Gender));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@ShiftId", obj.ShiftId));
                parameters.Add(new Parameter("@IsDummy", obj.IsDummy));
                parameters.Add(new Parameter("@ShowInHR", obj.ShowInHR));
                parameters.Add(new Parameter("@isActive", obj.isActive));
                parameters.Add(new Parameter("@MiddleName", obj.MiddleName));
                parameters.Add(new Parameter("@LastName", obj.LastName));
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
                parameters.Add(new Parameter("@DOB", obj.DOB));
                parameters.Add(new Parameter("@EmployeeGroupId", obj.EmployeeGroupId));
                parameters.Add(new Parameter("@TypeofEmployeeId", obj.TypeofEmployeeId));
                parameters.Add(new Parameter("@Salary", obj.Salary));
                parameters.Add(new Parameter("@JoiningDate", obj.JoiningDate));
                parameters.Add(new Parameter("@EmployeeType", obj.EmployeeType));
                parameters.Add(new Parameter("@ContractorId", obj.ContractorId));
                parameters.Add(new Parameter("@WeekOff", obj.WeekOff));
                parameters.Add(new Parameter("@ModeOfPayment", obj.ModeOfPayment));
                parameters.Add(new Parameter("@AccountNo", obj.AccountNo));
                parameters.Add(new Parameter("@IFSCNo", obj.IFSCNo));
                parameters.Add(new Parameter("@BankName", obj.BankName));
                parameters.Add(new Parameter("@BenificiaryName", obj.BenificiaryName));
                parameters.Add(new Parameter("@UANNo", obj.UANNo));
                parameters.Add(new Parameter("@PFNo", obj.PFNo));
                parameters.Add(new Parameter("@ESICNo", obj.ESICNo));
                parameters.Add(new Parameter("@EffectiveFrom", obj.EffectiveFrom));
                parameters.Add(new Parameter("@PFEligible", obj.PFEligible));
                parameters.Add(new Parameter("@ESICEligible", obj.ESICEligible));
                parameters.Add(new Parameter("@PTEligible", obj.PTEligible));
                parameters.Add(new Parameter("@LabourWelEligible", obj.LabourWelEligible));
                parameters.Add(new Parameter("@LWFAmount", obj.LWFAmount));
                parameters.Add(new Parameter("@PFAmount", obj.PFAmount));
                parameters.Add(new Parameter("@ESICAmount", obj.ESICAmount));
                parameters.Add(new Parameter("@PTAmount", obj.PTAmount));
                parameters.Add(new Parameter("@TemplateId", obj.TemplateId));
                parameters.Add(new Parameter("@EmpContributionType", obj.EmpContributionType));
                parameters.Add(new Parameter("@EmployerContributionType", obj.EmployerContributionType));
                parameters.Add(new Parameter("@EmpContributionAmount", obj.EmpContributionAmount));
                parameters.Add(new Parameter("@EmployerContributionAmount", obj.EmployerContributionAmount));
                parameters.Add(new Parameter("@EmpContributionPerRate", obj.EmpContributionPerRate));
                parameters.Add(new Parameter("@EmployerContributionPerRate", obj.EmployerContributionPerRate));
                parameters.Add(new Parameter("@EPFAmount", obj.EPFAmount));
                parameters.Add(new Parameter("@EDLIAmount", obj.EDLIAmount));
                parameters.Add(new Parameter("@AdminCharge", obj.AdminCharge));
                parameters.Add(new Parameter("@ESIAmount", obj.ESIAmount));
                parameters.Add(new Parameter("@GrossPay", obj.GrossPay));
                parameters.Add(new Parameter("@DeductionDetail", obj.DeductionDetail));
                parameters.Add(new Parameter("@PANNumber", obj.PANNumber));
                parameters.Add(new Parameter("@AadharCardNo", obj.AadharCardNo));
                parameters.Add(new Parameter("@LicenceNo", obj.LicenceNo));
                parameters.Add(new Parameter("@TaxRegime", obj.TaxRegime));
                parameters.Add(new Parameter("@OTCalculation", obj.OTCalculation));
                parameters.Add(new Parameter("@SalCalculatedOn", obj.SalCalculatedOn));
                parameters.Add(new Parameter("@CreatedBy", obj.CreatedBy));
                parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID));
                parameters.Add(new Parameter("@GratuityEligible", obj.GratuityEligible));
                parameters.Add(new Parameter("@GratuityPer", obj.GratuityPer));
                parameters.Add(new Parameter("@BonusEligible", obj.BonusEligible));
                parameters.Add(new Parameter("@BonusPer", obj.BonusPer));
                parameters.Add(new Parameter("@BonusApplicableon", obj.BonusApplicableon));
                parameters.Add(new Parameter("@BonusDetail", obj.BonusDetail));
                parameters.Add(new Parameter("@TwelveEightHoursBasis", obj.TwelveEightHoursBasis));
                parameters.Add(new Parameter("@GratuityValue", obj.GratuityValue));
                // Hard-coded to 0, so the request cannot set this flag on insert; the update path
                // does the same.
                parameters.Add(new Parameter("@IsDeleteEmployee", 0));
                parameters.Add(new Parameter("@EmailID", obj.EmailID));
                parameters.Add(new Parameter("@MobileNo", obj.MobileNo));
                // A null DepartmentDetail becomes an empty string; any other text is passed on
                // untouched.
                parameters.Add(new Parameter("@DepartmentDetail", obj.DepartmentDetail ?? ""));
                
                // Normalize an empty DocumentElement for AllowanceDetail
                string allowanceXml = obj.AllowanceDetail ?? "";
                // Only the two exact spellings "<DocumentElement>" and "<DocumentElement/>" are
                // rewritten, and both become "<DocumentElement />". The comparison is ordinal and
                // case-sensitive, so " <DocumentElement/>" with a leading space, or any populated
                // document, is passed exactly as it came.
                if (allowanceXml == "<DocumentElement>" || allowanceXml == "<DocumentElement/>")
                {
                    allowanceXml = "<DocumentElement />";
                }
                parameters.Add(new Parameter("@AllowanceDetail", allowanceXml));
                
                // Build productionDetail XML if ProductionDetail list is provided
                string productionXml = "";
                // Both conditions matter. A null list, or one with zero items, leaves
                // productionXml as "" rather than an empty DocumentElement, so the procedure
                // receives an empty string in those cases.
                if (obj.ProductionDetail != null && obj.ProductionDetail.Count > 0)
                {
                    StringBuilder sbProd = new StringBuilder();
                    sbProd.Append("<DocumentElement>");
                    
                    // One productionDetail element is emitted per list item, in list order.
                    // Duplicates are not merged, so two identical entries produce two identical
                    // elements.
                    foreach (var prod in obj.ProductionDetail)
                    {
                        sbProd.Append("<productionDetail>");
                        // ProcessId is written via string.Format as its text form; only
                        // ProcessName below goes through Escape.
                        sbProd.Append(string.Format("<ProcessId>{0}</ProcessId>", prod.ProcessId));
                        // Escape XML characters in ProcessName
                        string processName = System.Security.SecurityElement.Escape(prod.ProcessName ?? "");
                        // SecurityElement.Escape replaces <, >, &, quotes and apostrophes with
                        // entities, and the ?? guard turns a null name into an empty element. For
                        // example, ProcessId 5 with ProcessName "A&B" yields
                        // <productionDetail><ProcessId>5</ProcessId><ProcessName>A&amp;B</ProcessName></productionDetail>.
                        sbProd.Append(string.Format("<ProcessName>{0}</ProcessName>", processName));
                        sbProd.Append("</productionDetail>");
                    }
                    
                    sbProd.Append("</DocumentElement>");
                    productionXml = sbProd.ToString();
                }
                // The parameter is always added, carrying either the built document or "".
                parameters.Add(new Parameter("@productionDetail", productionXml));
                
                // A null ImagePathDetails is sent as ""; other values go through unchanged.
                parameters.Add(new Parameter("@ImagePathDetails", obj.ImagePathDetails ?? ""));
                // HolidayParentId is sent as its string form rather than in its native type.
                parameters.Add(new Parameter("@HolidayParentId", obj.HolidayParentId.ToString()));
                parameters.Add(new Parameter("@BankId", obj.BankId));
                // A ReturnValue-direction parameter is how ADO.NET surfaces a procedure's RETURN
                // status. Every int-returning method in this class adds one just before its call.
                parameters.Add(new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
                // The int from GetResultFromReturnParameterAsync is returned without inspection;
                // reading its meaning is left to the caller.
                var Result = await dbContext.GetResultFromReturnParameterAsync("SP_EmployeeDetails", parameters, CommandType.StoredProcedure);
                return Result;
            }
            catch (Exception Ex)
            {
                // Any exception from building parameters or from the database call is rethrown as
                // the same object, with nothing logged, wrapped or swallowed. Every method in this
                // class follows this pattern.
                throw Ex;
            }
        }

        //Update Employee
        public async Task<int> UpdateEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Uses the same procedure and largely the same field list as the insert, selected
                // with 10. Unlike the insert, it supplies @EmployeeId, and it also sends
                // @ImageDelete, @ModifiedBy and @RevisedValue, which only this path sends.
                parameters.Add(new Parameter("@Parameter", 10));
                parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                parameters.Add(new Parameter("@EmployeeName", obj.EmployeeName));
                parameters.Add(new Parameter("@CardNo", obj.CardNo));
                parameters.Add(new Parameter("@EmployeeCode", obj.EmployeeCode));
                parameters.Add(new Parameter("@Gender", obj.Gender));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@ShiftId", obj.ShiftId));
                parameters.Add(new Parameter("@IsDummy", obj.IsDummy));
                parameters.Add(new Parameter("@ShowInHR", obj.ShowInHR));
                parameters.Add(new Parameter("@isActive", obj.isActive));
                parameters.Add(new Parameter("@MiddleName", obj.MiddleName));
                parameters.Add(new Parameter("@LastName", obj.LastName));
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
                parameters.Add(new Parameter("@DOB", obj.DOB));
                parameters.Add(new Parameter("@Salary", obj.Salary));
                parameters.Add(new Parameter("@EmployeeGroupId", obj.EmployeeGroupId));
                parameters.Add(new Parameter("@TypeofEmployeeId", obj.TypeofEmployeeId));
                parameters.Add(new Parameter("@JoiningDate", obj.JoiningDate));
                parameters.Add(new Parameter("@EmployeeType", obj.EmployeeType));
                parameters.Add(new Parameter("@ContractorId", obj.ContractorId));
                parameters.Add(new Parameter("@WeekOff", obj.WeekOff));
                parameters.Add(new Parameter("@ModeOfPayment", obj.ModeOfPayment));
                parameters.Add(new Parameter("@AccountNo", obj.AccountNo));
                parameters.Add(new Parameter("@IFSCNo", obj.IFSCNo));
                parameters.Add(new Parameter("@BankName", obj.BankName));
                // BankId, TemplateId and SysDepartmentID are converted with ToString here, whereas
                // the insert passes them in their native types, so the procedure receives text for
                // these three on update.
                parameters.Add(new Parameter("@BankId", obj.BankId.ToString()));
                parameters.Add(new Parameter("@BenificiaryName", obj.BenificiaryName));
                parameters.Add(new Parameter("@UANNo", obj.UANNo));
                parameters.Add(new Parameter("@PFNo", obj.PFNo));
                parameters.Add(new Parameter("@ESICNo", obj.ESICNo));
                parameters.Add(new Parameter("@EffectiveFrom", obj.EffectiveFrom));
                parameters.Add(new Parameter("@PFEligible", obj.PFEligible));
                parameters.Add(new Parameter("@ESICEligible", obj.ESICEligible));
                parameters.Add(new Parameter("@PTEligible", obj.PTEligible));
                parameters.Add(new Parameter("@PFAmount", obj.PFAmount));
                parameters.Add(new Parameter("@ESICAmount", obj.ESICAmount));
                parameters.Add(new Parameter("@PTAmount", obj.PTAmount));
                parameters.Add(new Parameter("@TemplateId", obj.TemplateId.ToString()));
                parameters.Add(new Parameter("@EmpContributionType", obj.EmpContributionType));
                parameters.Add(new Parameter("@EmployerContributionType", obj.EmployerContributionType));
                parameters.Add(new Parameter("@EmpContributionAmount", obj.EmpContributionAmount));
                parameters.Add(new Parameter("@EmployerContributionAmount", obj.EmployerContributionAmount));
                parameters.Add(new Parameter("@EmpContributionPerRate", obj.EmpContributionPerRate));
                parameters.Add(new Parameter("@EmployerContributionPerRate", obj.EmployerContributionPerRate));
                parameters.Add(new Parameter("@EPFAmount", obj.EPFAmount));
                parameters.Add(new Parameter("@EDLIAmount", obj.EDLIAmount));
                parameters.Add(new Parameter("@AdminCharge", obj.AdminCharge));
                parameters.Add(new Parameter("@ESIAmount", obj.ESIAmount));
                parameters.Add(new Parameter("@LabourWelEligible", obj.LabourWelEligible));
                parameters.Add(new Parameter("@LWFAmount", obj.LWFAmount));
                parameters.Add(new Parameter("@GrossPay", obj.GrossPay));
                // The ?. and ?? pair maps a null value to "", so the procedure gets an empty
                // string instead of null. BonusDetail, DepartmentDetail, AllowanceDetail,
                // ImagePathDetails and DeleteImageList are handled the same way below.
                parameters.Add(new Parameter("@DeductionDetail", obj.DeductionDetail?.ToString() ?? ""));
                parameters.Add(new Parameter("@PANNumber", obj.PANNumber));
                parameters.Add(new Parameter("@AadharCardNo", obj.AadharCardNo));
                parameters.Add(new Parameter("@LicenceNo", obj.LicenceNo));
                parameters.Add(new Parameter("@SalCalculatedOn", obj.SalCalculatedOn));
                parameters.Add(new Parameter("@OTCalculation", obj.OTCalculation));
                parameters.Add(new Parameter("@CreatedBy", obj.CreatedBy));
                parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID.ToString()));
                parameters.Add(new Parameter("@GratuityEligible", obj.GratuityEligible));
                parameters.Add(new Parameter("@GratuityPer", obj.GratuityPer));
                parameters.Add(new Parameter("@BonusEligible", obj.BonusEligible));
                parameters.Add(new Parameter("@BonusPer", obj.BonusPer));
                parameters.Add(new Parameter("@BonusApplicableon", obj.BonusApplicableon));
                parameters.Add(new Parameter("@BonusDetail", obj.BonusDetail?.ToString() ?? ""));
                parameters.Add(new Parameter("@TwelveEightHoursBasis", obj.TwelveEightHoursBasis));
                parameters.Add(new Parameter("@GratuityValue", obj.GratuityValue));
                // Fixed at 0, as on insert.
                parameters.Add(new Parameter("@IsDeleteEmployee", 0));
                parameters.Add(new Parameter("@EmailId", obj.EmailID));
                parameters.Add(new Parameter("@MobileNo", obj.MobileNo));
                parameters.Add(new Parameter("@DepartmentDetail", obj.DepartmentDetail?.ToString() ?? ""));
                // Unlike the insert, no empty-DocumentElement rewriting is applied; the allowance
                // text reaches the procedure exactly as supplied, or as "" when null.
                parameters.Add(new Parameter("@AllowanceDetail", obj.AllowanceDetail?.ToString() ?? ""));
                // Build productionDetail XML if ProductionDetail list is provided
                string productionXml = "";
                // Builds exactly the same XML as the insert path. If the element names or the
                // escaping change, change both so inserts and updates send the same shape.
                if (obj.ProductionDetail != null && obj.ProductionDetail.Count > 0)
                {
                    StringBuilder sbProd = new StringBuilder();
                    sbProd.Append("<DocumentElement>");
                    
                    foreach (var prod in obj.ProductionDetail)
                    {
                        sbProd.Append("<productionDetail>");
                        sbProd.Append(string.Format("<ProcessId>{0}</ProcessId>", prod.ProcessId));
                        // Escape XML characters in ProcessName
                        string processName = System.Security.SecurityElement.Escape(prod.ProcessName ?? "");
                        sbProd.Append(string.Format("<ProcessName>{0}</ProcessName>", processName));
                        sbProd.Append("</productionDetail>");
                    }
                    
                    sbProd.Append("</DocumentElement>");
                    productionXml = sbProd.ToString();
                }
                parameters.Add(new Parameter("@productionDetail", productionXml));
                
                parameters.Add(new Parameter("@ImagePathDetails", obj.ImagePathDetails?.ToString() ?? ""));
                // DeleteImageList is forwarded as @ImageDelete; the insert has no counterpart.
                parameters.Add(new Parameter("@ImageDelete", obj.DeleteImageList?.ToString() ?? ""));
                // There is no separate modifier field: the request's CreatedBy value is sent as
                // @ModifiedBy, so callers must put the acting user there.
                parameters.Add(new Parameter("@ModifiedBy", obj.CreatedBy));
                parameters.Add(new Parameter("@TaxRegime", obj.TaxRegime));
                // @RevisedValue is sent only on update.
                parameters.Add(new Parameter("@RevisedValue", obj.RevisedValue));
                parameters.Add(new Parameter("@HolidayParentId", obj.HolidayParentId.ToString()));
                parameters.Add(new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
                var Result = await dbContext.GetResultFromReturnParameterAsync("SP_EmployeeDetails", parameters, CommandType.StoredProcedure);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Filter Employee Details
        public async Task<DataTable> FetchEmployeeDataSearchAsync(EmployeeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Note the lowercase "@parameter" and the different procedure, Employee_Register.
                // Its selector 1 is unrelated to the selector 1 of SP_EmployeeDetails.
                parameters.Add(new Parameter("@parameter", 1));

                // Each filter is added only when set, so the procedure sees just the criteria the
                // caller filled in. For example, EmployeeCode "E01" with an empty EmployeeName, a
                // null CardNo and EmployeeId 0 sends only @EmployeeCode among these four.
                if (!string.IsNullOrEmpty(obj.EmployeeCode))
                    parameters.Add(new Parameter("@EmployeeCode", obj.EmployeeCode));
                if (!string.IsNullOrEmpty(obj.EmployeeName))
                    parameters.Add(new Parameter("@EmployeeName", obj.EmployeeName));
                if (!string.IsNullOrEmpty(obj.CardNo))
                    parameters.Add(new Parameter("@CardNo", obj.CardNo));
                if (obj.EmployeeId > 0)
                    parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                // The > 0 tests drop both zero and negative values, so only positive flags reach
                // the procedure. isDeleteFlag and isDeleteActiveFlag are renamed to
                // @isFilterDeleteFlag and @isFilterActiveFlag on the way.
                if (obj.isDeleteFlag > 0)
                    parameters.Add(new Parameter("@isFilterDeleteFlag", obj.isDeleteFlag));
                if (obj.isDeleteActiveFlag > 0)
                    parameters.Add(new Parameter("@isFilterActiveFlag", obj.isDeleteActiveFlag));
                if (obj.IsDummy > 0)
                    parameters.Add(new Parameter("@IsDummy", obj.IsDummy));
                
                // Unlike the filters around it, ShowInHR is always sent, whatever its value.
                parameters.Add(new Parameter("@ShowInHR", obj.ShowInHR));
                
                // The != 0 test keeps negative ids, unlike the > 0 tests above. EmployeeGroupId
                // travels under the name @CommonDataGroupId.
                if (obj.EmployeeGroupId != 0)
                    parameters.Add(new Parameter("@CommonDataGroupId", obj.EmployeeGroupId));
                // A non-empty SysDepartmentID is sent twice, here as @EmployeeDeptId and again
                // below as @SysDepartmentID; Guid.Empty leaves out both.
                if (obj.SysDepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@EmployeeDeptId", obj.SysDepartmentID));
                if (obj.TypeofEmployeeId != 0)
                    parameters.Add(new Parameter("@TypeofEmployeeId", obj.TypeofEmployeeId));
                if (obj.SysDepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID));

                // IsInitialExit and EntityID are always included, so every search carries the
                // entity id even when no other filter is set.
                parameters.Add(new Parameter("@IsInitialExit", obj.IsInitialExit));
                
                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                // GetTabularResultAsync takes the command type first and the procedure name
                // second, the reverse of GetResultFromReturnParameterAsync; the DataTable is
                // returned as received.
                var Result = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Employee_Register", parameters);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Filter Employee CardNo
        public async Task<DataTable> FetchFilterCardNoAsync(EmployeeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Selector 21 with only the entity id; no other request field affects this lookup.
                parameters.Add(new Parameter("@Parameter", 21));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));

                var Result = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Filter Employee Details
        public async Task<DataTable> FetchEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Selector 3. isEmpCodeOrName, IsDummy and EntityId are always sent, and the
                // department id is added only when it is not Guid.Empty.
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@isEmpCodeOrName", obj.isEmpCodeOrName));
                parameters.Add(new Parameter("@IsDummy", obj.IsDummy));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.SysDepartmentID != Guid.Empty)
                    parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID));

                var Result = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Delete Employee
        public async Task<int> DeleteEmployeeDetailsAsync(EmployeeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Selector 11 with the employee id; the request's CreatedBy value is reused as
                // @DeletedBy.
                parameters.Add(new Parameter("@Parameter", 11));
                parameters.Add(new Parameter("@EmployeeId", obj.EmployeeId));
                parameters.Add(new Parameter("@DeletedBy", obj.CreatedBy));
                parameters.Add(new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
                var Result = await dbContext.GetResultFromReturnParameterAsync("SP_EmployeeDetails", parameters, CommandType.StoredProcedure);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Add Employee Group
        public async Task<int> InsertEmployeeGroupAsync(EmployeeGroupRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Sp starts empty and one of the two branches always overwrites it, so the call
                // below always names a procedure.
                string Sp = string.Empty;
                // Routing depends on an exact, case-sensitive match with "GateNos", so "gatenos"
                // or "GateNos " goes to Manage_CommonData. The same test is repeated in the
                // update, delete, fetch-by-id and list methods, but not in
                // CheckEmployeeGroupExistsAsync.
                if (obj.GroupName == "GateNos")
                {
                    Sp = "GateIn";
                    Parameter parameter = new Parameter("@parameter", 16);
                    parameters.Add(parameter);

                    // In the GateIn branch, DisplayName and UserId are optional: an empty name or
                    // a UserId of 0 is left out rather than sent.
                    if (!string.IsNullOrEmpty(obj.DisplayName))
                    {
                        Parameter parameter1 = new Parameter("@DisplayName", obj.DisplayName);
                        parameters.Add(parameter1);
                    }

                    if (obj.UserId != 0)
                    {
                        Parameter parameter2 = new Parameter("@CreatedBy", obj.UserId);
                        parameters.Add(parameter2);
                    }
                }
                else
                {
                    // In the Manage_CommonData branch every parameter is sent unconditionally, so
                    // a null DisplayName or a UserId of 0 reaches the procedure as given.
                    Sp = "Manage_CommonData";
                    Parameter parameter = new Parameter("@P_Parameter", 4);
                    parameters.Add(parameter);

                    Parameter parameter1 = new Parameter("@P_GroupName", obj.GroupName);
                    parameters.Add(parameter1);

                    Parameter parameter2 = new Parameter("@DisplayName", obj.DisplayName);
                    parameters.Add(parameter2);

                    Parameter parameter3 = new Parameter("@CreatedBy", obj.UserId);
                    parameters.Add(parameter3);

                    Parameter parameter4 = new Parameter("@IsDefault", obj.IsDefault);
                    parameters.Add(parameter4);
                }

                Parameter returnValue = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnValue);

                var Result = await dbContext.GetResultFromReturnParameterAsync(Sp, parameters, CommandType.StoredProcedure);
                return Result;

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Update Employee Group
        public async Task<int> UpdateEmployeeGroupAsync(EmployeeGroupRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                string Sp = string.Empty;
                if (obj.GroupName == "GateNos")
                {
                    Sp = "GateIn";
                    // Gate updates use selector 17; common-data updates use selector 5 below.
                    Parameter parameter = new Parameter("@parameter", 17);
                    parameters.Add(parameter);

                    if (!string.IsNullOrEmpty(obj.DisplayName))
                    {
                        Parameter parameter1 = new Parameter("@DisplayName", obj.DisplayName);
                        parameters.Add(parameter1);
                    }

                    if (obj.UserId != 0)
                    {
                        // The user id travels as @Modifiedby here, but as @CreatedBy in the
                        // Manage_CommonData branch below.
                        Parameter parameter2 = new Parameter("@Modifiedby", obj.UserId);
                        parameters.Add(parameter2);
                    }

                    if (!string.IsNullOrEmpty(obj.CommonDataId))
                    {
                        // CommonDataId, a string, doubles as the gate id and is left out when null
                        // or empty.
                        Parameter parameter3 = new Parameter("@GateId", obj.CommonDataId);
                        parameters.Add(parameter3);
                    }
                }
                else
                {
                    Sp = "Manage_CommonData";
                    Parameter parameter = new Parameter("@P_Parameter", 5);
                    parameters.Add(parameter);

                    Parameter parameter1 = new Parameter("@DisplayName", obj.DisplayName);
                    parameters.Add(parameter1);

                    // In this branch CommonDataId is always sent, even when empty.
                    Parameter parameter2 = new Parameter("@CommonDataId", obj.CommonDataId);
                    parameters.Add(parameter2);

                    Parameter parameter3 = new Parameter("@CreatedBy", obj.UserId);
                    parameters.Add(parameter3);

                    Parameter parameter4 = new Parameter("@IsDefault", obj.IsDefault);
                    parameters.Add(parameter4);
                }

                Parameter returnValue = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnValue);

                var Result = await dbContext.GetResultFromReturnParameterAsync(Sp, parameters, CommandType.StoredProcedure);
                return Result;


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Delete Employee Group
        public async Task<int> DeleteEmployeeGroupAsync(EmployeeGroupRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                string Sp = string.Empty;
                if (obj.GroupName == "GateNos")
                {
                    Sp = "GateIn";
                    // Selector 18 for gates and 6 for common data. Only the gate branch can pass
                    // the acting user, as @DeletedBy; the other branch sends just CommonDataId.
                    Parameter parameter = new Parameter("@parameter", 18);
                    parameters.Add(parameter);

                    if (!string.IsNullOrEmpty(obj.CommonDataId))
                    {
                        Parameter parameter1 = new Parameter("@GateId", obj.CommonDataId);
                        parameters.Add(parameter1);
                    }

                    if (obj.UserId != 0)
                    {
                        Parameter parameter2 = new Parameter("@DeletedBy", obj.UserId);
                        parameters.Add(parameter2);
                    }
                }
                else
                {
                    Sp = "Manage_CommonData";
                    Parameter parameter = new Parameter("@P_Parameter", 6);
                    parameters.Add(parameter);

                    Parameter parameter1 = new Parameter("@CommonDataId", obj.CommonDataId);
                    parameters.Add(parameter1);
                }

                Parameter returnValue = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnValue);

                var Result = await dbContext.GetResultFromReturnParameterAsync(Sp, parameters, CommandType.StoredProcedure);
                return Result;


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Fetch Employee Group By Id
        public async Task<DataTable> FetchEmployeeGroupByIdAsync(EmployeeGroupRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                string Sp = string.Empty;
                if (obj.GroupName == "GateNos")
                {
                    Sp = "GateIn";
                    // Selector 19, with @GateId when CommonDataId is set. The list method below
                    // sends the same selector without @GateId, so an empty CommonDataId makes this
                    // call identical to the gate list call.
                    Parameter parameter = new Parameter("@parameter", 19);
                    parameters.Add(parameter);

                    if (!string.IsNullOrEmpty(obj.CommonDataId))
                    {
                        Parameter parameter1 = new Parameter("@GateId", obj.CommonDataId);
                        parameters.Add(parameter1);
                    }
                }
                else
                {
                    Sp = "Manage_CommonData";
                    Parameter parameter = new Parameter("@P_Parameter", 7);
                    parameters.Add(parameter);

                    // Here CommonDataId is sent even when empty.
                    Parameter parameter1 = new Parameter("@CommonDataId", obj.CommonDataId);
                    parameters.Add(parameter1);
                }
                // Reads take their result from the returned DataTable, so no ReturnValue parameter
                // is added.
                var Result = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, Sp, parameters);
                return Result;


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Fetch Employee Group List
        public async Task<DataTable> FetchEmployeeGroupListAsync(EmployeeGroupRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                string Sp = string.Empty;
                if (obj.GroupName == "GateNos")
                {
                    Sp = "GateIn";
                    // Same selector 19 as the fetch-by-id gate branch, but with no @GateId.
                    Parameter parameter = new Parameter("@parameter", 19);
                    parameters.Add(parameter);
                }
                else
                {
                    Sp = "Manage_CommonData";
                    // Selector 3 with the group name. The gate branch above sends no name, since
                    // GateIn is used only when GroupName is "GateNos".
                    Parameter parameter = new Parameter("@P_Parameter", 3);
                    parameters.Add(parameter);

                    Parameter parameter1 = new Parameter("@P_GroupName", obj.GroupName);
                    parameters.Add(parameter1);
                }

                var Result = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, Sp, parameters);
                return Result;


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Check Duplicate
        public async Task<int> CheckEmployeeGroupExistsAsync(EmployeeGroupRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Always Manage_CommonData with selector 2, even when GroupName is "GateNos", so
                // gate names are never checked through GateIn here.
                string Sp = "Manage_CommonData";

                Parameter parameter = new Parameter("@P_Parameter", 2);
                parameters.Add(parameter);

                Parameter parameter1 = new Parameter("@P_GroupName", obj.GroupName);
                parameters.Add(parameter1);

                Parameter parameter2 = new Parameter("@DisplayName", obj.DisplayName);
                parameters.Add(parameter2);

                // CommonDataId is sent only when it is neither empty nor "0", so "0" counts as no
                // id. For example, CommonDataId "0" with DisplayName "Night" sends just the
                // selector, group and name, while "15" also sends @CommonDataId "15".
                if (!string.IsNullOrEmpty(obj.CommonDataId) && obj.CommonDataId != "0")
                {
                    Parameter parameter3 = new Parameter("@CommonDataId", obj.CommonDataId);
                    parameters.Add(parameter3);
                }

                Parameter returnValue = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnValue);

                // The int is returned unchanged; what a nonzero value means is decided by the
                // procedure.
                var Result = await dbContext.GetResultFromReturnParameterAsync(Sp, parameters, System.Data.CommandType.StoredProcedure);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        //Fetch Employee Department
        public async Task<DataTable> FetchDepartment(EmployeeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Selector 9 with only the employee id; unlike the other employee fetches, it
                // sends no entity id.
                Parameter parameter = new Parameter("@Parameter", 9);
                parameters.Add(parameter);

                Parameter parameter1 = new Parameter("@EmployeeId", obj.EmployeeId);
                parameters.Add(parameter1);

                var Result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
    }
}
