/*
 * Carries paging values and casting, process and plant filters as plain properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class PartProcessMappingRegisterRequestContext
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public Guid CastingId { get; set; }

        public int EntityId { get; set; }

        public string PlantIdString { get; set; }

        public Guid ProcessId { get; set; }

        public string CastingName { get; set; }
        /// <summary>
        /// PlanMasterID is a long, unlike the int EntityId.
        /// </summary>
        public long PlanMasterID { get; set; }
    }
}
