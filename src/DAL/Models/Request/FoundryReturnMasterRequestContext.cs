/*
 * Carries foundry-return fields for insert, update and lookup calls: entity and plant, return
 * category, resource, furnace, casting, colour-code group, external RR item and quantity details.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Models.Request.Masters
{
    public class FoundryReturnRequestContext : BaseRequestContext
    {
        public int FoundryReturnId { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        public int ReturnCategoryId { get; set; }
        /// <summary>
        /// Date is non-nullable and defaults to DateTime.MinValue if unset, while FromDate, ToDate
        /// and ReceivingDate can be null to mean no value.
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Nullable ids such as ResourceGroupId, FurnaceId and ExtRRItemId keep "not given" apart
        /// from 0; plain ints like EntityId, PlantId and ColorCodeGroupId default to 0.
        /// </summary>
        public int? ResourceGroupId { get; set; }
        public string ResourceCode { get; set; }
        public string ResourceName { get; set; }
        public int? FurnaceId { get; set; }
        public string FurnaceCode { get; set; }
        public string FurnaceName { get; set; }
        public string CastingCode { get; set; }
        public int ColorCodeGroupId { get; set; }
        public string ColorCodeGroupName { get; set; }
        public int? ExtRRItemId { get; set; }
        public string ExtRRItemName { get; set; }
        public string ReturnNo { get; set; }
        public int UserId { get; set; }
        public int TypeOfForm { get; set; }
        public int? UseOfExtRRItemId { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public int? MaterialMaterialWiseRRItemId { get; set; }
        /// <summary>
        /// Quantities are nullable decimals; the class sets none of them and does no arithmetic.
        /// </summary>
        public decimal? AvailableQty { get; set; }
        public decimal? IssQty { get; set; }
        public decimal? AvailableStockQty { get; set; }
    }
}
