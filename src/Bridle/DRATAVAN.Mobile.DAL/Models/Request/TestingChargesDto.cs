/*
 * Records a decimal charge tied to a requirement and a unit, effective from a given date.
 */
using System;

namespace DAL.Models.Request
{
    public class TestingChargesDto
    {
        public Guid TestingChargeID { get; set; }
        public Guid SpRequirementID { get; set; }
        public DateTime EffectiveDate { get; set; }
        public Guid UnitID { get; set; }
        public decimal Charge { get; set; }
    }
}
