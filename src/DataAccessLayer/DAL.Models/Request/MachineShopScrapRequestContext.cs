/*
 * Carries values for machine shop scrap requests, with shared entity and plant fields at the top,
 * an item Guid for one view, and a from-to date range for another.
 */
using System;

namespace DAL.Models.Request
{
    public class MachineShopScrapRequestContext
    {
        public int RRType { get; set; }
        public int entityId { get; set; }
        /// <summary>
        /// plantID is a string, and RRType is an int without an enum.
        /// </summary>
        public string plantID { get; set; }

        #region MS Scrap
        public Guid itemID { get; set; }

        #endregion

        #region MS Scrap R

        /// <summary>
        /// fromDate and toDate default to DateTime.MinValue, and nothing checks their order.
        /// </summary>
        public DateTime fromDate { get; set; }
        public DateTime toDate { get; set; }

        #endregion
    }
}
