/*
 * Holds customer, entity, plant, paging, inward, slip and date-range values as settable
 * properties. Unset Guids are Guid.Empty and unset dates are DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
    public class InspecationIntimationRegisterRequestContext
    {
        public Guid CustomerId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid InwardId { get; set; }
        public Guid SlipId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
