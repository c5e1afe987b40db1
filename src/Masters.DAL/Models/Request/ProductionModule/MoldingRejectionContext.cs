/*
 * Carries casting, pattern, molder, shift, plant and date values as plain properties with no
 * logic.
 */
using System;

namespace DAL.Models.Request.ProductionModule
{
    public  class MoldingRejectionContext
    {
        public Guid Casting_Id { get; set; }
        public Guid PatternId { get; set; }
        public DateTime MoldDate { get; set; }
        public int MolderId { get; set; }
        public long PlantId { get; set; }
        public int ShiftId { get; set; }
        public Guid MoldingEntryMasterId { get; set; }
        public int SandTypeId { get; set; }
        public Guid MolderTypeId { get; set; }
        public int EntityId { get; set; }
        public bool PrintOrderNo { get; set; }

        /// <summary>
        /// FrMoldDate and ToMoldDate form a range separate from the single MoldDate, and nothing
        /// here checks their order.
        /// </summary>
        public DateTime FrMoldDate { get; set; }

        public DateTime ToMoldDate { get; set; }
    }
}
