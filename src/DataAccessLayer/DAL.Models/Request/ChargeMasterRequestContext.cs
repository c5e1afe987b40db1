/*
 * Carries request values for charge definitions as plain auto-properties, with the Charging and RR
 * lists holding ChargingItem and RRItem elements. The item classes keep most of their values,
 * including metal ids and default flags, as strings rather than typed fields.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class ChargeMasterRequestContext
    {
        public int EntityId { get; set; }
        public int UserId { get; set; }

        public Guid PurchaseItemId { get; set; }
        public string ItemName { get; set; }
        public int MetalID { get; set; }
        public string ChargeName { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>
        /// The audit pairs below default to 0 and DateTime.MinValue when unset, so an unassigned
        /// DeletedOn is indistinguishable from that minimum date.
        /// </summary>
        public int ChargeID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public int DeletedBy { get; set; }
        public DateTime DeletedOn { get; set; }

        public int RRtype { get; set; }
        /// <summary>
        /// Both lists are null until assigned, and RRtype is a separate int that is not derived
        /// from the RR contents.
        /// </summary>
        public List<ChargingItem> Charging { get; set; }
        public List<RRItem> RR { get; set; }

        public string PageName { get; set; }
        /// <summary>
        /// IsAll and Block are ints, not bools, and nothing here restricts them to 0 or 1.
        /// </summary>
        public int IsAll { get; set; }
        public int Block { get; set; }
    }

    /// <summary>
    /// Every member except chargingid is a string, so metalid and isdefault reach consumers as text
    /// that they must convert themselves.
    /// </summary>
    public class ChargingItem {

        public string SrNo { get; set; }
        public Guid chargingid { get; set; }
        public string usage { get; set; }
        public string metalid { get; set; }
        public string isdefault { get; set; }
        public string chargename { get; set; }
        public string ExcludeInConsumption { get; set; }
    }

    /// <summary>
    /// Mirrors ChargingItem with usageRR in place of usage and no SrNo or ExcludeInConsumption,
    /// keeping metalid and isdefault as strings.
    /// </summary>
    public class RRItem {
        public Guid RRId { get; set; }
        public string usageRR { get; set; }
        public string metalid { get; set; }
        public string isdefault { get; set; }
        public string chargename { get; set; }        
    }


}
