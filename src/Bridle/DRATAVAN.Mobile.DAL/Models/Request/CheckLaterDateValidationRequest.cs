/*
 * Bundles a number, date, series and entity with an integer id and an optional Guid id for a date
 * check.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Models.Request
{
    public class CheckLaterDateValidationRequest
    {
        public int Parameter { get; set; }
        public string No { get; set; }
        public DateTime Date { get; set; }
        public int SeriesId { get; set; }
        public long IntId { get; set; }
        public int EntityId { get; set; }
        /// <summary>
        /// Nullable, so a request may leave this Guid out entirely.
        /// </summary>
        public Guid? Id { get; set; }
    }
}
