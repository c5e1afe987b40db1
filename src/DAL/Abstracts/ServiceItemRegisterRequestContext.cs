/*
 * Carries paging and filter values for a service item register request.
 */
using System;

namespace DAL
{
    public class ServiceItemRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public int EntityID { get; set; }
        public Guid ServiceItemId { get; set; }
        public string ServiceNo { get; set; }
        public string ItemType { get; set; }
        public int Block { get; set; }
        public int IsJobService { get; set; }
        public string Item { get; set; }
        /// <summary>
        /// The flag-like values are plain ints; IsAll alone starts at 1, and the others start at 0.
        /// </summary>
        public int IsAll { get; set; } = 1;
    }
}
