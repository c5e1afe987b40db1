/*
 * Groups paging settings and filter values into plain settable properties with no logic of their
 * own.
 */
using System;

namespace DAL.Models.Request
{
    public class ContractRegisterRequestContext
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        /// <summary>
        /// CustomerId, CastingId and ContractMasterID are non-nullable Guids, so "no value" can
        /// only be expressed as Guid.Empty.
        /// </summary>
        public Guid CustomerId { get; set; }
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public Guid ContractMasterID { get; set; }
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        public int ContractType { get; set; }
        public int FromPlantId { get; set; }
        public int ViewPartNo { get; set; }

        public string IsType { get; set; } //WAX or Die
    }
}
