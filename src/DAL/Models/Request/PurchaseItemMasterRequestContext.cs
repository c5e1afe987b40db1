/*
 * Holds inputs for purchase item master operations: item identity, units and conversion, stock and
 * order limits, tolerance, type, category and group codes, store, customer and department data,
 * dimensions and flags. Child data arrives as typed lists of the DTOs declared below: item
 * parameters, attached files, customer mappings, departments, element limits and images to delete.
 * Each list is null until it is assigned, and each scalar falls back to its type default.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Purchase Item Master operations
    /// </summary>
    public class PurchaseItemMasterRequestContext
    {
        public int EntityID { get; set; }
        public int UserId { get; set; }
        public Guid PurchaseItemID { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public string ItemType { get; set; }
        public Guid StoreId { get; set; }
        public string ShortCode { get; set; }
        public string UnitOfMeasure { get; set; }
        public string SecondaryUnitOfMeasure { get; set; }
        /// <summary>
        /// ConversionRatio is a decimal that defaults to 0, and this type does not reject a zero
        /// ratio.
        /// </summary>
        public decimal ConversionRatio { get; set; }
        public string Remarks { get; set; }
        public bool IFCharge { get; set; }
        public bool IsBoq { get; set; }
        public bool IsMoldingMaterial { get; set; }
        public bool IsIssueAsConsumed { get; set; }
        public bool IsDeleted { get; set; }
        public string ItemParameters { get; set; }
        /// <summary>
        /// Stock, order and packing quantities are decimal here, unlike the string columns of
        /// MasterImport_ItemMasterTable, so imported text has to be converted before it fits these
        /// fields.
        /// </summary>
        public decimal MinStockLevel { get; set; }
        public decimal MaxStockLevel { get; set; }
        public decimal MinOrderQty { get; set; }
        public int OrderLeadTime { get; set; }
        public Guid PurchaseItemTypeId { get; set; }
        public Guid PurchaseItemCategoryId { get; set; }
        public Guid PurchaseItemGroupId { get; set; }
        public string ToleranceOn { get; set; }
        /// <summary>
        /// Tolerance is a decimal while ToleranceOn and ToleranceType stay text.
        /// </summary>
        public decimal Tolerance { get; set; }
        public string ToleranceType { get; set; }
        public decimal PackingSize { get; set; }
        public string StoreLocation { get; set; }
        public int ShelfLife { get; set; }
        public string TariffCode { get; set; }
        public string ChargingMaterialType { get; set; }
        public bool IsSupplierApproval { get; set; }
        public bool IsUpdateApproval { get; set; }
        /// <summary>
        /// ListofCustomerID is one string, separate from the typed CustomerPurchaseItemMappingList,
        /// and nothing here keeps the two consistent.
        /// </summary>
        public string ListofCustomerID { get; set; }
        public string TypeCode { get; set; }
        public string TypeName { get; set; }
        public string TypeShortCode { get; set; }
        public string CategoryCode { get; set; }
        public string CategoryName { get; set; }
        public string CategoryShortCode { get; set; }
        public string GroupCode { get; set; }
        public string GroupName { get; set; }
        public string GroupShortCode { get; set; }
        /// <summary>
        /// IsPurchaseItem and IsAll are ints rather than bools, so they can hold values other than
        /// 0 and 1.
        /// </summary>
        public int IsPurchaseItem { get; set; }
        public string StoreCode { get; set; }
        public int IsAll { get; set; }
        public string StoreName { get; set; }
        public string CustomerName { get; set; }
        public string Customerflag { get; set; }
        public string PlantIdString { get; set; }
        public List<ItemParameterDto> ItemParameterList { get; set; }
        public List<FileDetailsDto> FileDetailsList { get; set; }
        public List<CustomerPurchaseItemMappingDto> CustomerPurchaseItemMappingList { get; set; }
        public List<DepartmentDetailDto> DepartmentDetailList { get; set; }
        public List<ElementDetailDto> ElementDetailList { get; set; }
        public List<ImgDelete> ImageDeleteList { get; set; }
        public bool IsUpdateElementMaster { get; set; }
        public bool NonConsumable { get; set; }
        /// <summary>
        /// The dimensions are strings, so no unit or numeric format is enforced.
        /// </summary>
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string OuterDimension { get; set; }
        public string InnerDimension { get; set; }
        public decimal QtyPrimaryUOM { get; set; }
        public Guid LedgerId { get; set; }
        public Guid DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public Guid SysDepartmentID { get; set; }
        public string MSDMFile { get; set; }
    }

    public class ItemParameterDto
    {
        public string Parameter { get; set; }
        public int ItemWiseSRNO { get; set; }
    }

    /// <summary>
    /// SrNo is a string here, while ItemWiseSRNO and SeqNo in the sibling DTOs are ints.
    /// </summary>
    public class FileDetailsDto
    {
        public string Photo { get; set; }
        public string OriginalName { get; set; }
        public string SrNo { get; set; }
    }

    public class CustomerPurchaseItemMappingDto
    {
        public Guid CustomerId { get; set; }
        public string ProductName { get; set; }
    }

    public class DepartmentDetailDto
    {
        public Guid DepartmentId { get; set; }
        public string DepartmentName { get; set; }
    }

    /// <summary>
    /// Holds an element limit row whose Minimum and Maximum are strings, unlike the nullable
    /// decimals of MetalGradeDto.
    /// </summary>
    public class ElementDetailDto
    {
        public int MetalElementId { get; set; }
        public string Name { get; set; }
        public string Minimum { get; set; }
        public string Maximum { get; set; }
        public int SeqNo { get; set; }
    }

    /// <summary>
    /// Wraps one image name. ImageDeleteList holds one instance per image.
    /// </summary>
    public class ImgDelete
    {
        public string DeleteImage { get; set; }
    }
}
