/*
 * Holds one heat's number, log sheet, start, end and superheat times, meter readings and
 * temperatures. It uses DateTime and double rather than strings.
 */
using System;

namespace DAL.Models
{
    public class MeltingHeatProperties
    {
        public string heatNo { get; set; }
        public string logSheetNo { get; set; }
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        public DateTime superHeatTime { get; set; }
        public double startMeterReading { get; set; }
        public double endMeterReading { get; set; }
        public double meltingTemp { get; set; }
        public double firstBoxPouringTemp { get; set; }
        public double lasttBoxPouringTemp { get; set; }
    }
}
