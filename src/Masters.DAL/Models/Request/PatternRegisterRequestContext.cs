/*
 * Bundles paging values, a FromDate to ToDate range and many pattern, casting, store and customer
 * filters as plain settable properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class PatternRegisterRequestContex
    {

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        /// <summary>
        /// CustomerId and CustomerID differ only in case; C# treats them as two distinct
        /// properties, and each is set on its own.
        /// </summary>
        public Guid CustomerId { get; set; }

        public string CastingName { get; set; }

        public Guid CastingId { get; set; }

        public Guid PatternId { get; set; }

        public Guid StoreId { get; set; }

        public Guid MethodId { get; set; }

        public string MatchPlateSize { get; set; }

        public string StoreLocation { get; set; }

        public string RevByUsSearch { get; set; }

        public string RevByCustomerSearch { get; set; }

        public string DrawingNo { get; set; }

        public bool PatternInsured { get; set; }

        public int EntityId { get; set; }

        public int IsAll { get; set; }

        public int Block { get; set; }

        public string PlantIdString { get; set; }

        public string Customerflag { get; set; }

        public bool IfActive { get; set; }

        public Guid CustomerID { get; set; }

        public string IsType { get; set; } //WAX or Die

        // Pattern Or Die
        public int IsPatternDieorWax { get; set; }

        public int ViewPartNo { get; set; }

        /// <summary>
        /// The initializers on isWithCore and IsPatternOrDieCasting set the same values the types
        /// already default to, so removing them changes nothing.
        /// </summary>
        public int isWithCore { get; set; } = 0; //0 for pattern/die 1 for core mould

        /// <summary>
        /// MoldBoxId and ImagePathId are non-nullable Guids, so an unset one is Guid.Empty.
        /// </summary>
        public Guid MoldBoxId { get; set; }

        public string PageCode { get; set; }

        public bool IsPatternOrDieCasting { get; set; } = false;

        public Guid ImagePathId { get; set; }
        public int UserId { get; set; }

        public bool PrintCustomerCode { get; set; }
        public int parameter { get; set; }
        public string MatchPlateCode { get; set; }
    }
}
