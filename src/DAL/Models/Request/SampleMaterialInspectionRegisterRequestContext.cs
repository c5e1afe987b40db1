/*
 * Holds item, customer, inward, employee, register flag, entity, date-range and image-path values
 * as settable properties. Unset dates are DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
    public class SampleMaterialInspectionRegisterRequestContext
    {
        public Guid PurchaseItemId { get; set; }
        public Guid CustomerId { get; set; }
        public Guid InwardId { get; set; }
        public int EmpID { get; set; }
        public bool FromRegister { get; set; }
        public int EntityID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public Guid ImagePathId { get; set; }
    }
}
