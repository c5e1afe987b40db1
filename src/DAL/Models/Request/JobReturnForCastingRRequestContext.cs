/*
 * Gathers the filter, paging and lookup values for job-return requests on castings, with no logic
 * of its own. isPending and codeOrName are bools, but IsAllCustomers, ifActive, withOutHeat and
 * itcTable are ints, so those four accept any integer rather than just two states.
 */
using System;

namespace DAL.Models.Request
{
    public class JobReturnForCastingRRequestContext
    {
        public int entityId { get; set; }
        public string plantId { get; set; }
        public string customerFlag { get; set; }
        public bool codeOrName { get; set; }
        public bool isPending { get; set; }
        public int IsAllCustomers { get; set; }
        public int ifActive { get; set; }
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
        public int pageType { get; set; }
        public string pageName { get; set; }
        public int initialLoad { get; set; }
        public Guid castingId { get; set; }
        public Guid supplierId { get; set; }
        public Guid processId { get; set; }
        public Guid ImagePathId { get; set; }
        /// <summary>
        /// jrId and joId are Int64, unlike the other numeric ids, so they cover the full 64-bit
        /// range.
        /// </summary>
        public Int64 jrId { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public Int64 joId { get; set; }
        public int withOutHeat { get; set; }
        public int itcTable { get; set; }
        public int SeriesId { get; set; }
        public string HeatCode { get; set; }
        public int batchId { get; set; }
    }
}
