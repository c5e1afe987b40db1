/*
 * Holds every input a cutting-entry operation may need in one object: plant, production dates,
 * shift and times, casting, metal and machine identifiers, weights and quantities, paging values,
 * and switches such as heat-wise, batch-wise or cast-code handling. Row data travels in two
 * DataTable fields, chargeEntry_Table and dtTimeDetail, rather than in typed lists. No field is
 * given a default beyond the language's own, so anything left unset reads as zero, false,
 * Guid.Empty, DateTime.MinValue or null.
 */
namespace DAL.Models
{
    using System;
    using System.Data;
    public class CuttingEntryRequestContext
    {
        public int PlantId { get; set; }
        public DateTime ProductionDate { get; set; }
        public DateTime ProductionEndDate { get; set; }
        public string Batch_No { get; set; }
        public string OurEntryNo { get; set; }
        public string Shift { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int OperatorID { get; set; }
        public string Casting_Name { get; set; }
        public Guid CastingID { get; set; }
        public int Metal_Id { get; set; }
        public Guid Machine_Id { get; set; }
        public string HeatCode { get; set; }
        /// <summary>
        /// Null until a caller assigns a table, so code reading Rows or Columns must check for null
        /// first; the same holds for dtTimeDetail.
        /// </summary>
        public DataTable chargeEntry_Table { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int stockqty { get; set; }
        public double PerPcWt { get; set; }
        public double TotalWt { get; set; }
        public Guid EndPieceItemId { get; set; }
        public Guid PurchaseItemID { get; set; }
        public int Batch_Id { get; set; }
        public int UserId { get; set; }
        public int EntityID { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public bool IsConsumptionMethod { get; set; }
        public bool OrderWisePouring { get; set; }
        public bool SinglePieceCastingTraceability { get; set; }
        public bool IsHeatwise { get; set; }
        public bool IsCastCodeEnable { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public string PlantIdString { get; set; }
        public DataTable dtTimeDetail { get; set; }
        public int targetQty { get; set; }
        public int QtyPerBar { get; set; }

    }

}
