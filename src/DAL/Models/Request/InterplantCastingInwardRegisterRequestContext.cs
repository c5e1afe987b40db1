/*
 * Carries interplant casting inward values: dates, casting, process, metal, plant, transfer and
 * heat fields. It uses plain properties with no behaviour. It declares two date pairs of different
 * types and two casting ids that differ only by case. Each of these must be set separately,
 * because nothing links them.
 */
using System;

namespace DAL.Models.Request
{
    public class InterplantCastingInwardRegisterRequestContext
    {
        /// <summary>
        /// StartDate and EndDate are strings, while DateFrom and DateTo below are DateTime. Nothing
        /// converts between the two pairs.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        /// <summary>
        /// CastingID and CastingId further down differ only in case. C# treats them as two distinct
        /// properties, so a value set on one is invisible through the other.
        /// </summary>
        public Guid CastingID { get; set; }
        public int Createby { get; set; }
        public int EntityID { get; set; }
        public int PageType { get; set; }
        public Guid InwardId { get; set; }
        public string PlantIdString { get; set; }
        public Guid ProcessID { get; set; }
        public int MetalID { get; set; }
        public bool Isdelete { get; set; }
        public int TransID { get; set; }
        public int PlantId { get; set; }
        public bool InTransit { get; set; }
        public string Page { get; set; }
        public Guid InwardNoId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid CastingId { get; set; }
        public int CheckedBy { get; set; }
        /// <summary>
        /// FromPlant and ToPlant are plain ints, and nothing here requires them to differ.
        /// </summary>
        public int FromPlant { get; set; }
        public int ToPlant { get; set; }
        public int Parameter { get; set; }
        public int heatid { get; set; }
        public string HeatCode { get; set; }
        public string CastingName { get; set; }
    }
}
