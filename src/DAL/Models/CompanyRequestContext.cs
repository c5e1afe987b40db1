/*
 * Holds one company-settings request: organization identity, addresses, tax and registration
 * numbers, statutory contribution settings, and attached bank and image data. Several yes/no
 * settings are ints rather than bools, so their meaning depends on the values the consumer
 * compares against, and an unset one reads 0. Collections come both as DataTables and as typed
 * lists, with a plain string DeleteCompanyBankList alongside. None of them are initialized, so an
 * unset one is null.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL.Models
{
    public class CompanyRequestContext
    {
        public string ModuleName { get; set; }
        public string LabelName { get; set; }
        public string LabelDisplayName { get; set; }
        public string NameOfOrganization { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Pincode { get; set; }
        public string Area { get; set; }
        /// <summary>
        /// CityID and StateID are ints kept beside the City and State text fields, and the class
        /// does not derive either one from the other.
        /// </summary>
        public int CityID { get; set; }
        public int StateID { get; set; }
        public int Isdeleted { get; set; }
        public string ContactNo { get; set; }
        public string WebsiteAddress { get; set; }
        public string ContactPersonName { get; set; }
        public string MobileNo { get; set; }
        public string FaxNo { get; set; }
        public string TAXNo1 { get; set; }
        public string TAXNo2 { get; set; }
        public string TAXNo3 { get; set; }
        public string TAXNo4 { get; set; }
        public string TAXNo5 { get; set; }
        public string TAXNo6 { get; set; }
        public string CommisioneRateAddress { get; set; }
        public string TAXNo7 { get; set; }
        public string TAXNo8 { get; set; }
        public string CommisioneRate { get; set; }
        public string Range { get; set; }
        public string Devision { get; set; }
        public string BinNo { get; set; }
        public string IECCode { get; set; }
        public string BranchCode { get; set; }
        public string UT1BondNo { get; set; }
        public string UT1Date { get; set; }
        public string UTAcceptedBy { get; set; }
        public string RebateEntryNo { get; set; }
        public string RebateDate { get; set; }
        public string FactoryStuffingPermissionNo { get; set; }
        public string FileNo { get; set; }
        public string GSTNo { get; set; }
        public int EntityId { get; set; }
        /// <summary>
        /// Unset Guid fields read Guid.Empty, so a consumer cannot tell an omitted id from an
        /// explicit empty one.
        /// </summary>
        public Guid CompanyBankId { get; set; }
        public Guid BankId { get; set; }
        public string EPFNumber { get; set; }
        public string XMLEPFDetail { get; set; }
        public string XMLESIDetail { get; set; }
        public string XMLPTDetail { get; set; }
        public string PTNumber { get; set; }
        public int EmpContributionType { get; set; }
        /// <summary>
        /// Contribution settings come in type and amount pairs, with separate per-rate doubles
        /// further down. The class stores all of them side by side and chooses none.
        /// </summary>
        public double EmpContributionAmount { get; set; }
        public int EmployerContributionType { get; set; }
        public double EmployerContributionAmount { get; set; }
        public int IsIncInCTC { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ESINumber { get; set; }
        public double EmpContributionPerRate { get; set; }
        public double EmployerContributionPerRate { get; set; }
        public int IsESIIncInCTC { get; set; }
        public double LabourEmpAmount { get; set; }
        public double LabourEmployerAmount { get; set; }
        public int ESIAmountRange { get; set; }
        /// <summary>
        /// EDLI and admin-charge inclusion is tracked separately for the EPF and ESI sides, as four
        /// independent ints.
        /// </summary>
        public int IsEDLIIncInCTCEPF { get; set; }
        public int IsIncAdminChargeInCTCEPF { get; set; }
        public int IsEDLIIncInCTCESI { get; set; }
        public int IsIncAdminChargeInCTCESI { get; set; }
        /// <summary>
        /// StateId is a separate property from StateID above. C# names are case-sensitive, so
        /// setting one leaves the other at 0.
        /// </summary>
        public int StateId { get; set; }
        public int IsLWFApplicable { get; set; }
        public int LWFIsIncInCTC { get; set; }

        /// <summary>
        /// Image and bank rows exist in both DataTable and list form, and nothing here copies
        /// between the two.
        /// </summary>
        public DataTable dtDeleteImage { get; set; }       
        public DataTable dtFileUploadImage { get; set; }
        public DataTable dt_Bank { get; set; }
        public string DeleteCompanyBankList { get; set; }

        /// <summary>
        /// UserId and CurrentEntityId are separate fields from EntityId and ModifiedBy, and none of
        /// them is filled from another.
        /// </summary>
        public int UserId { get; set; }
        public int CurrentEntityId { get; set; }

        public List<BankDto> BankList { get; set; }
        public List<ImagePathDto> ImageList { get; set; }
        public List<ImageDeleteDto> DeleteImageList { get; set; }
        public List<PTDetailDto> PTDetailList { get; set; }
    }

    /// <summary>
    /// One bank account row. BankId reads Guid.Empty unless it is set.
    /// </summary>
    public class BankDto
    {
        public Guid BankId { get; set; }
        public string BankName { get; set; }
        public string AccountNo { get; set; }
        public string IFSCCode { get; set; }
        public string Branch { get; set; }
    }

    /// <summary>
    /// One image entry, holding a path and a name.
    /// </summary>
    public class ImagePathDto
    {
        public string ImagePath { get; set; }
        public string ImageName { get; set; }
    }

    /// <summary>
    /// One image to delete, identified only by its path.
    /// </summary>
    public class ImageDeleteDto
    {
        public string ImagePath { get; set; }
    }

    /// <summary>
    /// One per-state row, holding employee and employer amounts as doubles.
    /// </summary>
    public class PTDetailDto
    {
        public int StateId { get; set; }
        public string StateName { get; set; }
        public double EmpAmount { get; set; }
        public double EmployerAmount { get; set; }
    }
}
