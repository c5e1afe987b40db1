/*
 * Carries the settings of a document numbering series: name, report title, series type and page
 * code, many bool and int flags, and sets of prefix, suffix and separator values for the main,
 * packing, proforma and domestic forms. Date-wise numbering history arrives as a list of
 * ApplyDateWiseHistoryDto rows, each holding its own prefix, suffix and separator from an apply
 * date.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Series Master operations
    /// </summary>
    public class SeriesMasterRequestContext
    {
        public int InvoiceSeriesId { get; set; }
        public string InvoiceSeriesName { get; set; }
        public string ReportTitle { get; set; }
        public bool IsDefault { get; set; }
        public bool IsSample { get; set; }
        public bool IsScheduling { get; set; }
        public bool IsRejection { get; set; }
        public bool IsExport { get; set; }
        public bool isProforma { get; set; }
        public bool IsCastingInward { get; set; }
        public bool IsAutoGRNSeries { get; set; }
        public bool IsInwardForPlant { get; set; }
        public bool IsSRNDetail { get; set; }
        public int SeriesType { get; set; }
        public string PageCode { get; set; }
        public int EntityID { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string PackingPrefix { get; set; }
        public string PackingSeparator { get; set; }
        public string PackingSuffix { get; set; }
        public string ProformaPrefix { get; set; }
        public string ProformaSuffix { get; set; }
        /// <summary>
        /// SeriesId and SeriesID are two distinct properties because C# names are case-sensitive.
        /// InvoiceSeriesId and DomSeriesID are also separate. Setting one of these never fills
        /// another.
        /// </summary>
        public int SeriesId { get; set; }
        public List<ApplyDateWiseHistoryDto> ApplyDateWiseHistory { get; set; }
        public string Separator { get; set; }
        /// <summary>
        /// ApplyDate and DomApplyDate are nullable, so an unset date is null. The ApplyDate in
        /// history rows is not nullable and defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? ApplyDate { get; set; }
        public string PlantIdString { get; set; }
        public Guid PurchaseItemGroupID { get; set; }
        public string DomPrefix { get; set; }
        public string DomSuffix { get; set; }
        public string DomSeparator { get; set; }
        public DateTime? DomApplyDate { get; set; }
        public int UserId { get; set; }
        public int ModifiedBy { get; set; }
        public int CreatedBy { get; set; }
        public bool Version { get; set; }
        public bool SameExportAndInvoiceNo { get; set; }
        /// <summary>
        /// NoOfZero is a plain int with no range check, so zero or negative values are not rejected
        /// here.
        /// </summary>
        public int NoOfZero { get; set; }
        /// <summary>
        /// IsContinous and several other Is-named fields are ints, not bools, so they can hold
        /// values beyond 0 and 1.
        /// </summary>
        public int IsContinous { get; set; }
        public bool ForJoRework { get; set; }
        public bool ForJoInsp { get; set; }
        public bool IsRawMaterial { get; set; }
        public bool IsForJobIn { get; set; }
        public int IsCastingRejSaleOrder { get; set; }
        public string DepartmentDetail { get; set; }
        public bool IsTallySync { get; set; }
        public bool IsSalesReturn { get; set; }
        public bool IsReturnAgainstTransfer { get; set; }
        public bool IsJobReturnForOtherProcess { get; set; }
        public bool IsJobInwardChk { get; set; }
        public bool IsImport { get; set; }
        public int IsIncomingSand { get; set; }
        public bool IsNonGST { get; set; }
        public int DomSeriesID { get; set; }
        public int ExportInvoiceSeries { get; set; }
        public int IsMatInwForJobWork { get; set; }
        public int SeriesID { get; set; }
    }

    public class ApplyDateWiseHistoryDto
    {
        public DateTime ApplyDate { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Separator { get; set; }
        /// <summary>
        /// Both ids are set to 0 explicitly, which matches the int default, so a new history row
        /// carries 0 for each until it is set.
        /// </summary>
        public int Invoice_SeriesId { get; set; } = 0;
        public int PrefixSuffixId { get; set; } = 0;
    }
}
