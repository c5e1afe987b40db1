/*
 * Carries inputs for molding register queries and entries: plant and casting scope, pattern and
 * sand type, paging, a date window, mold type transfer keys, cavity data and audit fields.
 */
using System;

namespace DAL.Models.Request
{
    public class MoldingRegisterRegisterRequestContext
    {
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public Guid CastingId { get; set; }
        public int ViewPartNo { get; set; }
        /// <summary>
        /// PlantId is a long here, while the other contexts in this namespace declare PlantId as an
        /// int.
        /// </summary>
        public long PlantId { get; set; }
        public Guid PatternId { get; set; }
        public int SandTypeId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        /// <summary>
        /// parameter starts at 1 rather than 0, so a request that never sets it still carries 1.
        /// </summary>
        public int parameter { get; set; } = 1;
        public bool ProcessEntryStartFromMolding { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid MoldingRejectionId { get; set; }
        public bool PrintOrderNo { get; set; }
        public Guid MethodId { get; set; }
        public Guid MoldTypeID { get; set; }
        public Guid FromMoldTypeId { get; set; }
        public Guid ToMoldTypeId { get; set; }
        public Guid Type_Id { get; set; }
        public int MoldQty { get; set; }
        /// <summary>
        /// XMLPTDetail and CavityXML carry their detail rows as XML text. This type neither parses
        /// nor validates them.
        /// </summary>
        public string XMLPTDetail { get; set; }
        public string CastingName { get; set; }
        public DateTime CreatedOn { get; set; }
        public int CreatedBy { get; set; }
        public string CavityXML { get; set; }
        public Guid CavityCloseId { get; set; }
        public DateTime DeletedOn { get; set; }
        public int DeletedBy { get; set; }
        public Guid OrderTranseId { get; set; }
    }
}
