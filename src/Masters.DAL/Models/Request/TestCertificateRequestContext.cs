/*
 * Carries one test certificate's header values, its save fields and several lists of detail rows,
 * and also declares the small DTO classes those lists hold. Every type here is plain data with
 * settable properties and no logic. None of the lists has an initializer, so each one is null
 * until a caller assigns it.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class TestCertificateRequestContext
    {
        public int TestCertificateId { get; set; }
        public int DispatchId { get; set; }
        public string DispatchSlipNo { get; set; }
        public DateTime DispatchDate { get; set; }
        public string InvoiceNo { get; set; }
        public Guid CustomerId { get; set; }
        public string CustomerName { get; set; }
        public bool IsHeatwise { get; set; }
        public bool CastCodeEnable { get; set; }
        public bool DisplayOAInTc { get; set; }
        public int MetalId { get; set; }
        public string MetalName { get; set; }
        public string Grade { get; set; }
        public string PageType { get; set; }
        public string HeatNo { get; set; }
        /// <summary>
        /// HeatId is a Guid and HeatNo is a string, and the class does not relate the two.
        /// </summary>
        public Guid HeatId { get; set; }
        public Guid TemplateId { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// CycleId is a Guid here, unlike the int CycleId in TestCertificateRegisterRequestContext.
        /// </summary>
        public Guid CycleId { get; set; }
        public string CycleName { get; set; }
        public Guid CastingId { get; set; }
        public string CastingNo { get; set; }
        public int EntityId { get; set; }
        public int PlantID { get; set; }
        public int UserId { get; set; }

        // TC Save fields
        public string TCNumber { get; set; }
        /// <summary>
        /// TCDate and Status are value types, so an unset date is DateTime.MinValue and an unset
        /// status is 0.
        /// </summary>
        public DateTime TCDate { get; set; }
        public string Remarks { get; set; }
        public int Status { get; set; }

        // Reading List
        public List<TCReadingDto> ReadingList { get; set; }

        // Property List
        public List<TCPropertyDto> PropertyList { get; set; }

        // Dispatch Details List
        public List<TCDispatchDetailDto> DispatchDetailList { get; set; }

        // Production Details List
        public List<TCProductionDetailDto> ProductionDetailList { get; set; }

        //TC Grade Details
        public List<TCItemDto> TCItemList { get; set; }

        // For Chemical Reading
        public List<TCHeatReadingDto> ChemHeatReadingList { get; set; }

        // For Mech Reading
        public List<TCMechReadingDto> MechHeatReadingList { get; set; }
        /// <summary>
        /// Each TCMicroReadingDto row pairs a HeatNo with a MicroReading string.
        /// </summary>
        public List<TCMicroReadingDto> MicroHeatReadingList { get; set; }

        /// <summary>
        /// Parameter and SeriesType are ints with no constraint here, so any int can be passed, and
        /// 0 is the default.
        /// </summary>
        public int Parameter { get; set; }

        public int SeriesType { get; set; }

        public string PlantIdString { get; set; }

        public string Temp { get; set; }
        public string SpecimanSize { get; set; }
        /// <summary>
        /// JoulesMin and JoulesAvg are doubles, while the Value, Quantity and Weight fields of the
        /// DTOs below are decimal, so mixing them in arithmetic needs an explicit cast.
        /// </summary>
        public double JoulesMin { get; set; }
        public double JoulesAvg { get; set; }
        public string EntryNo { get; set; }
    }

    // ====================== Sub DTOs =======================
    public class TCReadingDto
    {
        /// <summary>
        /// ReadingId is a Guid and Value is a decimal, so a reading keeps exact decimal digits;
        /// Unit and Specification are free text.
        /// </summary>
        public Guid ReadingId { get; set; }
        public string ParameterName { get; set; }
        public decimal Value { get; set; }
        public string Unit { get; set; }
        public string Specification { get; set; }
    }

    /// <summary>
    /// Apart from the Guid id, every TCPropertyDto field is a string, so PropertyValue is held as
    /// text whatever its content.
    /// </summary>
    public class TCPropertyDto
    {
        public Guid PropertyId { get; set; }
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// Quantity and Weight are decimals, and UOM is a free string with no set of allowed values
    /// here.
    /// </summary>
    public class TCDispatchDetailDto
    {
        public Guid DispatchDetailId { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public decimal Quantity { get; set; }
        public string UOM { get; set; }
        public decimal Weight { get; set; }
    }

    /// <summary>
    /// ProductionDate is a non-nullable DateTime, so an unset row carries DateTime.MinValue.
    /// </summary>
    public class TCProductionDetailDto
    {
        public Guid ProductionId { get; set; }
        public string ProductionNo { get; set; }
        public DateTime ProductionDate { get; set; }
        public string BatchNo { get; set; }
        public decimal Quantity { get; set; }
    }
    /// <summary>
    /// TCItemId, Gradeid and orderid are nullable, so a row can leave them null, while CastingId
    /// and Qty always hold a value, Guid.Empty and 0 when unset.
    /// </summary>
    public class TCItemDto
    {
        public Guid? TCItemId { get; set; }
        public Guid CastingId { get; set; }
        public string HeatNo { get; set; }
        public decimal Qty { get; set; }
        public int? Gradeid { get; set; }
        public string DrawingNo { get; set; }
        public string HeatCode { get; set; }
        public int? orderid { get; set; }
    }
    /// <summary>
    /// TCHeatReadingDto, TCMechReadingDto and TCMicroReadingDto share one shape, a HeatNo plus one
    /// reading string, and differ only as types.
    /// </summary>
    public class TCHeatReadingDto
    {
        public string HeatNo { get; set; }
        public string ChemReading { get; set; }
    }

    public class TCMechReadingDto
    {
        public string HeatNo { get; set; }
        public string MechReading { get; set; }
    }

    public class TCMicroReadingDto
    {
        public string HeatNo { get; set; }
        public string MicroReading { get; set; }
    }

    /// <summary>
    /// TCHeatTreatmentDto follows the same HeatNo-plus-string shape as the reading DTOs above.
    /// </summary>
    public class TCHeatTreatmentDto
    {
        public string HeatNo { get; set; }
        public string HeatTreatmentData { get; set; }
    }
}
