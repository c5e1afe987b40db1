/*
 * Collects paging values, a DateFrom to DateTo range and test certificate filters, plus display
 * names and option flags, as plain settable properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class TestCertificateRegisterRequestContext
    {
        public int EntityId { get; set; }

        public int PlantID { get; set; }

        public int UserId { get; set; }

        public string PlantIdString { get; set; }

        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public bool Active { get; set; }

        public Guid CustomerId { get; set; }

        /// <summary>
        /// InvoiceNo is an int here, whereas TestCertificateRequestContext declares InvoiceNo as a
        /// string.
        /// </summary>
        public int InvoiceNo { get; set; }

        public string TCNo { get; set; }

        public int MetalId { get; set; }

        public string HeatNo { get; set; }

        public string HeatCode { get; set; }

        /// <summary>
        /// SeriesId and TCId are 64-bit integers, wider than the int EntityId and PlantID.
        /// </summary>
        public Int64 SeriesId { get; set; }
        public Int64 TCId { get; set; }

        public int IsDeleted { get; set; }

        public int DeletedBy { get; set; }
        public int parameter { get; set; }

        /// <summary>
        /// CreatedBy is a string, while DeletedBy is an int.
        /// </summary>
        public string CreatedBy {  get; set; }
        public string CustomerName { get; set; }
        public string InvoiceName { get; set; }
        public string SeriesName { get; set; }
        public string MetalName { get; set; }
        public string TCName { get; set; }

        public bool DisplayOAInTc { get; set; }
        public int GradeId {  get; set; }

        public Guid CastingId { get; set; }
        public DateTime TCDate { get; set; }
        public bool IsItemWiseTC { get; set; }
        /// <summary>
        /// CycleId is an int here but a Guid in TestCertificateRequestContext, so a value cannot be
        /// copied between the two without conversion.
        /// </summary>
        public int CycleId { get; set; }
        public bool IsHeatTreatmentEnabled { get; set; }
    }
}
