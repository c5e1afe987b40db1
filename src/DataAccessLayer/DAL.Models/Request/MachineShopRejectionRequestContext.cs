/*
 * Holds filter and paging values for machine shop rejection requests as plain auto-properties
 * inside one region, and every field defaults when unset.
 */
using System;

namespace DAL.Models.Request
{
    public class MachineShopRejectionRequestContext
    {
        #region MS Rejection
        public Guid CustomerID { get; set; }
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        public string CastingName { get; set; }
        public Guid CastingID { get; set; }
        public int batchid { get; set; }
        /// <summary>
        /// PageNumber and PageSize default to 0, and nothing here enforces a minimum.
        /// </summary>
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int PageType { get; set; }
        public int InitialLoad { get; set; }
        public string HeatCode { get; set; }
        /// <summary>
        /// DateFrom and DateTo default to DateTime.MinValue when not supplied.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// JOID is an int here, narrower than the Int64 or long used for the same name in the
        /// job-loss and job-out request classes.
        /// </summary>
        public int JOID { get; set; }
        public Guid SupplierId { get; set; }
        public int UserID { get; set; }
        #endregion
    }
}
