/*
 * Holds one earning's whole-number amount and the date it takes effect.
 */
using System;

namespace DAL.Models.Request
{
    public class AllowanceDetailDto
    {
        public int EarningId { get; set; }
        public int Amount { get; set; }
        public DateTime EffectiveDate { get; set; }
    }

}
