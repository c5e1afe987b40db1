/*
 * Carries inputs for mold production register operations: casting, plant and plan keys, a die,
 * pattern or wax choice, method and revision, mold type and box, batch and order keys, deletion
 * fields, paging, a date window and shift filters. Unset Guid keys read as Guid.Empty, and unset
 * dates read as DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
    /// <summary>
    /// Main request context for Mold Production Register operations
    /// </summary>
    public class MoldProductionRegisterRequestContext
    {
        public Guid CastingId { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public string IsType { get; set; }
        public int PlantId { get; set; }
        /// <summary>
        /// PlanMasterID is a long while the other numeric keys here are ints, so copying it into an
        /// int needs an explicit cast.
        /// </summary>
        public long PlanMasterID { get; set; }
        public int ViewPartNo { get; set; }
        public Guid DieId { get; set; }
        public DateTime MoldPlanDate { get; set; }
        public int IsPatternDieorWax { get; set; }
        public bool IsMethod { get; set; }
        public Guid MethodID { get; set; }
        public int RevisionId { get; set; }
        public Guid MoldingEntryMasterId { get; set; }
        /// <summary>
        /// Isdelete, an int, and IsDeleted, a bool, are separate properties that are not linked;
        /// setting one does not change the other.
        /// </summary>
        public int Isdelete { get; set; }
        public Guid MoldTypePatternID { get; set; }
        public int Cavity { get; set; }
        public int MoldTypeSandTypeID { get; set; }
        public Guid MoldTypeId { get; set; }
        public int BatchId { get; set; }
        public Guid OrderTranseID { get; set; }
        public bool IsDeleted { get; set; }
        public int DeletedBy { get; set; }
        public string CastingName { get; set; }
        public int MolderId { get; set; }
        public int SandTypeId { get; set; }
        public Guid MoldBoxId { get; set; }
        public Guid PatternId { get; set; }
        public int ReasonId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int PageType { get; set; }
        public string HeatCode { get; set; }
        /// <summary>
        /// ShiftType and ShiftTypeNew are likewise two independent ints.
        /// </summary>
        public int ShiftType { get; set; }
        public int ShiftTypeNew { get; set; }
    }
}
