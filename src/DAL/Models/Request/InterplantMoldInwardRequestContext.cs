/*
 * Carries entity, plant, sand type, paging, pattern, mold inward and transfer values as mutable
 * properties with no behaviour. Several ids here are longs rather than Guids.
 */
using System;

namespace DAL.Models.Request
{
    public class InterplantMoldInwardRequestContext
    {
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        /// <summary>
        /// PlantId is a long, kept alongside the string PlantIdString. The two are never
        /// synchronised.
        /// </summary>
        public long PlantId { get; set; }
        public int SandTypeId { get; set; }
        public int All { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public Guid PatternId { get; set; }
        public long MoldInwardId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public long TransferBy { get; set; }
        public long MoldTransferId { get; set; }
        /// <summary>
        /// IsReceived and SandProductionModule are ints rather than bools, so any integer is
        /// accepted.
        /// </summary>
        public int IsReceived { get; set; }
        public int SandProductionModule { get; set; }
    }
}
