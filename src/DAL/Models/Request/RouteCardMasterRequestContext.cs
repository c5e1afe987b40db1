/*
 * Describes a route card with its title, casting, metal and process keys and a list of detail
 * rows. Each row pairs a serial number with a process key, a type and a transaction key.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Route Card Master operations
    /// </summary>
    public class RouteCardMasterRequestContext
    {
        public Guid RouteCardId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The processes to drop are passed as one string, not as a list.
        /// </summary>
        public string DeleteProcessList { get; set; }
        public int EntityID { get; set; }
        public Guid CastingId { get; set; }
        public int MetalId { get; set; }
        public int IsCustomRouteCard { get; set; }
        public Guid ProcessId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// RouteCardDetailsList is null until it is assigned.
        /// </summary>
        public List<RouteCardDetail> RouteCardDetailsList { get; set; }
    }

    public class RouteCardDetail
    {
        public int SrNo { get; set; }
        public Guid ProcessId { get; set; }
        public int Type { get; set; }
        public Guid RouteCardTransId { get; set; }
        /// <summary>
        /// IsRawCasting is a string rather than a bool.
        /// </summary>
        public string IsRawCasting { get; set; }
    }
}
