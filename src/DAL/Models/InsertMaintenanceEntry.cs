/*
 * Holds one maintenance entry as plain values ready for insertion: equipment, a from/to
 * date-and-time span, reason, details, operator, repair markers, entry number, audit fields and an
 * image payload. Every field except EntityID is a string, including dates, times and flags, so any
 * parsing or format checking happens where the values are used.
 */
namespace DAL.Models
{
    public class InsertMaintenanceEntry
    {
        public string EquipmentId { get; set; }
        public string FromDate { get; set; }
        public string FromTime { get; set; }
        public string ToDate { get; set; }
        public string ToTime { get; set; }
        public string Reason { get; set; }
        public string Details { get; set; }
        public string Operator { get; set; }
        public long EntityID { get; set; }
        public string RepairingFlag { get; set; }
        public string IsRepairing { get; set; }
        public string EntryNo { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
        public string XMLUploadImage { get; set; }
    }

}
