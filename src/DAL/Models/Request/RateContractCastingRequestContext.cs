/*
 * Holds the paging, supplier, process, casting, BOM and plant filters for a rate-contract casting
 * request as settable properties without logic.
 */
using System;

namespace DAL.Models.Request
{
    public class RateContractCastingRequestContext
    {
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
        public int initialLoad { get; set; }
        public Guid supplierId { get; set; }
        public Guid processId { get; set; }
        public string castingName { get; set; }
        public Guid castingId { get; set; }
        /// <summary>
        /// isAll and block are ints rather than bools, so nothing here limits them to 0 or 1.
        /// </summary>
        public int isAll { get; set; }
        public int block { get; set; }
        public int entityId { get; set; }
        public string plantId { get; set; }
        public string psPageName { get; set; }
        public string pageName { get; set; }
        public Guid bomId { get; set; }
    }
}
