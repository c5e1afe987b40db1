/*
 * Groups the inputs for an entry number: module and code, padding text, dates, edit-mode ids in
 * int, Guid and string form, entity, month, series id and a duplicate-check flag.
 */
using System;

namespace DAL.Models
{
    public class EntryNumber
    {
        public string Module { get; set; }
        public string ModuleCode { get; set; }
        public string PaddingZeros { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateOldForTC { get; set; }
        public bool EditMode { get; set; }
        public int EditIdInt { get; set; }
        public Guid EditIdGuid { get; set; }
        public string EditIdString { get; set; }
        public int EntityId { get; set; }
        public int Month { get; set; }
        public bool CheckDuplicate { get; set; }
        public int SeriesId { get; set; }
    }
}
