/*
 * Gathers everything sent for one employee record into a single flat object. It holds identity,
 * contact, employment terms, bank, statutory eligibility and amounts, bonus and gratuity settings,
 * and several action flags. Most nested details arrive as plain strings. Only the production
 * processes use a typed list of ProductionDT, so the class neither structures nor checks the other
 * details.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class EmployeeMasterRequestContext
    {
        /// <summary>
        /// The employee key is an integer, while the bank and system department links further down
        /// use Guid keys.
        /// </summary>
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string CardNo { get; set; }
        public string EmployeeCode { get; set; }
        public int Gender { get; set; }
        public int EntityId { get; set; }
        public int ShiftId { get; set; }
        /// <summary>
        /// IsDummy and ShowInHR are ints, not bools, so any integer can be sent, not just 0 or 1.
        /// </summary>
        public int IsDummy { get; set; }
        public int ShowInHR { get; set; }
        public Boolean isActive { get; set; }
        public String MiddleName { get; set; }
        public String LastName { get; set; }
        public String OtherName { get; set; }        
        /// <summary>
        /// DOB, JoiningDate and EffectiveFrom are non-nullable, so an unset value is
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DOB { get; set; }          
        public int EmployeeGroupId { get; set; }      
        public int TypeofEmployeeId { get; set; }        
        /// <summary>
        /// Salary and the money fields below use double, so their amounts carry binary
        /// floating-point rounding.
        /// </summary>
        public Double Salary { get; set; }        
        public DateTime JoiningDate { get; set; }
        public int EmployeeType { get; set; }
        public int ContractorId { get; set; }                      
        public int WeekOff { get; set; }
        public int ModeOfPayment { get; set; }            
        public String AccountNo { get; set; }       
        public String IFSCNo { get; set; }       
        public String BankName { get; set; }     
        public Guid BankId { get; set; }     
        public String BenificiaryName { get; set; }       
        public String UANNo { get; set; }       
        public String PFNo { get; set; }      
        public String ESICNo { get; set; }        
        public DateTime EffectiveFrom { get; set; }       
        /// <summary>
        /// Each eligibility flag sits beside its own amount, and the class does not force an amount
        /// to zero when its flag is false.
        /// </summary>
        public bool PFEligible { get; set; }
        public bool ESICEligible { get; set; }
        public Boolean PTEligible { get; set; }        
        public Double PFAmount { get; set; }
        public Double ESICAmount { get; set; }
        public Double PTAmount { get; set; }
        public Guid TemplateId { get; set; }
        /// <summary>
        /// The employee and employer sides each have an int type plus separate amount and per-rate
        /// fields, and the class does not say which of these applies.
        /// </summary>
        public int EmpContributionType { get; set; }
        public double EmpContributionAmount { get; set; }
        public int EmployerContributionType { get; set; }
        public double EmployerContributionAmount { get; set; }
        public double EmpContributionPerRate { get; set; }
        public double EmployerContributionPerRate { get; set; }
        public double EPFAmount { get; set; }
        public double EDLIAmount { get; set; }
        public double AdminCharge { get; set; }
        public double ESIAmount { get; set; }
        public bool LabourWelEligible { get; set; }
        public double LWFAmount { get; set; }
        public double GrossPay { get; set; }
        public String PANNumber { get; set; }        

        public String AadharCardNo { get; set; }         
        public String LicenceNo { get; set; }      
        /// <summary>
        /// A bool, so only two choices fit here.
        /// </summary>
        public bool SalCalculatedOn { get; set; }        
        public bool OTCalculation { get; set; }
        public int EmployeeDeptId { get; set; }
        public Guid SysDepartmentID { get; set; }
        public Boolean GratuityEligible { get; set; }
        public Double GratuityPer { get; set; }    
        public bool BonusEligible { get; set; }        
        public Double BonusPer { get; set; }        
        public int BonusApplicableon { get; set; }
        public bool TwelveEightHoursBasis { get; set; }
        public double GratuityValue { get; set; }        
        /// <summary>
        /// This is the only nullable date in the record, so the ESIC end date may be left absent.
        /// </summary>
        public DateTime? EsicEnddate { get; set; }        
        public int TaxRegime { get; set; }
        public Guid HolidayParentId { get; set; }
        /// <summary>
        /// The picture's raw bytes travel inline with the rest of the record, so the object grows
        /// with the image size.
        /// </summary>
        public byte[] ProfilePic { get; set; }
        public String EmailID { get; set; }
        public String MobileNo { get; set; } 
        public int CreatedBy { get; set; }        
        public int RevisedValue { get; set; }
        /// <summary>
        /// Parameter and the delete flags are ints, so any integer can be sent for them.
        /// </summary>
        public int Parameter { get; set; }
        public int IsDeleteEmployee { get; set; }        
        public int isDeleteFlag { get; set; }        
        public int isDeleteActiveFlag { get; set; }
        public Boolean IsInitialExit { get; set; }
        public int isEmpCodeOrName { get; set; }
              
        /// <summary>
        /// Every detail collection except ProductionDetail is a string, and this class neither
        /// defines nor validates its content format.
        /// </summary>
        public String DepartmentDetail { get; set; }
        /// <summary>
        /// This is the only typed nested list, and it stays null unless the caller sets it, since
        /// nothing initialises it.
        /// </summary>
        public List<ProductionDT> ProductionDetail { get; set; }
        public string ImagePathDetails { get; set; }        
        public string DeleteImageList { get; set; }
        public string AllowanceDetail { get; set; }        
        public string DeductionDetail { get; set; }
        public String BonusDetail { get; set; }
    }

}
