/*
 * Defines a broad request holder whose scalar fields cover customer identity, tax and payment
 * details, type, category and group codes, location, process settings and UOM data, all as plain
 * auto-properties without logic. Its List properties carry addresses, contacts, banks, testing
 * charges, images, departments, process parameters and ProductionDetailDto rows, and each stays
 * null until it is assigned. AddressDto, ContactDto and ProductionDetailDto are declared here as
 * element types for some of those lists.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class CustomerMasterRequestContext
    {
        /// <summary>
        /// City, state and country ids are ints while LocationId is Int64, so a location value can
        /// exceed what the other id fields hold.
        /// </summary>
        public int CityID { get; set; }
        public int StateID { get; set; }
        public int CountryId { get; set; }
        public Int64 LocationId { get; set; }

        public System.Guid CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string DisplayName { get; set; }
        public string CustomerCode { get; set; }
        /// <summary>
        /// Customerflag is a string, so the values it may take are set by whoever fills and reads
        /// it, not by this class.
        /// </summary>
        public string Customerflag { get; set; }
        public System.Guid CustomerTypeId { get; set; }
        public System.Guid CustomerCategoryId { get; set; }
        public System.Guid CustomerGroupId { get; set; }
        /// <summary>
        /// The five TaxNo fields and GSTNo are independent strings with no format or length checks.
        /// </summary>
        public string TaxNo1 { get; set; }
        public string TaxNo2 { get; set; }
        public string TaxNo3 { get; set; }
        public string TaxNo4 { get; set; }
        public string TaxNo5 { get; set; }
        public string GSTNo { get; set; }
        public int RegistrationType { get; set; }
        public string PaymentTerms { get; set; }
        public string PAYMENTTERMSDETAIL { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commssionerate { get; set; }
        public string VendorCode { get; set; }
        public int TypeofVendor { get; set; }
        /// <summary>
        /// opbalance is a double, so amounts carry binary floating-point rounding rather than the
        /// exact decimal values used in BOQDetailDto.
        /// </summary>
        public double opbalance { get; set; }
        public int UnderLedgerId { get; set; }
        public bool HeadOffice { get; set; }

        //to check if customer is added from customer GRN page
        public bool FromCustomerGRN { get; set; }

        public bool IsTDSDeductable { get; set; }
        public int TDSdeducteeType { get; set; }

        /// <summary>
        /// Like the other lists here, AddressList, ContactList and BankList are null when omitted,
        /// not empty.
        /// </summary>
        public List<AddressDto> AddressList { get; set; }
        public List<ContactDto> ContactList { get; set; }
        public List<BankDto> BankList { get; set; }

        public List<TestingChargesDto> TestingChargesList { get; set; }
        public List<TDCDetailDto> TDCDetailList { get; set; }

        public List<ImagePathDto> ImageList { get; set; }
        public List<ImageDeleteDto> DeleteImageList { get; set; }

        /// <summary>
        /// UserId, EntityId and PlantID are ints, and PlantIdString carries the plant separately as
        /// text.
        /// </summary>
        public int UserId { get; set; }
        public int EntityId { get; set; }
        public int PlantID { get; set; }
        public string PlantIdString { get; set; }
        /// <summary>
        /// DeleteDataContact is a string that is separate from ContactList, so removals travel
        /// outside the list itself.
        /// </summary>
        public string DeleteDataContact { get; set; }
        

        //transporter
        public string TransporterName { get; set; }
        /// <summary>
        /// TestingChargeID and SpRequirementID default to Guid.Empty when unset.
        /// </summary>
        public Guid TestingChargeID { get; set; }
        public string MetalGrade { get; set; }
        public int AssemblyNotFetch { get; set; }

        public Guid SpRequirementID { get; set; }

        public string ProcessCode { get; set; }
        public string GroupName { get; set; }
        public int UniqueNo { get; set; }
        /// <summary>
        /// ISALL and BLOCK are ints, not bools, matching IsAll and Block in
        /// ChargeMasterRequestContext by meaning of shape only.
        /// </summary>
        public int ISALL { get; set; }
        public int BLOCK { get; set; }     
        public string TypeShortCode { get; set; }
        public string TypeName { get; set; }
        public string TypeCode { get; set; }
        public string CategoryCode { get; set; }
        public string CategoryName { get; set; }
        public string CategoryShortCode { get; set; }
        public string GroupShortCode { get; set; }
        public string GroupCode { get; set; }
        

        public string GateId { get; set; }       
        public string CommonDataId { get; set; }       
        public bool IsDefault { get; set; }
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string State { get; set; }
        /// <summary>
        /// StateCode is an int while State is a string, and the two are not linked.
        /// </summary>
        public int StateCode { get; set; }
        public string City { get; set; }
        public Guid BankId { get; set; }
        public string BankName { get; set; }
        public string SpRequirement { get; set; }
        public string Code { get; set; }
        
        //used to save data in assign heat decision
        public List<ProductionDetailDto> dtCheckedRecord { get; set; }
        /// <summary>
        /// ProcessId defaults to Guid.Empty, while OtherProcessId below is a separate Guid and
        /// ReferenceId is an int here even though ProductionDetailDto uses a Guid ReferenceId.
        /// </summary>
        public System.Guid ProcessId { get; set; }
        public int ReferenceId { get; set; }
        public System.Guid ProdProcessMappingId { get; set; }
        public int ReferenceType { get; set; }
        public Guid OtherProcessId { get; set; }
        /// <summary>
        /// FM, ProcessType and ReasonType are ints with no enum, so the range of valid values is
        /// not fixed by this class.
        /// </summary>
        public int FM { get; set; }
        public int ProcessType { get; set; }
        public bool IsMachineShop { get; set; }
        public bool ISQcProcess { get; set; }
        public bool ProcessInspection { get; set; }
        public bool IsProcessTransferModule { get; set; }
        public bool AutoProcess { get; set; }
        public bool IsReworkProcess { get; set; }
        public bool IsStockTransferReq { get; set; }
        public bool IsFoundryReturn { get; set; }
        public bool ProcessWiseSeparatePage { get; set; }
        public bool CreateNewMenuStatus { get; set; }
        public string ShortCodeTrans { get; set; }
        public string ShortCodeComplete { get; set; }
        public string ShortCodeInspection { get; set; }
        public string DisplayNameTrans { get; set; }
        public string DisplayNameComplete { get; set; }
        public string DisplayNameInspection { get; set; }
        /// <summary>
        /// MinTime and SecTime are separate ints, and nothing combines them or limits SecTime to a
        /// range.
        /// </summary>
        public int MinTime { get; set; }
        public int SecTime { get; set; }
        public double Ton { get; set; }
        public bool IsInspProcess { get; set; }
        public int IsInspectionSeq { get; set; }
        public int ReasonType { get; set; }

        public int MachineShopType { get; set; }
        public string ProcessName { get; set; }
        public string Remarks { get; set; }
        public string MenuName { get; set; }
        public int SerialNo { get; set; }
        public int SequenceNo { get; set; }
        public int OtherSerialNo { get; set; }
        /// <summary>
        /// IsDeleted is an int here, unlike the bool used for the same name in
        /// CastingMasterRequestContext.
        /// </summary>
        public int IsDeleted { get; set; }

        public string ALLProcess { get; set; }
        /// <summary>
        /// ProcessParameterId is Int64, wider than the other integer ids in this class.
        /// </summary>
        public Int64 ProcessParameterId { get; set; }

        public Guid UOMId { get; set; }
        public string UOM { get; set; }
        public int UqcId { get; set; }
        /// <summary>
        /// IsWholeNumber is a short, not a bool, so values other than 0 and 1 are representable.
        /// </summary>
        public short IsWholeNumber { get; set; }

        /// <summary>
        /// contactId is a single Guid separate from the ContactId carried by each ContactDto in
        /// ContactList.
        /// </summary>
        public System.Guid contactId { get; set; }


        /// <summary>
        /// Both lists are null until assigned.
        /// </summary>
        public List<DepartmentDetailDto1> DepartmentList { get; set; }
        public List<ProcessParameterDto> ProcessParameterList { get; set; }
    }

    //used to save data in assign heat decision
    public class ProductionDetailDto
    {
        /// <summary>
        /// Each row keeps ProcessId, ProdProcessMappingId and a Guid ReferenceId, while Type and
        /// ProdMch are free text.
        /// </summary>
        public System.Guid ProcessId { get; set; }
        public string ProcessName { get; set; }
        public System.Guid ProdProcessMappingId { get; set; }
        public Guid ReferenceId { get; set; }
        public string Type { get; set; }
        public string ProdMch { get; set; }
    }



    /// <summary>
    /// Element of AddressList, where billing and shipping are int markers, so one address can set
    /// both, and the city is an int id while State is plain text.
    /// </summary>
    public class AddressDto
    {
        public string Street { get; set; }
        public string Area { get; set; }
        public int CityId { get; set; }
        public string State { get; set; }
        public string Pincode { get; set; }
        public Int64 LocationId { get; set; }
        public Int64 AddressNameId { get; set; }
        public int IsBilling { get; set; }
        public int IsShipping { get; set; }
    }

    /// <summary>
    /// Element of ContactList, with ContactId defaulting to Guid.Empty for a row that has not been
    /// given one.
    /// </summary>
    public class ContactDto
    {
        public string PersonName { get; set; }
        public string ContactNo { get; set; }
        public string Email { get; set; }
        public string Department { get; set; }
        public string Designation { get; set; }
        public Guid ContactId { get; set; }
    }
}
