/*
 * Holds date, entity, paging, procurement, remark, creator, type, rate and casting values as plain
 * properties. It mixes DateTime and string dates.
 */
using System;

namespace DAL.Models.Request
{

	public class ProcurementPlanningRegister
	{
		/// <summary>
		/// StartDate and EndDate are DateTime, while ProcurementDate, FromDate and ToDate below are
		/// strings. Nothing converts between them.
		/// </summary>
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public int EntityId { get; set; }
		public int PageNumber { get; set; }
		public int PageSize { get; set; }
		public int ProcurementMstID { get; set; }
		public string Remarks { get; set; }
		public string CreatedBy { get; set; }
		public string Type { get; set; }
		/// <summary>
		/// Rate is a string, so no numeric format is enforced.
		/// </summary>
		public string Rate { get; set; }
		public string CastingName { get; set; }
		public string CastingCode { get; set; }
		public string ProcurementDate { get; set; }
		public string FromDate { get; set; }
		public string ToDate { get; set; }
	}
}
