/*
 * Carries paging values, a DateFrom to DateTo range and customer, location and dispatch filters as
 * plain properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class WareHouseRegisterRequestContex
    {
        public Guid CustomerId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        /// <summary>
        /// LocationId and DispatchID are Int64, wider than the int EntityId.
        /// </summary>
        public Int64 LocationId { get; set; }
        public Int64 DispatchID { get; set; }
        public DateTime DateTo { get; set; }
        public DateTime DateFrom { get; set; }
        public int InitialLoad { get; set; }
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
    }
}
