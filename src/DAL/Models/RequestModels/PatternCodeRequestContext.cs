/*
 * Groups the request values for pattern codes: casting id and name, customer, entity and PlantId
 * as a string.
 */
using System;

namespace DAL.Models
{
    public class PatternCodeRequestContext
    {
        public Guid CastingId { get; set; }
        public Guid CustomerId { get; set; }
        public string CastingName { get; set; }
        public int EntityId { get; set; }
        public string PlantId { get; set; }
    }
}
