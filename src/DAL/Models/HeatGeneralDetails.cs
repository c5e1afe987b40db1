/*
 * Holds the general details of one heat: log sheet, times and duration, temperatures, electrical
 * readings, reason, remarks and composition percentages. Every field is a string except the int
 * BatchID and TabName.
 */
namespace DAL.Models
{
    public class HeatGeneralDetails
    {
        public int BatchID { get; set; }
        public int TabName { get; set; }
        public string LogsheetNo { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string TimeDuration { get; set; }
        public string MeltingTemp { get; set; }
        public string FirstBoxPouringTemp { get; set; }
        public string LastBoxPouringTemp { get; set; }
        /// <summary>
        /// The readings from, to and used are separate strings, and the class does not derive the
        /// used value from the other two.
        /// </summary>
        public string Electricalreadingfrom { get; set; }
        public string Electricalreadingto { get; set; }
        public string Electricalreadingused { get; set; }
        public string MeterMultiplicationFactor { get; set; }
        public string ElectricMeterReadingUnitConsumed { get; set; }
        public string HeatTimeReason { get; set; }
        public string Remarks { get; set; }
        public string CarbonPercentage { get; set; }
        public string SilicaPercentage { get; set; }
        public string CePercentage { get; set; }
    }
}
