/*
 * Groups paging, creator, customer, casting, date-range, heat and series values as plain settable
 * properties with no behaviour. Unset Guids stay Guid.Empty and unset dates stay
 * DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
	public class CustomerReturnRegisterRequestContext
	{
		public int EntityId { get; set; }
		public string PlantIdString { get; set; }
		public int PageNumber { get; set; }
		public int PageSize { get; set; }
		public int CreatedBy { get; set; }
		public int InitialLoad { get; set; }
		public bool Active { get; set; }
		public Guid CustomerID { get; set; }
		public Guid CastingID { get; set; }
		public string CastingName { get; set; }
		public int ReturnID { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }
		/// <summary>
		/// IsPending is an int, not a bool, so values other than 0 and 1 pass through unchanged.
		/// </summary>
		public int IsPending { get; set; }
		/// <summary>
		/// heatid and HeatCode are set independently, and nothing here keeps them consistent with
		/// each other.
		/// </summary>
		public int heatid { get; set; }
		public string HeatCode { get; set; }
		public string PageCode { get; set; }
		public int SeriesId { get; set; }
	}
}
