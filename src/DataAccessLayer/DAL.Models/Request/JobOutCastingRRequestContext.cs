/*
 * Gathers filter and paging values for job-out casting reports, registers and related views as
 * plain auto-properties grouped by region. One object can carry the fields for any of these views,
 * and those a view does not use keep their defaults.
 */
using System;

namespace DAL.Models.Request
{
    public class JobOutCastingRRequestContext
    {
        #region Job Out Casting Report
        public int entityId { get; set; }
        /// <summary>
        /// plantId is a string, and customerFlag is free text.
        /// </summary>
        public string plantId { get; set; }

        public string customerFlag { get; set; }
        public bool codeOrName { get; set; }
        public int IsAllCustomers { get; set; }
        public int ifActive { get; set; }

        public int pageType { get; set; }
        public bool isPending { get; set; }
        public string PageName { get; set; }
        public string Type { get; set; }
        public Guid castingId { get; set; }
        public Guid SupplierID { get; set; }
        public Guid processId { get; set; }
        /// <summary>
        /// startDate and endDate default to DateTime.MinValue, and nothing checks their order.
        /// </summary>
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public bool jobOutStatus { get; set; }
        public bool showAll { get; set; }
        #endregion

        #region Job Out Casting Register
        /// <summary>
        /// giPage and seriesId are plain ints with no range checks.
        /// </summary>
        public int giPage { get; set; }

        #endregion

        #region Job Out Casting R
        public int seriesId { get; set; }

        #endregion

        #region Job Out EMR NonForged

        public Guid itemId { get; set; }

        #endregion

        /// <summary>
        /// stateId is typed object, so it can hold a value of any type, and its explicit null
        /// initialiser matches the default.
        /// </summary>
        public object stateId { get; set; } = null;

        #region EMR Non Forged


        public Guid bomId { get; set; }
        public Guid poId { get; set; }
        #endregion

        /// <summary>
        /// pageNumber and pageSize default to 0, and nothing here enforces a minimum.
        /// </summary>
        public int pageNumber { get; set; }
        public int pageSize { get; set; }

        public int initialLoad { get; set; }
        /// <summary>
        /// joId is a long, and the same width as the Int64 JOID in JobLossCastingRRequestContext.
        /// </summary>
        public long joId { get; set; }
        public bool isCastCodeEnable { get; set; }
        public int parameter { get; set; }
        public string CastingName { get; set; }

        /// <summary>
        /// uniqueId and id are strings, not Guids.
        /// </summary>
        public string uniqueId { get; set; }
        public string id { get; set; }

        public Guid purchaseItemId { get; set; }
        /// <summary>
        /// isproforma is a string rather than a bool.
        /// </summary>
        public string isproforma { get; set; }
        public int SeriesType { get; set; }

        public bool IsCancel { get; set; }

        public string HeatCode { get; set; }

        /// <summary>
        /// batchId is an int, and HeatCode is free text.
        /// </summary>
        public int batchId { get; set; }
    }
}
