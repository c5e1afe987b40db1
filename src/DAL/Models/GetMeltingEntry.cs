/*
 * Carries one melting heat record: batch and furnace identity, shift and production date, furnace
 * and electric meter readings, temperatures, and a single charging line with its item, quantity
 * and consumption id. Dates and times are strings and readings are Single, so values are kept
 * exactly as given. Any parsing or rounding is left to whoever reads them.
 */
using System;

namespace DAL.Models
{
    public class GetMeltingEntry
    {
        public string BatchNo { get; set; }
        public string Furnace { get; set; }
        public Int64 Furnaceid { get; set; }
        public string Shift { get; set; }
        public String ProductionDate { get; set; }
        public long MetalId { get; set; }
        public long BatchId { get; set; }
        public long CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public Int16 EntityID { get; set; }
        public string LogsheetNo { get; set; }
        public string TimeDuration { get; set; }
        public string Reason { get; set; }
        public Single FurnaceReadingStart { get; set; }
        public Single FurnaceReadingEnd { get; set; }
        /// <summary>
        /// The reading differences and units consumed are stored fields, not computed from the
        /// start and end readings, so they can disagree if set independently.
        /// </summary>
        public Single FurnaceReadingDiff { get; set; }
        public Single MeterReadingDiff { get; set; }
        public Single FurnaceMultiplicationFactor { get; set; }
        public Single MeterMultiplicationFactor { get; set; }
        public Single MeltingTemp { get; set; }
        public Single FirstBoxPouringTemp { get; set; }
        public Single LastBoxPouringTemp { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Single MeterReadingStart { get; set; }
        public Single MeterReadingEnd { get; set; }
        public Single FurnaceUnitConsumed { get; set; }
        public Single ElectricMeterReadingUnitConsumed { get; set; }
        public Int64 EmployeeId { get; set; }

        public Int64 NoofHeat { get; set; }

        /// <summary>
        /// This holds a single charge item, quantity and name, and the class keeps no list of
        /// charges.
        /// </summary>
        public Guid purchaseitemid { get; set; }
        public Single chargingQnty { get; set; }
        public string ChargeName { get; set; }
        public int IsExclude { get; set; }
        public int ConsumptionID { get; set; }
        public string ProcessDate { get; set; }
        public Single TotalChargingEntry { get; set; }
        public int PlantId { get; set; }
        public int PlanMasterID { get; set; }
        /// <summary>
        /// CM and IBW are ints that default to 0.
        /// </summary>
        public int CM { get; set; }
        public int IBW { get; set; }
    }
}
