/*
 * Groups the request values for customer order numbers: entity, PlantId as a string, customer and
 * two flags.
 */
using System;

namespace DAL.Models
{
    public class CustomerOrderNoRequestContext
    {
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public bool IsOrder { get; set; }
        public Guid CustomerId { get; set; }
        public bool OrderApprovalRequire { get; set; }
    }
}
