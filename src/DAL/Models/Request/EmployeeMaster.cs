/*
 * Defines the request objects for employee and employee-group calls: plain settable properties
 * carrying identifiers, personal, bank and statutory details, rates and a search filter. The only
 * computed member is LeavingDateString. It formats LeavingDate with the fixed en-IN culture, so
 * the text does not depend on the machine's current culture.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace DAL.Models.Request
{
    public class EmployeeMasterRequestContext : BaseRequestContext
    {
        /// <summary>
        /// Culture name read by LeavingDateString; changing it changes the date text every caller
        /// receives.
        /// </summary>
        public const string CULTURE_INFO = "en-IN";
        public long UserId { get; set; }
        public int TypeOfOperation { get; set; }
        public long TableID { get; set; }
        public string Code { get; set; }
        public string EmployeeName { get; set; }
        public string CardNo { get; set; }
        public string Designation { get; set; }
        public string Gender { get; set; }
        public string Shift { get; set; }
        /// <summary>
        /// Photo bytes travel with Extension as a separate string; the class does not link the two.
        /// </summary>
        public byte[] Photo { get; set; }
        public string Extension { get; set; }
        public string Qualification { get; set; }
        public Guid GradeID { get; set; }
        public string Address { get; set; }
        public int CountryID { get; set; }
        public int StateID { get; set; }
        public int CityID { get; set; }
        public int PinCode { get; set; }
        public string MobNo { get; set; }
        public string EmailID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset leaving date is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LeavingDate { get; set; }
        public string LeavingDescription { get; set; }
        public string LeavingDateString
        {
            // ToString with only a format provider uses that culture's general date-and-time
            // pattern; even DateTime.MinValue gives a non-empty string.
            get { return this.LeavingDate.ToString(CultureInfo.GetCultureInfo(CULTURE_INFO)); }
        }
        public string BankAccountNo { get; set; }
        public string BankName { get; set; }
        public string BankBranch { get; set; }
        public string IFSCCode { get; set; }
        public string ProfTaxNo { get; set; }
        public string PFNo { get; set; }
        public string ESINo { get; set; }
        public decimal Energyrate { get; set; }
        public decimal DirectHr { get; set; }
        public decimal Filtermin { get; set; }
        public string FilterVariable { get; set; }
    }

    /// <summary>
    /// EmpcardMinNo and EmpcardMaxNo are two long card-number bounds that this class does not
    /// compare.
    /// </summary>
    public class EmployeeGroupRequestContext : BaseRequestContext
    {
        public const string CULTURE_INFO = "en-IN";
        public long UserId { get; set; }
        public long EmpGroupID { get; set; }
        public string EmpGroupCode { get; set; }
        public string EmpGroupDesc { get; set; }
        public long EmpcardMinNo { get; set; }
        public long EmpcardMaxNo { get; set; }
    }
}
