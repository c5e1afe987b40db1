/*
 * Defines plain request data holders with public get/set auto-properties and no behaviour, so
 * every value is whatever the caller or a deserializer assigns. CastingMasterRequestContext is the
 * top-level object, and each other class in the file is the element type of exactly one of its
 * List properties. None of the lists is initialised, so each stays null until it is assigned and
 * must be null-checked before it is enumerated. Unset Guid properties read as Guid.Empty, numbers
 * as 0, bools as false, DateTime as DateTime.MinValue and strings as null.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL.Models.Request
{
    /// <summary>
    /// Mixes scalar header fields, the element lists of the Param Tables region and a second group
    /// of weight, metal and component fields, all settable independently with nothing enforcing
    /// that they agree.
    /// </summary>
    public class CastingMasterRequestContext
    {
        public System.Guid CastingId { get; set; }
        public System.Guid DieId { get; set; }
        public string CastingName { get; set; }
        public string CastingCode { get; set; }
        public double SectionalThickness { get; set; }
        public bool IsTestBar { get; set; }
        public string DrawingNo { get; set; }
        public string FloorName { get; set; }
        public string Remarks { get; set; }
        public bool IsCoreMapping { get; set; }
        public decimal MatchBunchWt { get; set; }
        public double CastingNetWeight { get; set; }
        /// <summary>
        /// Created_By is an int user number, while UserId below is a separate int, and the class
        /// never copies one into the other.
        /// </summary>
        public int Created_By { get; set; }
        /// <summary>
        /// An unassigned Created_On is DateTime.MinValue, not the current time, because nothing
        /// here supplies a default.
        /// </summary>
        public DateTime Created_On { get; set; }
        
        public bool IsDeleted { get; set; }
        public bool invversion { get; set; }
        public int EntityID { get; set; }
        public int PriorityID { get; set; }
        public bool ToleranceOn { get; set; }
        public string Tolerance { get; set; }
        public int ToleranceType { get; set; }
        public System.Guid WaxPatternId { get; set; }
        public bool IsAssembly { get; set; }
        public string HSNCode { get; set; }
        public bool isRouteCardEntry { get; set; }
        public string DeleteProcessData { get; set; }
        public bool IsAllMetalRoute { get; set; }
        /// <summary>
        /// IsForging is an int rather than a bool, so it can carry values other than 0 and 1, and
        /// readers should not assume a two-state flag.
        /// </summary>
        public int IsForging { get; set; }
        public string StdPkdQty { get; set; }
        public System.Guid LedgerId { get; set; }
        public string CustomerName { get; set; }
        public string Customerflag { get; set; }

        /// <summary>
        /// UserId is independent of Created_By, and both can be set to different values on the same
        /// request.
        /// </summary>
        public int UserId { get; set; }

        #region Param Tables

        /// <summary>
        /// Every list in this region starts as null rather than empty, so a request that omits one
        /// of them yields null here.
        /// </summary>
        public List<CustomerPatternMappingDto> CustomerPatternMappingList { get; set; }

        public List<BOQDetailDto> BOQDetailList { get; set; }
        
        public List<CastingProcessDto> CastingProcessList { get; set; }

        /// <summary>
        /// ImageList and DeleteImageList are separate lists with different element types, one
        /// carrying path and name strings and the other only a single string per item.
        /// </summary>
        public List<CastingImagePath> ImageList { get; set; }

        public List<CastingImageDelete> DeleteImageList { get; set; }

        public List<CastingSpecificationDto> SpecificationList { get; set; }

        public List<CastingPartDetailDto> PartDetailList { get; set; }

        public List<MetalGradeValueDto> MetalGradeValueList { get; set; }

        public List<ProcessCardDetailDto> ProcessCardDetailList { get; set; }

        public List<RouteCardDetailDto> RouteCardDetailList { get; set; }

        public List<CastingPlantDto> CastingPlantList { get; set; }


        #endregion

        #region Casting Master Params

        public string MetalGroup { get; set; }
        public int AssemblyNotFetch { get; set; }
        public string MetalGrade { get; set; }
        /// <summary>
        /// The plant appears twice, as the free-form PlantIdString and as the int PlantID, and
        /// nothing here keeps them consistent.
        /// </summary>
        public string PlantIdString { get; set; }
        public int PlantID { get; set; }
        public int MetalId { get; set; }
        public string Metal { get; set; }
        public double Density { get; set; }
        /// <summary>
        /// The net weight is held both as the double CastingNetWeight and as this string, and the
        /// two are not linked, so a caller can set either one alone.
        /// </summary>
        public string CastingNetWeightString { get; set; }
        public string CastingGrossWeight { get; set; }
        /// <summary>
        /// The three loss fields and CastingGrossWeight are strings, so any numeric parsing happens
        /// outside this class, and empty or null text is possible.
        /// </summary>
        public string LossOn { get; set; }
        public string LossWt { get; set; }
        public string LossPercent { get; set; }
        public double GrossWeight { get; set; }
        public double Yield { get; set; }
        /// <summary>
        /// DtGrossWeight is the only member that uses System.Data, and it holds a whole DataTable
        /// whose columns this class does not define.
        /// </summary>
        public DataTable DtGrossWeight { get; set; }
        public string ModuleName { get; set; }
        public string ComponentCode { get; set; }
        public string ComponentName { get; set; }
        public Guid ComponentId { get; set; }
        public int PageType { get; set; }
        /// <summary>
        /// IsEdit, SpecificationExists and PartExists are ints rather than bools, so any non-zero
        /// value may reach code that reads them.
        /// </summary>
        public int IsEdit { get; set; }
        public Guid PartId { get; set; }
        public Guid ParentId { get; set; }
        public int SpecificationExists { get; set; }
        public int PartExists { get; set; }
        public Guid BOQId { get; set; }

        /// <summary>
        /// lblBoqDelete is a plain string with no link to BOQId or BOQDetailList.
        /// </summary>
        public string lblBoqDelete { get; set; }

        #endregion
    }

    /// <summary>
    /// Element of CustomerPatternMappingList, pairing a customer Guid and name with a pattern Guid
    /// and a soft-delete flag.
    /// </summary>
    public class CustomerPatternMappingDto
    {
        public Guid CustomerPatternId { get; set; }
        public Guid CustomerId { get; set; }
        public string CustomerName { get; set; }
        public Guid PatternId { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// Element of BOQDetailList, using decimal for Quantity, Rate and Amount, and Amount is stored
    /// as given rather than computed from the other two.
    /// </summary>
    public class BOQDetailDto
    {
        public Guid BOQDetailId { get; set; }
        public string ItemDescription { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        public decimal Amount { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Element of CastingProcessList, in which Sequence is a plain int with no uniqueness check and
    /// PartNoXml carries text that this class does not parse.
    /// </summary>
    public class CastingProcessDto
    {
        public Guid ProcessID { get; set; }
        public string Type { get; set; }
        public int Sequence { get; set; }
        public string PartNoXml { get; set; }
    }

    /// <summary>
    /// Element of ImageList, where SrNo is a string, so its ordering is textual unless a reader
    /// converts it.
    /// </summary>
    public class CastingImagePath
    {
        public string Photo { get; set; }
        public string OriginalName { get; set; }
        public string SrNo { get; set; }
    }

    public class CastingImageDelete
    {
        public string DeleteImage { get; set; }
    }

    /// <summary>
    /// Element of SpecificationList, where the deletion marker is the int SpecificationIsDeleted
    /// rather than a bool.
    /// </summary>
    public class CastingSpecificationDto
    {
        public int SpecificationMetalId { get; set; }
        public double SpecificationGrossWeight { get; set; }
        public double SpecificationNetWeight { get; set; }
        public double SpecificationRoughMachiningWeight { get; set; }
        public double SpecificationAfterMachiningWeight { get; set; }
        public double SpecificationYeildAmount { get; set; }
        public int SpecificationSafetyStock { get; set; }
        public string SpecificationDrwNo { get; set; }
        public int SpecificationExt { get; set; }
        public double SpecificationInvoiceWeight { get; set; }
        public string RoughMachineDrawing { get; set; }
        public string FullMachineDrawing { get; set; }
        public int SpecificationIsDeleted { get; set; }
    }

    /// <summary>
    /// Element of PartDetailList, in which IsDeleted is an int and ParentId is a Guid that defaults
    /// to Guid.Empty when unset.
    /// </summary>
    public class CastingPartDetailDto
    {
        public string PartName { get; set; }
        public string CastingPartName { get; set; }
        public int MetalId { get; set; }
        public double PartGrossAmount { get; set; }
        public double NetWeight { get; set; }
        public double RoughMachiningWeight { get; set; }
        public double AfterMachiningWeight { get; set; }
        public double YieldAmount { get; set; }
        public int SafetyStock { get; set; }
        public string DrwNo { get; set; }
        public int IsDeleted { get; set; }
        public string PartDetailExt { get; set; }
        public string TerrifCode { get; set; }
        public Guid ParentId { get; set; }
    }

    /// <summary>
    /// Element of MetalGradeValueList, whose GradeValue is a string with no numeric form.
    /// </summary>
    public class MetalGradeValueDto
    {
        public int MetalId { get; set; }
        public string MetalName { get; set; }
        public string GradeValue { get; set; }
    }

    /// <summary>
    /// Element of ProcessCardDetailList, with standard and actual times as doubles and nothing
    /// relating the two.
    /// </summary>
    public class ProcessCardDetailDto
    {
        public Guid ProcessCardId { get; set; }
        public string ProcessName { get; set; }
        public int Sequence { get; set; }
        public double StandardTime { get; set; }
        public double ActualTime { get; set; }
    }

    /// <summary>
    /// Element of RouteCardDetailList, where MetalId is an int, matching MetalId on the parent
    /// class.
    /// </summary>
    public class RouteCardDetailDto
    {
        public Guid RouteCardId { get; set; }
        public Guid ProcessId { get; set; }
        public string ProcessName { get; set; }
        public int Sequence { get; set; }
        public int MetalId { get; set; }
        public string MetalName { get; set; }
        public bool IsActive { get; set; }
    }
    /// <summary>
    /// Element of CastingPlantList, in which PlantId is Int64 while the parent's PlantID is int, so
    /// values above int range fit here but not there.
    /// </summary>
    public class CastingPlantDto
    {
        public Int64 PlantId { get; set; }
    }
}
