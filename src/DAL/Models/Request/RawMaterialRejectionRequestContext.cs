/*
 * Holds entity, plant, paging, date-range, rejection, item, series and option values as plain
 * properties. One int has a non-zero default.
 */
using System;

namespace DAL.Models.Request
{
    public class RawMaterialRejectionRequestContext
    {
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid RawMaterialRejectionId { get; set; }
        public Guid PurchaseItemId { get; set; }
        public int SeriesId { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public bool printOrderNo { get; set; }
        /// <summary>
        /// IsOnlyAssemblyMethod starts at -1, unlike the other ints, which start at 0. An untouched
        /// request therefore holds -1 here.
        /// </summary>
        public int IsOnlyAssemblyMethod { get; set; } = -1;
    }
}
