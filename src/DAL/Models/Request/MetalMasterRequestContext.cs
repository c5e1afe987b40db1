/*
 * Gathers inputs for metal master maintenance in one context: metal and grade identity, heat
 * treatment cycles, equations, elements, microstructure names, material mapping and update flags.
 * Row sets arrive in two forms: untyped DataTable properties, and typed lists of the DTOs declared
 * below. The DTOs carry element limits, mechanical property limits, microstructure ranges, TC
 * microstructure lines, material mappings and heat treatment cycle rows. Two small types hold an
 * equation string with a list of named element values.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Metal Master operations
    /// </summary>
    public class MetalMasterRequestContext
    {
        public int EntityID { get; set; }
        public int UserId { get; set; }
        public int CompanyID { get; set; }
        public int MetalID { get; set; }
        public string Metal { get; set; }
        public string MetalName { get; set; }
        /// <summary>
        /// GradeID and GradeId are two distinct properties, because C# names are case-sensitive.
        /// Writing one leaves the other unchanged.
        /// </summary>
        public string GradeID { get; set; }
        public string InvoiceGroup { get; set; }
        /// <summary>
        /// Density is decimal, so it keeps exact base-10 digits without binary floating-point
        /// rounding.
        /// </summary>
        public decimal Density { get; set; }
        public string AssemblyNotFetch { get; set; }
        public int HeatTreatmentCycleID { get; set; }
        public string HTCycleName { get; set; }
        public string HTCycleDescription { get; set; }
        /// <summary>
        /// IsActive is an int, not a bool, so the type does not exclude values other than 0 and 1.
        /// </summary>
        public int IsActive { get; set; }
        public bool IsMapped { get; set; }
        public int EquationID { get; set; }
        public string EqName { get; set; }
        public string Equation { get; set; }
        public int ElementID { get; set; }
        public string ElementName { get; set; }
        public string ElementCode { get; set; }
        public string ElementShortName { get; set; }
        public int SequenceNo { get; set; }
        public int ElementType { get; set; }
        public string MicrostructureElementName { get; set; }
        public string MaterialID { get; set; }
        public string MaterialCode { get; set; }
        /// <summary>
        /// The DataTable properties are null until assigned. Nothing in this type keeps them in
        /// step with the typed lists below.
        /// </summary>
        public System.Data.DataTable dtMetal { get; set; }
        public System.Data.DataTable dtElements { get; set; }
        public System.Data.DataTable dtProperties { get; set; }
        public int Parameter { get; set; }
        public bool IsDelete { get; set; }
        public bool IsMech { get; set; }
        public int SerialNo { get; set; }
        public int OtherelementId { get; set; }
        public int OtherSerialNo { get; set; }
        public string MSName { get; set; }
        public int MSId { get; set; }
        public int CycleId { get; set; }
        public string CycleName { get; set; }
        public string Description { get; set; }
        public bool NonMandatory { get; set; }
        public Guid CastingId { get; set; }
        public bool IsCastingId { get; set; }
        public int ProductionGrade { get; set; }
        public int ProductionGradeId { get; set; }
        public string MetalInvoiceGroup { get; set; }
        /// <summary>
        /// Melting and pouring temperatures are strings, so neither units nor numeric form are
        /// enforced here.
        /// </summary>
        public string ApproxMeltingTemprature { get; set; }
        public string ApproxPouringTemprature { get; set; }
        public string PropertyId { get; set; }
        public string GradeId { get; set; }
        public string MetalType { get; set; }
        public string GradeStandard { get; set; }
        public string Remarks { get; set; }
        public int IsUpdateGradeProperty { get; set; }
        public int isUpdatedMechGradeProperty { get; set; }
        public int IsUpdateGradePropertyMicrostructure { get; set; }
        /// <summary>
        /// Effectivedate is non-nullable and reads as DateTime.MinValue when it is not set.
        /// </summary>
        public DateTime Effectivedate { get; set; }
        public string GradeStandardInTC { get; set; }
        public bool IsMaterialMappingFlag { get; set; }
        public int IsDeleted { get; set; }
        /// <summary>
        /// Each typed row list is null unless it is assigned.
        /// </summary>
        public List<MetalGradeDto> dtMetalGrade { get; set; }
        public List<MetalMechPropertyDto> dtMetalMechProperty { get; set; }
        public List<GradePropertyMicroDto> dtGradePropertyRecordMicrostructure { get; set; }
        public List<TCMicroStructureDto> dtTCMicrosStructure { get; set; }
        public List<MaterialMappingDto> dtMaterialMapping { get; set; }
        public List<HeatTreatmentCycleDto> dtHeatTreatmentCycle { get; set; }
    }
    #region Metal Master DTOs

    /// <summary>
    /// Holds one element limit row: the element key, a minimum and maximum pair, a TC minimum and
    /// maximum pair, and a type label. Every limit is nullable, so a missing bound is null rather
    /// than zero.
    /// </summary>
    public class MetalGradeDto
    {
        public int MetalElementId { get; set; }
        public decimal? Minimum { get; set; }
        public decimal? Maximum { get; set; }
        public decimal? TCMinimum { get; set; }
        public decimal? TCMaximum { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Has the same shape as MetalGradeDto but is a separate type. Values do not pass between the
    /// two without copying each property.
    /// </summary>
    public class MetalMechPropertyDto
    {
        public int MetalElementId { get; set; }
        public decimal? Minimum { get; set; }
        public decimal? Maximum { get; set; }
        public decimal? TCMinimum { get; set; }
        public decimal? TCMaximum { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Holds the microstructure range for one grade as fixed columns: a nullable minimum and
    /// maximum for nodularity, perlite, ferrite, nodule count, nodules per square millimetre, and
    /// M6 to M10.
    /// </summary>
    public class GradePropertyMicroDto
    {
        public decimal? MS_Nodularity_Min { get; set; }
        public decimal? MS_Nodularity_Max { get; set; }
        public decimal? MS_Perlite_Min { get; set; }
        public decimal? MS_Perlite_Max { get; set; }
        public decimal? MS_Ferrite_Min { get; set; }
        public decimal? MS_Ferrite_Max { get; set; }
        public decimal? MS_Nodule_Count_Min { get; set; }
        public decimal? MS_Nodule_Count_Max { get; set; }
        public decimal? MS_NodulePerMMSquare_Min { get; set; }
        public decimal? MS_NodulePerMMSquare_Max { get; set; }
        public decimal? MS_M6_Min { get; set; }
        public decimal? MS_M6_Max { get; set; }
        public decimal? MS_M7_Min { get; set; }
        public decimal? MS_M7_Max { get; set; }
        public decimal? MS_M8_Min { get; set; }
        public decimal? MS_M8_Max { get; set; }
        public decimal? MS_M9_Min { get; set; }
        public decimal? MS_M9_Max { get; set; }
        public decimal? MS_M10_Min { get; set; }
        public decimal? MS_M10_Max { get; set; }
    }

    /// <summary>
    /// Holds one microstructure line by name, with its grade range, TC range and achieved value,
    /// all nullable, plus a non-nullable element key that defaults to 0.
    /// </summary>
    public class TCMicroStructureDto
    {
        public string Name { get; set; }
        public decimal? Minimum { get; set; }
        public decimal? Maximum { get; set; }
        public decimal? TCMicroMin { get; set; }
        public decimal? TCMicroMax { get; set; }
        public decimal? Achieved { get; set; }
        public int MicrostructureMetalElementId { get; set; }
    }

    public class MaterialMappingDto
    {
        public string MaterialID { get; set; }
        public string MaterialCode { get; set; }
    }

    /// <summary>
    /// Holds a heat treatment cycle row with serial number, name, key and description. dgvDELETE is
    /// a string rather than a bool.
    /// </summary>
    public class HeatTreatmentCycleDto
    {
        public string dgvDELETE { get; set; }
        public int dgvSrNo { get; set; }
        public string dgvCycleName { get; set; }
        public int dgvCycleId { get; set; }
        public string dgvDescription { get; set; }
    }

    /// <summary>
    /// Pairs an equation string with an element row index and a list of named element values. The
    /// list is null until it is assigned.
    /// </summary>
    public class EquationValidation
    {
        public string ValidationString { get; set; }
        public int ElemRowInd { get; set; }
        public List<ValidationElementList> LstElemRowInd { get; set; }
    }

    public class ValidationElementList
    {
        public string ElementName { get; set; }
        /// <summary>
        /// ElemVal is double, unlike the decimal limits above. C# has no implicit conversion
        /// between double and decimal, so comparing them needs an explicit cast.
        /// </summary>
        public double ElemVal { get; set; }
    }

    #endregion
}
