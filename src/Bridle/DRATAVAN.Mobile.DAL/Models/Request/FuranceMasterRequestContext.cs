/*
 * Describes one furnace by name, short code, capacity, size, molten metal weight, lining life and
 * heat time range, along with the acting user and entity.
 */
using System;

namespace DAL.Models.Request
{
    public class FuranceMasterRequestContext
    {
        public string Furnace { get; set; }

        public string ShortCode { get; set; }

        public int FurnaceCapacity { get; set; }

        public string FurnaceSize { get; set; }

        public Double MoltenMetalWeight { get; set; }

        public int FurnaceId { get; set; }
        public int LifeofLining { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// HeatTimeMin and HeatTimeMax form a range, and nothing here checks that the minimum is
        /// not above the maximum.
        /// </summary>
        public int HeatTimeMin { get; set; }
        public int HeatTimeMax { get; set; }
        public int EntityID { get; set; }
    }
}
