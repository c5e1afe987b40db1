/*
 * Carries the fields of one reason record: reason text and short code, a department key, int flags
 * for molding, core, cast rejection and machining, three bool delay flags, and entity, user and
 * deletion values.
 */
using System;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Reason Master operations
    /// </summary>
    public class ReasonMasterRequestContext
    {
        public int ReasonID { get; set; }
        public string Reason { get; set; }
        public string ReasonShortCode { get; set; }
        public Guid SysDepartmentID { get; set; }
        public int Molding { get; set; }
        public int Core { get; set; }
        public int CastRejection { get; set; }
        public int Machining { get; set; }
        public bool ForDelay { get; set; }
        public bool IsMachiningWithDelay { get; set; }
        public bool IsPPDelay { get; set; }
        public int EntityId { get; set; }
        public int UserId { get; set; }
        public int IsDeleted { get; set; }
    }
}
