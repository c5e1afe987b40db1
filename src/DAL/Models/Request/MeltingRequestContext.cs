/*
 * Holds the fields sent with melting-entry updates, heat completion, corrections and sand pouring;
 * unlike the other request types shown, it does not inherit BaseRequestContext.
 */
namespace DAL.Models.Request
{
    public class GetUpdateMeltingEntryWeb
    {
        public long Batchid { get; set; }
        public long MeltingId { get; set; }
        public int Noofheats { get; set; }
        public long HeatNumberId { get; set; }
        public string HeatNumber { get; set; }
        public decimal ChargedQty { get; set; }
        public long FurnaceId { get; set; }
        /// <summary>
        /// EntityId is nullable while PlantId is not; CMTDate and UpdateDate are strings, not
        /// DateTime, so no date format is enforced here.
        /// </summary>
        public int? EntityId { get; set; }
        public long PlantId { get; set; }
        public string CMTDate { get; set; }
        public long UserId { get; set; }
        public int MaxBatchNo { get; set; }
        public string ShiftId { get; set; }
        public long ShiftNoId { get; set; }
        public long UpdateUserId { get; set; }
        public string UpdateDate { get; set; }
        public long ApproxTimeId { get; set; }
        public long Lognumber { get; set; }
        public long LiningTypeId { get; set; }
    }
}
