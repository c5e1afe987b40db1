/*
 * Groups the request values for heat numbers: casting, entity, PlantId as a string, metal and
 * process, with a purchase-return flag and two int options.
 */
using System;

namespace DAL.Models
{
    public class HeatNumber
    {
        public Guid CastingId { get; set; }
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public long MetalId { get; set; }
        public Guid ProcessId { get; set; }
        public bool PurchaseReturnFlag { get; set; }
        public int WithProdGrade { get; set; }
        public int PageType { get; set; }
    }
}
