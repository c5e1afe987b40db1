/*
 * Holds filter values for a melting dashboard query: entity, plant ids as one string, a date
 * range, metal, furnace, batch, a day-wise switch and a financial year string.
 */
using System;

namespace DAL.Models.Request
{
    public class MeltingDashboardRequestContext
    {
        public int EntityID { get; set; }
        public string PlantIdString { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int MetalId { get; set; }
        public string Furnace { get; set; }
        public int BatchId { get; set; }
        public bool isDayWise { get; set; }
        public string financialYear { get; set; }

    }
}
