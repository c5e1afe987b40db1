/*
 * Holds filter values for job-loss casting queries as plain auto-properties, grouped by region for
 * the casting view, the register view and a third view keyed by supplier, with the shared paging,
 * date and customer filters at the top.
 */
using System;

namespace DAL.Models.Request
{
    public class JobLossCastingRRequestContext
    {
        public bool isFromRegister { get; set; }
        public int entityId { get; set; }
        /// <summary>
        /// plantId is a string here, not an int.
        /// </summary>
        public string plantId { get; set; }
        public bool isPending { get; set; }
        public int pageType { get; set; }
        /// <summary>
        /// DateFrom and DateTo default to DateTime.MinValue, and nothing checks that DateFrom is
        /// not after DateTo.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }

        public string customerFlag { get; set; }
        public bool codeOrName { get; set; }
        public int IsAllCustomers { get; set; }
        /// <summary>
        /// IsAllCustomers and ifActive are ints rather than bools.
        /// </summary>
        public int ifActive { get; set; }

        #region Job Loss Casting
        public Guid CastingId { get; set; }
        /// <summary>
        /// MetalId is Int64 here, wider than the int MetalId in most other request classes.
        /// </summary>
        public Int64 MetalId { get; set; }

        #endregion


        #region Job Loss Casting Register

        /// <summary>
        /// JOID is Int64, while MachineShopRejectionRequestContext holds a JOID as int.
        /// </summary>
        public Int64 JOID { get; set; }

        #endregion

        #region Job Loss Casting R

        public Guid SupplierID { get; set; }

        #endregion
    }
}
