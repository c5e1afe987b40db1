/*
 * Serves as one flat parameter bag for mechanical inspection, mixing fields for a single
 * inspection entry, its numbering, castings, readings and images with fields for listing, paging
 * and date filters. The type itself requires no property. Any property left unset keeps its type
 * default, such as 0, false, DateTime.MinValue, Guid.Empty or null.
 */
using System;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Mechanical Inspection operations
    /// </summary>
    public class MechanicalInspectionRequestContext
    {
        public int Parameter { get; set; }
        public int IsDeleted { get; set; }
        public string EntryNo { get; set; }
        public string MechNo { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public int EntityID { get; set; }
        public int CreatedBY { get; set; }
        public DateTime DeletedOn { get; set; }
        public int DeletedBy { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Separator { get; set; }
        public DateTime MechDate { get; set; }
        public int PlantID { get; set; }
        public int SeriesID { get; set; }
        public string Remark { get; set; }
        public string CastingDetails { get; set; }
        /// <summary>
        /// CastingDetails and DeletedCastingDetails are single strings, so any set of castings
        /// travels packed into one text value.
        /// </summary>
        public string DeletedCastingDetails { get; set; }
        public string MechProperty { get; set; }
        public int Mechid { get; set; }
        /// <summary>
        /// CastingId, HTID, ReportId, MechTransID and the two process keys further down are
        /// nullable. An unset key is therefore null rather than Guid.Empty.
        /// </summary>
        public Guid? CastingId { get; set; }
        public Guid? HTID { get; set; }
        public Guid? ReportId { get; set; }
        public int MetalID { get; set; }
        public int Qty { get; set; }
        public int HeatCodeID { get; set; }
        /// <summary>
        /// Weight is a single-precision float, so it keeps only about seven significant digits.
        /// </summary>
        public float Weight { get; set; }
        public int BatchId { get; set; }
        public Guid? MechTransID { get; set; }
        /// <summary>
        /// The three readings are strings, so this type checks neither their numeric form nor their
        /// range.
        /// </summary>
        public string MechFirstReading { get; set; }
        public string MechSecondReading { get; set; }
        public string MechThirdReading { get; set; }
        public string ImageUploadMechanical { get; set; }
        public string ImageDeleteMechanical { get; set; }
        public int BatchNo { get; set; }
        public bool Status { get; set; }
        public bool IsOutOfRange { get; set; }
        public int AddOnId1 { get; set; }
        public int isCastCodeEnable { get; set; }
        public string CastCodeNo { get; set; }
        public Guid? FromProcessID { get; set; }
        public Guid? ProcessIDTransferTo { get; set; }
        public int TempStock { get; set; }
        public string PageName { get; set; }
        public string PlantIdString { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// PageNumber, PageSize and InitialLoad are plain ints with no range check here, so a zero
        /// or negative PageSize is not rejected by this type.
        /// </summary>
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public bool PrintOrderNo { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
