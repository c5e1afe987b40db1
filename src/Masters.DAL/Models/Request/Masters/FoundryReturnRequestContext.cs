/*
 * Holds the fields of one foundry return item plus two nested row lists, MetalGradeTable and
 * ColorCodeTable, as plain properties with no logic.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace DAL.Models.Request.Masters
{
    public class FoundryReturnRequestContext
    {
        public string ItemName { get; set; }

        public string ItemCode { get; set; }

        public Guid ItemId { get; set; }

        public Guid PurchaseItemTypeId { get; set; }

        public Guid PurchaseItemCategoryId { get; set; }

        public Guid PurchaseItemGroupId { get; set; }

        public Guid UnitOfMeasure { get; set; }

        public string Remarks { get; set; }

        public decimal IFCharge { get; set; }

        public int UserId { get; set; }

        public bool IsDeleted { get; set; }

        public int EntityId { get; set; }
        public int MetalId { get; set; }
        public decimal Cost { get; set; }
        public DateTime ApplyDate { get; set; }
        public int RRType { get; set; }

        public string PlantIdString { get; set; }

        /// <summary>
        /// Neither list has an initializer, so both are null until a caller assigns them, and code
        /// that enumerates them must handle null.
        /// </summary>
        public List<MetalGradeItem> MetalGradeTable { get; set; }

        public List<ColorCodeItem> ColorCodeTable { get; set; }
        /// <summary>
        /// Each MetalGradeItem wraps a single int MetalId, separate from the outer object's own
        /// MetalId; outside code names it FoundryReturnRequestContext.MetalGradeItem.
        /// </summary>
        public class MetalGradeItem
        {
             public int MetalId { get; set; }
        }
        /// <summary>
        /// Each ColorCodeItem wraps a single string ColorCode.
        /// </summary>
        public class ColorCodeItem
        {
            public string ColorCode { get; set; }             
        }
    }
}
