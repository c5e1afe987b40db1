/*
 * Holds four int values; QuotationId is an int here, not a Guid.
 */
namespace DAL.Models.Request
{
	public class QuotationRegister
	{
		public int QuotationId { get; set; }
		public int IsDeleted { get; set; }
		public int DeletedBy { get; set; }
		public int EntityId { get; set; }
	}
}
