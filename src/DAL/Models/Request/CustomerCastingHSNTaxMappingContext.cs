/*
 * Describes one customer-casting mapping to a code and a tax template. Every non-string field is
 * nullable, so an unset value stays null rather than becoming zero or Guid.Empty.
 */
using System;

namespace DAL.Models.Request
{
    public class CustomerCastingHSNTaxMappingContext
    {
        public Guid? MappingID { get; set; }
        public Guid? CustomerID { get; set; }
        public Guid? CastingID { get; set; }
        public string HSNCode { get; set; }
        public int? TaxTemplateId { get; set; }
        public int? CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? RowTimestamp { get; set; }


    }
}
