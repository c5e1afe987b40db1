/*
 * Holds one entity's environment settings together with the caller's user id in a single flat
 * property bag. The settings cover production module switches, casting-type flags, file upload
 * credentials, payroll and overtime rules, attendance and canteen devices, e-invoice credentials,
 * auto-logout rules and a network endpoint. It has no behaviour: every member is an auto-property
 * with a public getter and setter, so each value is zero, false or null until it is assigned.
 * Configuration_DataString and ProcessTableString are plain strings, so any structured data they
 * carry has to be turned into text before it is placed here.
 */
using System;

namespace DAL.Models.Request
{
    public class EnviromentConfigurationRequestContext
    {
        public int EntityId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// IsMachineShop, IsRejection, IsInward, CheckStatus and the casting-type Is... members are
        /// int, unlike RequirementEnable and the other bool members. They therefore accept any
        /// integer rather than just two states.
        /// </summary>
        public int IsMachineShop { get; set; }
        public int IsRejection { get; set; }
        public int IsInward { get; set; }
        public int CheckStatus { get; set; }
        public string ModuleName { get; set; }
        public string GroupName { get; set; }
        public int EarningId { get; set; }
        public bool RequirementEnable { get; set; }
        public bool DescriptionRequirementEnable { get; set; }
        public bool CustomerCode { get; set; }
        public bool MoldPlan { get; set; }
        public bool CorePlan { get; set; }
        public bool AllProcess { get; set; }
        public bool FetchNextInhouseProcessEditable { get; set; }
        public int IsSandCasting { get; set; }
        public int IsDieCasting { get; set; }
        public int IsInvestmentCasting { get; set; }
        public int IsLostForm { get; set; }
        public bool PrimIsFileUploadOnline { get; set; }
        public string FtpUserName { get; set; }
        public string FTPPassword { get; set; }
        public bool RateEditableInInvoice { get; set; }
        public bool IsUAT { get; set; }
        /// <summary>
        /// StartPayFrom is nullable, so an unset start date stays null rather than becoming
        /// DateTime.MinValue; Fixtime behaves the same way.
        /// </summary>
        public DateTime? StartPayFrom { get; set; }
        public string HRPaySlipType { get; set; }
        public bool IsEmployer { get; set; }
        public int WeekOfDay { get; set; }
        public int UpdateSameWeekOff { get; set; }
        public int ContractorallowForExtraDays { get; set; }
        public int CompanyPayrollAllowForExtraDays { get; set; }
        /// <summary>
        /// OTCalStartMin is a Single (float) rather than an int, so fractional values such as 7.5
        /// are kept, unlike the other overtime members.
        /// </summary>
        public Single OTCalStartMin { get; set; }
        public int CalEveryHour { get; set; }
        public int OTRound { get; set; }
        public int SpecialAllownceRound { get; set; }
        public int PunchMins { get; set; }
        public int NoOfTimes { get; set; }
        public int MinForHalfFullDay { get; set; }
        public int AttendDeviceId { get; set; }
        public int CanteenDeviceId { get; set; }
        public string UserCode { get; set; }
        public string ClientCode { get; set; }
        public string ApiPassword { get; set; }
        public string APIsecret { get; set; }
        public string APIKey { get; set; }
        public Boolean Einvoice { get; set; }
        public bool IsAutoLogout { get; set; }
        public int TypeOfLogout { get; set; }
        public DateTime? Fixtime { get; set; }
        public int EveryHrs { get; set; }
        public bool AttendanceBioMetricWise { get; set; }
        public bool IsOnPayroll { get; set; }
        public int WageDays { get; set; }
        public bool IsLeavePolicyApplied { get; set; }
        public int LeaveApplicableMonth { get; set; }
        public string StaticIP { get; set; }
        /// <summary>
        /// Port is a string, not an int, so nothing here checks that it is numeric or within range.
        /// </summary>
        public string Port { get; set; }
        public String Configuration_DataString { get; set; }
        public String ProcessTableString { get; set; }
    }

}
