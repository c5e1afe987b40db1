/*
 * Holds request values for linking castings to route cards as plain auto-properties, with
 * CastingRouteDto as the element type of CastingRouteList.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class CastingRouteMappingRequestContext
    {
        public Guid CastingId { get; set; }
        public Guid RouteCardId { get; set; }
        public Guid ProcessId { get; set; }
       
        /// <summary>
        /// CastingRouteList is null until assigned, and each of its items carries its own CastingID
        /// and MetalId separately from the top-level CastingId and MetalId.
        /// </summary>
        public List<CastingRouteDto> CastingRouteList { get; set; }
        public int EntityId { get; set; }
        public int UserId { get; set; }
        public string CastingName { get; set; }

        public int MetalId { get; set; }
        public Guid CustomerId { get; set; }
        public Guid ComponentId { get; set; }

        public bool PendingRouteAllocation { get; set; }

        /// <summary>
        /// AssemblyNotFetch is an int, not a bool, so it can carry values other than 0 and 1.
        /// </summary>
        public int AssemblyNotFetch { get; set; }

        /// <summary>
        /// The plant is carried only as a string here, with no int plant field alongside it.
        /// </summary>
        public string PlantIdString { get; set; }

    }

    public class CastingRouteDto
    {
        public Guid CastingID { get; set; }
        public int MetalId { get; set; }
    }
}
