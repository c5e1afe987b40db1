/*
 * Bundles paging values, a FromDate to ToDate range and Guid filters as plain properties with no
 * logic.
 */
using System;

namespace DAL.Models.Request
{
    public class CoreRegisterRequestContext
    {
        
        /// <summary>
        /// None of these types is nullable, so unset Guid filters are Guid.Empty and unset dates
        /// are DateTime.MinValue.
        /// </summary>
        public Guid CustomerId { get; set; }

        public string CastingName { get; set; }
        public Guid CastingId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public Guid DieId { get; set; }

        public string DieName { get; set; }
        public Guid PatternId { get; set; }
        public Guid MachineId { get; set; }
        /// <summary>
        /// CustomerNameId is a second Guid alongside CustomerId; each is set on its own.
        /// </summary>
        public Guid CustomerNameId { get; set; }
        public Int32 UsedForProduction { get; set; }//0 for register 
        public Guid CoreMasterID { get; set; }
        public Guid CoreBoxID { get; set; }
    }
}
