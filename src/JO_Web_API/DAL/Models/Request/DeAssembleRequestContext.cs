/*
 * Holds filters, paging values and record fields for de-assemble entries. These include casting
 * and plant filters with an optional date range, an inward id and date, a de-assemble quantity,
 * audit user ids and times, and material details carried as a DataTable. Names mix camelCase and
 * PascalCase, which matters to any case-sensitive mapping by name.
 */
using System;
using System.Data;

namespace DAL.Models.Request
{
    public class DeAssembleRequestContext
    {
        public int parameter { get; set; }
        public Guid castingId { get; set; }
        public int entityId { get; set; }
        public string castingName { get; set; }
        public string plantIdString { get; set; }
        /// <summary>
        /// dateFrom and dateTo are nullable, so an open range can be sent as null, while
        /// created_On, modified_On, deletedOn and inwardDate fall back to DateTime.MinValue.
        /// </summary>
        public DateTime? dateFrom { get; set; }
        public DateTime? dateTo { get; set; }
        public Guid inward_Id { get; set; }
        public Boolean isInwardBatchWise { get; set; }
        public int plantID { get; set; }
        public int created_By { get; set; }
        public int modified_By { get; set; }
        public int deletedBy { get; set; }
        public DateTime created_On { get; set; }
        public DateTime modified_On { get; set; }
        public DateTime deletedOn { get; set; }
        public DateTime inwardDate { get; set; }
        public int deAssembleQty { get; set; }
        public string sr_No { get; set; }
        /// <summary>
        /// materialDetails and dtDeleteData are DataTable instances, so their rows and columns are
        /// defined by whoever fills them.
        /// </summary>
        public DataTable materialDetails { get; set; }
        public string remarks { get; set; }
        /// <summary>
        /// CastingFinalRejectionIds is a single string despite its plural name, so any set of ids
        /// in it must be packed by the caller.
        /// </summary>
        public String CastingFinalRejectionIds { get; set; }
        public int RawStockStatus { get; set; }
        public Guid purchaseItemId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public string itemName { get; set; }
        public string ModifiedDateTime { get; set; }
        public DataTable dtDeleteData { get; set; }
        /// <summary>
        /// rawmaterialDetailId is an Int64, wider than the int id members in this class.
        /// </summary>
        public Int64 rawmaterialDetailId { get; set; }

        public int SeriesId { get; set; }
    }
}
