/*
 * Plain request object holding plant, date range, plan and report settings, with no logic. Unset
 * DateTime properties are DateTime.MinValue, unset strings are null and unset flags are false.
 */
using System;

namespace Dal.Models.Request
{
    public class PlanningRequestContext
    {
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public int ReportType { get; set; }
        public int REASON_ID { get; set; }
        public string REASON { get; set; }
        public string PLAN_TYPE { get; set; }
        /// <summary>
        /// StartDate and EndDate are not checked against each other here.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime PlanDate { get; set; }
        public string ALLPLANMASTERID { get; set; }
        public bool MoldPlanAuto { get; set; }
        public string BATCHNO { get; set; }
        public bool Active { get; set; }
        public bool IsMeltOrMold { get; set; }
        public bool PrintOrderNo { get; set; }
        public bool ProcessEntryStartFromMolding { get; set; }
        public bool SinglePieceCastingTraceability { get; set; }
    }
}
