/*
 * Declares plain data-carrying classes with auto-properties and no methods, so they hold no shared
 * state and need no call order. One group wraps a bulk import: a request carries CreatedBy,
 * EntityId, PlantId and an rbtUpdate flag beside a list of row objects, and every field of those
 * row classes, ImportStatus and Message included, is a string. A second group of save-request
 * classes holds typed values (Guid, int, double), often with a text field next to an id field,
 * plus a CheckForAddUpdate flag. The remaining context classes bundle query and screen values for
 * power consumption, molding entry and production register work, several of them as DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL;

namespace DAL.Models.Request
{
    /// <summary>
    /// Typed item record; ItemId is a Guid and stays Guid.Empty unless assigned, and no row or
    /// wrapper class for items appears here.
    /// </summary>
    public class MasterImport_ItemMasterSaveRequest
    {
        public Guid ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public string ItemType { get; set; }
        public string SubGroup { get; set; }
        public string ShortCode { get; set; }
        /// <summary>
        /// UnitOfMeasure and UOMId sit side by side as text and Guid; nothing in the class keeps
        /// the two consistent, so a caller can set one without the other.
        /// </summary>
        public string UnitOfMeasure { get; set; }
        public Guid UOMId { get; set; }
        public string ItemParameters { get; set; }
        public bool ISCHARGE { get; set; }
        public bool ISBOQ { get; set; }
        public bool ISMoldingMaterial { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// MinStockLevel, MaxStockLevel and MinOrderQty are unchecked doubles, so a minimum above
        /// the maximum or a negative quantity is accepted as given.
        /// </summary>
        public double MinStockLevel { get; set; }
        public double MaxStockLevel { get; set; }
        public double MinOrderQty { get; set; }
        public int OrderLeadTime { get; set; }
        public string PackingSize { get; set; }
        public string Store { get; set; }
        public Guid StoreId { get; set; }
        /// <summary>
        /// Each tolerance setting comes as a text value and an int value (ToleranceOn with
        /// ToleranceOnValue, ToleranceType with ToleranceTypeValue), while Tolerance itself is a
        /// double.
        /// </summary>
        public string ToleranceOn { get; set; }
        public int ToleranceOnValue { get; set; }
        public string ToleranceType { get; set; }
        public int ToleranceTypeValue { get; set; }
        public double Tolerance { get; set; }
        public string HSNCode { get; set; }
        /// <summary>
        /// Three separate purchase Guids default to Guid.Empty when the caller leaves them unset.
        /// </summary>
        public Guid PurchaseItemTypeId { get; set; }
        public Guid PurchaseItemGroupId { get; set; }
        public Guid PurchaseItemCategoryId { get; set; }
        /// <summary>
        /// A bool that defaults to false when not assigned; the same flag name recurs on each
        /// save-request class below.
        /// </summary>
        public bool CheckForAddUpdate { get; set; }
        /// <summary>
        /// Audit and scope ints default to 0 when not set.
        /// </summary>
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
    }
    /// <summary>
    /// Wrapper for a customer import batch; the rows travel in lstCustomerMasterTable and the scope
    /// values apply to the whole batch.
    /// </summary>
    public class MasterImport_CustomerMasterRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        /// <summary>
        /// Plant scope is held both as the int PlantId and as this string, and nothing here
        /// requires the two to agree.
        /// </summary>
        public string PlantIdString { get; set; }
        /// <summary>
        /// Batch-wide bool, false by default; each wrapper class in this group carries one.
        /// </summary>
        public bool rbtUpdate { get; set; }
        /// <summary>
        /// The list is not initialised, so it is null until a caller assigns it and must be checked
        /// before iterating.
        /// </summary>
        public List<MasterImport_CustomerMasterTable> lstCustomerMasterTable { get; set; }
    }
    /// <summary>
    /// One customer row in text form; numeric-looking values such as OpeningBalance and
    /// PaymentTerms are strings here, so "12.5", "" or non-numeric text all fit.
    /// </summary>
    public class MasterImport_CustomerMasterTable
    {
        public string CompanyName { get; set; }
        public string CustomerType { get; set; }
        public string Category { get; set; }
        public string CustomerGroup { get; set; }
        public string VendorCode { get; set; }
        public string CustomerCode { get; set; }
        public string TAXNo3 { get; set; }
        public string TAXNo5 { get; set; }
        public string GSTIN { get; set; }
        public string PaymentTerms { get; set; }
        public string TAXNo1 { get; set; }
        public string TAXNo2 { get; set; }
        public string TAXNo4 { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commissionarate { get; set; }
        public string OpeningBalance { get; set; }
        /// <summary>
        /// ImportStatus and Message are settable strings on each row, so a row object can carry its
        /// own result text next to its input values.
        /// </summary>
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Typed customer record; several text fields have a Guid twin, for example CustomerType with
    /// CustomerTypeId, Category with CustomerCategoryId, CustomerGroup with CustomerGroupId.
    /// </summary>
    public class MasterImport_CustomerMasterSaveRequest
    {
        public Guid CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string Customerflag { get; set; }
        public string CustomerType { get; set; }
        public Guid CustomerTypeId { get; set; }
        public string Category { get; set; }
        public Guid CustomerCategoryId { get; set; }
        public string CustomerGroup { get; set; }
        public Guid CustomerGroupId { get; set; }
        public string VendorCode { get; set; }
        public string CustomerCode { get; set; }
        public string TAXNo3 { get; set; }
        public string TAXNo5 { get; set; }
        public string GSTIN { get; set; }
        /// <summary>
        /// PaymentTerms is an int here but a string in MasterImport_CustomerMasterTable, so moving
        /// a row's value into this field needs an explicit conversion.
        /// </summary>
        public int PaymentTerms { get; set; }
        public string TAXNo1 { get; set; }
        public string TAXNo2 { get; set; }
        public string TAXNo4 { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commissionarate { get; set; }
        /// <summary>
        /// OpeningBalance is a double here against a string in the row class; an empty string has
        /// no direct double value, and turning it into one is up to the caller.
        /// </summary>
        public double OpeningBalance { get; set; }
        /// <summary>
        /// Plain int, 0 when not assigned.
        /// </summary>
        public int UnderLedgerId { get; set; }
        public bool CheckForAddUpdate { get; set; }
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        /// <summary>
        /// Same paired int and string plant scope as the customer wrapper, again with no rule tying
        /// them together.
        /// </summary>
        public string PlantIdString { get; set; }
    }
    /// <summary>
    /// Wrapper for a customer address import batch; it carries no PlantIdString, unlike the
    /// customer master wrapper.
    /// </summary>
    public class MasterImport_CustomerAddressMasterRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        /// <summary>
        /// Null until assigned, as with the other row lists.
        /// </summary>
        public List<MasterImport_CustomerAddressMasterTable> lstCustomerAddressMasterTable { get; set; }
    }
    /// <summary>
    /// Address rows identify the customer only by the CompanyName text, not by an id.
    /// </summary>
    public class MasterImport_CustomerAddressMasterTable
    {
        public string CompanyName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Pincode { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Typed address record; it carries EntityId but no PlantId, and it uses Street and Area where
    /// the row class uses AddressLine1 and AddressLine2.
    /// </summary>
    public class MasterImport_CustomerAddressMasterSaveRequest
    {
        public Guid AddressId { get; set; }
        public Guid CustomerId { get; set; }
        public string Customerflag { get; set; }
        public string Street { get; set; }
        public string Area { get; set; }
        public string City { get; set; }
        /// <summary>
        /// City text and CityId int are held separately; CityId is 0 unless set.
        /// </summary>
        public int CityId { get; set; }
        public string Pincode { get; set; }
        public bool CheckForAddUpdate { get; set; }
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
    }
    /// <summary>
    /// Wrapper for a customer contact import batch, same shape as the address wrapper.
    /// </summary>
    public class MasterImport_CustomerContactMasterRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_CustomerContactMasterTable> lstCustomerContactMasterTable { get; set; }
    }
    /// <summary>
    /// Contact rows name the customer through CustomerName text.
    /// </summary>
    public class MasterImport_CustomerContactMasterTable
    {
        public string CustomerName { get; set; }
        public string ContactPerson { get; set; }
        public string Department { get; set; }
        public string Designation { get; set; }
        public string EmailId { get; set; }
        public string ContactNumber { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Typed contact record; its field names differ from the row class (PersonName, ContactNo and
    /// Email rather than ContactPerson, ContactNumber and EmailId), so a copy between them maps
    /// each field by hand.
    /// </summary>
    public class MasterImport_CustomerContactMasterSaveRequest
    {
        public Guid ContactId { get; set; }
        public Guid CustomerId { get; set; }
        public string Customerflag { get; set; }
        public string PersonName { get; set; }
        public string ContactNo { get; set; }
        public string Email { get; set; }
        public string Department { get; set; }
        public string Designation { get; set; }
        public bool CheckForAddUpdate { get; set; }
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
    }
    /// <summary>
    /// Wrapper for a supplier import batch with both int and string plant scope, like the customer
    /// master wrapper.
    /// </summary>
    public class MasterImport_SupplierMasterRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public string PlantIdString { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_SupplierMasterTable> lstSupplierMasterTable { get; set; }
    }
    /// <summary>
    /// Supplier row; it has SubGroup but no supplier code or customer-style category fields, and
    /// all values are strings.
    /// </summary>
    public class MasterImport_SupplierMasterTable
    {
        public string SupplierName { get; set; }
        public string SupplierType { get; set; }
        public string SubGroup { get; set; }
        public string TAXNo3 { get; set; }
        public string TAXNo1 { get; set; }
        public string TAXNo2 { get; set; }
        public string TAXNo4 { get; set; }
        public string TAXNo5 { get; set; }
        public string GSTIN { get; set; }
        public string PaymentTerms { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commissionarate { get; set; }
        public string OpeningBalance { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Wrapper for supplier address rows, same shape as the customer address wrapper.
    /// </summary>
    public class MasterImport_SupplierAddressMasterRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_SupplierAddressMasterTable> lstSupplierAddressMasterTable { get; set; }
    }
    /// <summary>
    /// Supplier address rows carry the supplier by SupplierName text.
    /// </summary>
    public class MasterImport_SupplierAddressMasterTable
    {
        public string SupplierName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Pincode { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Wrapper for supplier contact rows.
    /// </summary>
    public class MasterImport_SupplierContactMasterRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_SupplierContactMasterTable> lstSupplierContactMasterTable { get; set; }
    }
    /// <summary>
    /// Supplier contact row; all strings, with the same per-row status and message fields.
    /// </summary>
    public class MasterImport_SupplierContactMasterTable
    {
        public string SupplierName { get; set; }
        public string ContactPerson { get; set; }
        public string Department { get; set; }
        public string Designation { get; set; }
        public string EmailId { get; set; }
        public string ContactNumber { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Casting import wrapper carrying two separate row lists, casting rows and pattern rows, plus
    /// a ModifiedBy id next to CreatedBy; either list can be null independently.
    /// </summary>
    public class MasterImport_CastingMasterRequest
    {
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_CastingMasterTable> lstCastingMasterTable { get; set; }
        public List<MasterImport_PatternUploadTable> lstPatternUploadTable { get; set; }
    }
    /// <summary>
    /// Casting row in text form; the four weights, SafetyStock and Tolerance are strings here but
    /// doubles in MasterImport_CastingMasterSaveRequest.
    /// </summary>
    public class MasterImport_CastingMasterTable
    {
        /// <summary>
        /// CastingName and CastingCode are the only identifying values on the row; no Guid is
        /// carried.
        /// </summary>
        public string CastingName { get; set; }
        public string CastingCode { get; set; }
        public string MetalName { get; set; }
        public string OtherName { get; set; }
        public string Remarks { get; set; }
        public string Priority { get; set; }
        public string GrossWeight { get; set; }
        public string AfterFettlingWeight { get; set; }
        public string RoughMachiningWeight { get; set; }
        public string AfterMachiningWeight { get; set; }
        public string SafetyStock { get; set; }
        public string CastingDwgNo { get; set; }
        public string RoughMachiningDrawing { get; set; }
        public string FullMachiningDrawing { get; set; }
        public string ToleranceOn { get; set; }
        public string ToleranceType { get; set; }
        public string Tolerance { get; set; }
        public string ComponentName { get; set; }
        public string HSNCode { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Typed casting record; text fields are paired with resolved values, such as PatternCode with
    /// PatternId, MetalName with MetalId and Priority with PriorityValue.
    /// </summary>
    public class MasterImport_CastingMasterSaveRequest
    {
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public string CastingCode { get; set; }
        /// <summary>
        /// Holds a second casting code beside CastingCode, so both an earlier and a current code
        /// can travel in one object.
        /// </summary>
        public string OldCastingCode { get; set; }
        public string PatternCode { get; set; }
        public Guid PatternId { get; set; }
        public string MetalName { get; set; }
        public int MetalId { get; set; }
        public string Remarks { get; set; }
        public string Priority { get; set; }
        public int PriorityValue { get; set; }
        /// <summary>
        /// Weight fields are unchecked doubles; 0 is both the default and a storable value, so an
        /// unset weight looks the same as an explicit zero.
        /// </summary>
        public double GrossWeight { get; set; }
        public double AfterFettlingWeight { get; set; }
        public double RoughMachiningWeight { get; set; }
        public double AfterMachiningWeight { get; set; }
        public double SafetyStock { get; set; }
        public string CastingDwgNo { get; set; }
        public string RoughMachiningDrawing { get; set; }
        public string FullMachiningDrawing { get; set; }
        public string ToleranceOn { get; set; }
        public int ToleranceOnValue { get; set; }
        public string ToleranceType { get; set; }
        public int ToleranceTypeValue { get; set; }
        public double Tolerance { get; set; }
        public string ComponentName { get; set; }
        public Guid PurchaseItemCategoryId { get; set; }
        public string HSNCode { get; set; }
        /// <summary>
        /// Declared as an int rather than a bool, so any integer value can be stored.
        /// </summary>
        public int IsForging { get; set; }
        public bool CheckForAddUpdate { get; set; }
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
    }
    /// <summary>
    /// Wrapper for a standalone pattern upload; same shape as the casting wrapper without the
    /// casting rows.
    /// </summary>
    public class MasterImport_PatternUploadRequest
    {
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_PatternUploadTable> lstPatternUploadTable { get; set; }
    }
    /// <summary>
    /// Pattern row linking a casting, by CastingCode, to a customer, by CustomerName, both as text.
    /// </summary>
    public class MasterImport_PatternUploadTable
    {
        public string CastingCode { get; set; }
        public string CustomerName { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Typed pattern record holding both the text keys from the row and their Guid counterparts,
    /// plus GeneratedPatternCode and PatternId.
    /// </summary>
    public class MasterImport_PatternUploadSaveRequest
    {
        public Guid CastingId { get; set; }
        public string CastingCode { get; set; }
        public string GeneratedPatternCode { get; set; }
        public Guid PatternId { get; set; }
        public Guid CustomerId { get; set; }
        public string CustomerName { get; set; }
        public bool CheckForAddUpdate { get; set; }
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
    }
    /// <summary>
    /// Wrapper for a casting stock import batch.
    /// </summary>
    public class MasterImport_CastingStockRequest
    {
        public int CreatedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public bool rbtUpdate { get; set; }
        public List<MasterImport_CastingStockTable> lstCastingStockTable { get; set; }
    }
    /// <summary>
    /// Stock row in text form; HeatDate, Stock and LineNo are strings, so any date format or
    /// numeric form fits.
    /// </summary>
    public class MasterImport_CastingStockTable
    {
        public string CastingCode { get; set; }
        public string MetalName { get; set; }
        public string ProcessName { get; set; }
        public string HeatNo { get; set; }
        public string HeatDate { get; set; }
        public string Stock { get; set; }
        public string CustomerOrderNo { get; set; }
        public string LineNo { get; set; }
        public string Operator { get; set; }
        public string HeatCode { get; set; }
        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Month and year are separate unchecked ints, so a MonthNo such as 0 or 13 is held as given;
    /// MeterName is free text.
    /// </summary>
    public class PowerConsumptionRegisterRequestContext
    {
        public int MonthNo { get; set; }
        public int Year { get; set; }
        public string MeterName { get; set; }
    }
    /// <summary>
    /// Large context for molding entry work, mixing screen-like values (button text, selected
    /// values, flags) with many DataTables; DataTable, string and list properties are null and
    /// DateTime properties are DateTime.MinValue until assigned.
    /// </summary>
    public class MoldingEntryContext
    {
        /// <summary>
        /// Held as a string, while LBLHIDDENMOLDINGENTRYTRANSID further down is a Guid; C# names
        /// are case-sensitive, so these are two independent properties.
        /// </summary>
        public string lblHiddenMoldingEntryTransID { get; set; }
        public string BTNADD { get; set; }
        public string PLANTCODE { get; set; }
        public string CALLFROM { get; set; }  
        public bool ISEDIT { get; set; }
        public double QTY { get; set; }
        public string EDITCASTINGID { get; set; }
        public int ISFROMEDIT { get; set; }
        public double GROSSWT { get; set; }              
        public string BTNSAVE { get; set; }
        /// <summary>
        /// lblSandWeightPrev and LBLSANDWEIGHTPREV below are distinct double properties; setting
        /// one leaves the other at its own value.
        /// </summary>
        public double lblSandWeightPrev { get; set; }
        public double LBLSANDDENSITY { get; set; }
        public int CALCULATEDCLICK { get; set; }
        public bool ISFROMADD { get; set; }
        public bool ISNOTGETVALUE { get; set; }
        public bool ISFIRSTTIME { get; set; }
        public bool LNKPLANREASON { get; set; }
        public bool ISONLYPATTERN { get; set; }
        /// <summary>
        /// DataTable properties hold a reference, so a caller that assigns a table and later
        /// changes it sees those changes through this object too.
        /// </summary>
        public DataTable DTCASTING { get; set; }
        public DataTable DTMOLDCONSUMPTION { get; set; }
        public string LABELCAVITY { get; set; }
        public Guid ASSEMLEDPATTERNID { get; set; }
        /// <summary>
        /// ISASSEMLEDCORE and ISASSEMBLEDCORE further down are separate bools with separate values.
        /// </summary>
        public bool ISASSEMLEDCORE { get; set; }
        public Guid EDITIDGUID { get; set; }
        /// <summary>
        /// Int value kept under this name as it stands.
        /// </summary>
        public int DITIDINT { get; set; }
        public int FINANCIALMONTH { get; set; }
        public int ISMOLDAVAILONLY { get; set; }
        public int TOPLANTID { get; set; }
        public Guid CUSTOMERID { get; set; }
        public int ISDELETE { get; set; }
        public Guid MOLDINGENTRYMASTERID { get; set; }
        public Guid MOLDINGENTRYTRANSID { get; set; }
        public DataTable DTDELETEINNERXML { get; set; }
        public Guid PATTERNID { get; set; }
        public Guid MATCHPLATEID { get; set; }
        public int MOLDERID { get; set; }
        public int SANDTYPEID { get; set; }
        public Guid MOLDLINEID { get; set; }
        public double SANDWEIGHT { get; set; }
        public Guid MOLDBOXID { get; set; }
        public string NAME { get; set; }
        /// <summary>
        /// Non-nullable DateTime fields cannot express an unset value except as DateTime.MinValue.
        /// </summary>
        public DateTime DATE { get; set; }
        public DateTime STARTTIME { get; set; }
        public DateTime ENDTIME { get; set; }
        public int MOLDQTY { get; set; }
        public int OKQTY { get; set; }
        public int ASSEMBLEDQTY { get; set; }
        public int REJECTQTY { get; set; }
        public string ENTRYNO { get; set; }
        public bool ISDELETED { get; set; }
        public int CREATEDBY { get; set; }
        public DateTime CREATEDON { get; set; }
        public int MODIFIEDBY { get; set; }
        public DateTime MODIFIEDON { get; set; }
        public int DELETEDBY { get; set; }
        public DateTime DELETEDON { get; set; }
        public int ENTITYID { get; set; }
        public DataTable MOLDINGENTRYPATTERNMAPPINGTABLE { get; set; }
        public DataTable DTMOLDINGENTRYDELETELIST { get; set; }
        public DataTable DTSANDCONSUMPTION { get; set; }
        /// <summary>
        /// TOPBOTTOMDETAILS and TOPBOTTOMDETAIL are two separate DataTable properties whose names
        /// differ by one letter.
        /// </summary>
        public DataTable TOPBOTTOMDETAILS { get; set; }
        public DataTable TOPBOTTOMDETAIL { get; set; }
        public DataTable DTMOLDBOQCONSUMPTION { get; set; }
        public string CASTINGNAME { get; set; }
        public int PAGENUMBER { get; set; }
        public double NEWSANDCONSUMPTION { get; set; }
        public int PAGESIZE { get; set; }
        /// <summary>
        /// INITIALLOAD is an int here, whereas ProductionRegisterRequestContext uses a bool
        /// InitialLoad.
        /// </summary>
        public int INITIALLOAD { get; set; }
        public Guid CASTINGID { get; set; }
        public Guid MOLDTYPEID { get; set; }
        public Guid EARLIERMOLDTYPEID { get; set; }
        public int EARLIERSANDTYPEID { get; set; }
        public DateTime STARTDATE { get; set; }
        public DateTime ENDDATE { get; set; }
        public bool ISMOLDING { get; set; }
        public int REASONID { get; set; }
        public string PATTERNCODE { get; set; }
        public DataTable DTSTOCK { get; set; }
        public DataTable DTPATTERNID { get; set; }
        public Guid PURCHASEITEMID { get; set; }
        public string ITEMNAME { get; set; }
        public double BUNCHWT { get; set; }
        public double NETWT { get; set; }
        public bool ISSANDCONSUMPTION { get; set; }
        public bool ISBOQCONSUMPTION { get; set; }
        public bool ISDATEWISE { get; set; }
        public bool ISSUMMARY { get; set; }
        public bool ISGROUPWISESANDCONSUMPTION { get; set; }
        public bool ISWITHTOPBOTTOMDETAILS { get; set; }
        public bool ISINSERT { get; set; }
        public long PATTERNCASTINGPLANTID { get; set; }
        public int ASSEMBLECOREPLANTID { get; set; }
        public DataTable DTREASONMASTER { get; set; }
        public long PLANMASTERID { get; set; }
        public DataTable DTCORECONSUMPTION { get; set; }
        public int SHIFTID { get; set; }
        public int SANDPRODUCTIONMODULE { get; set; }
        public double COREWEIGHT { get; set; }
        public string MODIFIEDDATETIME { get; set; }
        public string HEATCODE { get; set; }
        public DataTable DTHEATCODEDETAILS { get; set; }
        public DataTable DTMOLDHELPER { get; set; }
        public string MOLDCONSUMPTION { get; set; }
        public DataTable DT_IMAGE { get; set; }
        public DataTable DTDELETEIMAGE { get; set; }
        public int PAGETYPE { get; set; }
        public DataTable DTREJECTIONSTOCK { get; set; }
        public string PLANTIDSTRING { get; set; }
        /// <summary>
        /// ISFROMMOLDPLAN and FROMMOLDPLAN further down are independent bools.
        /// </summary>
        public bool ISFROMMOLDPLAN { get; set; }
        public Guid MOLDTYPEPATTERNID { get; set; }
        public double CAVITY { get; set; }
        public int MOLDTYPESANDTYPEID { get; set; }
        public bool PRINTORDERNO { get; set; }
        public string ISTYPE { get; set; }
        public int VIEWPARTNO { get; set; }
        public int FROMPLANTID { get; set; }
        /// <summary>
        /// The only nullable DateTime in the class, so it can hold null to mean no date, unlike the
        /// other DateTime fields.
        /// </summary>
        public DateTime? MOLDPLANDATE { get; set; }
        public int ISPATTERNDIEORWAX { get; set; }
        /// <summary>
        /// Plant appears as the int PLANTID, the strings STRPLANTID and PLANTIDSTRING, and
        /// TOPLANTID and FROMPLANTID, each stored separately.
        /// </summary>
        public int PLANTID { get; set; }
        public string STRPLANTID { get; set; }
        public Guid DIEID { get; set; }
        public int RAWBATCHID { get; set; }
        public Guid MATERIALISSUETRANSID { get; set; }
        public bool PROCESSENTRYSTARTFROMMOLDING { get; set; }
        public bool ORDERWISEPOURING { get; set; }
        public bool SINGLEPEICECASTINGTRACEABILITY { get; set; }
        public bool ISINWARDBATCHWISE { get; set; }
        public bool CONSUMPTIONMETHOD { get; set; }
        public bool ISSANDWEIGHTAVAILABLEONMASTER { get; set; }
        public double LBLSANDWEIGHTPREV { get; set; }
        public bool BOQINSERTOREDIT { get; set; }
        public double TOTALNETWT { get; set; }
        public DataTable DTACTUALMOLDCONSUMPTIONFORSAVE { get; set; }
        public DataTable DTBATCHWISESTOCK { get; set; }
        public DataTable DTKEYVALUE { get; set; }
        public DataTable DTPATTERNBOQ { get; set; }
        public bool REASSIGNSTOCK { get; set; }
        public int CURRENTROW { get; set; }
        public DataTable DTASSIGN { get; set; }
        public bool RESULT { get; set; }
        public string SELECTEDTAB { get; set; }
        public DataTable DTCORE { get; set; }
        public DataTable DTCOREALL { get; set; }
        /// <summary>
        /// Guid counterpart of the string lblHiddenMoldingEntryTransID; the two are not linked.
        /// </summary>
        public Guid LBLHIDDENMOLDINGENTRYTRANSID { get; set; }
        public DataTable DTERROR { get; set; }
        public string ASSEMLEDPATTERNCODE { get; set; }
        public int CASTINGGROWFOREDIT { get; set; }
        public DataTable DTMOLDTYPE { get; set; }
        public bool ISSHOWMESSAGE { get; set; }
        public string BTNACCORDINGTOPLANTEXT { get; set; }
        public string ADDCASTINGCODE { get; set; }
        public string ADDCASTINGNAME { get; set; }
        public DateTime MELTPLANDATE { get; set; }
        public string TXTMOLDQTY { get; set; }
        public bool ISLOADPLANNINGWISE { get; set; }
        public bool ISASSEMBLEDCORE { get; set; }
        public string CMBPATTERNCODESELECTEDVALUE { get; set; }
        public string CMBASSEMBLEDPATTERNCODESELECTEDVALUE { get; set; }
        public bool FROMMOLDPLAN { get; set; }
        public DataTable DTSTOCKCASTING { get; set; }
        public Guid ASSEMBLEDCASTINGID { get; set; }
        public int PATTERNTYPE { get; set; }
        /// <summary>
        /// CASTINGID above is a Guid and STRCASTINGID is a string; both can be set at once with
        /// different values.
        /// </summary>
        public string STRCASTINGID { get; set; }
    }
    /// <summary>
    /// Context for production register queries combining paging (PageNumber, PageSize,
    /// InitialLoad), filters by die, casting, machine and metal, and plant scope.
    /// </summary>
    public class ProductionRegisterRequestContext
    {
        public int EntityId { get; set; }
        public int viewPartNo { get; set; }        
        /// <summary>
        /// PlantId is a string in this class, and PlantIdString is a separate string field below.
        /// </summary>
        public string PlantId { get; set; }
        public bool isTestBarNotRequired { get; set; }
        public int isallLoad { get; set; }
        public int AssemblyNotFetch { get; set; }
        public int IsPouring { get; set; }
        public int BatchId { get; set; }
        public int ProductionId { get; set; }
        public string UniqueId { get; set; }
        /// <summary>
        /// Paging ints default to 0 and the class does not reject zero or negative sizes.
        /// </summary>
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public bool InitialLoad { get; set; }
        public Guid DieId { get; set; }
        public Guid CastingId { get; set; }
        public Guid MachineId { get; set; }
        public string CastingName { get; set; }
        public string DieName { get; set; }
        public bool IsHeatwise { get; set; }
        /// <summary>
        /// DeletedBy is a string here, unlike the int deletion ids in MoldingEntryContext.
        /// </summary>
        public string DeletedBy { get; set; }
        public DateTime DeletedOn { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public bool ConsumptionMethod { get; set; }
        public bool SinglePieceCastingTraceability { get; set; }
        public bool OrderWisePouring { get; set; }
        public string PlantIdString { get; set; }
        /// <summary>
        /// DateFrom and DateTo are not checked against each other, so a range with DateFrom after
        /// DateTo is accepted.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int MetalId { get; set; }
    }
}
