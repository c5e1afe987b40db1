/*
 * Collects the paging, date-range, plant, batch and heat filters for heat-properties register
 * requests in one settable object. It has no methods, so each consumer reads only the fields it
 * needs. Unset members keep their defaults: 0, false, null, Guid.Empty or DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
    public class HeatPropertiesRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public string Furnace { get; set; }
        public string Shift { get; set; }
        /// <summary>
        /// DateFrom and DateTo cannot be null, so an unset range reads as DateTime.MinValue rather
        /// than as missing.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public string Batchno { get; set; }
        public int MetalId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int BatchId { get; set; }
        /// <summary>
        /// ToDate and ProductionDate are nullable, so null can mark them as not supplied; ToDate is
        /// not linked to DateTo.
        /// </summary>
        public DateTime? ToDate { get; set; }
        public bool Before15Days { get; set; }
        public DateTime? ProductionDate { get; set; }
        public bool FetchAll { get; set; }
        public Guid CastingId { get; set; }
        public string HeatCode { get; set; }
        public int InitialLoad { get; set; }
        public Guid HTID { get; set; }
        public string CycleType { get; set; }
        public int HeatID { get; set; }
        public int SeriesID { get; set; }
        public bool PrintOrderNo { get; set; }
        public string PageName { get; set; }
    }
}
