/*
 * Holds paging, customer, casting, dispatch, challan, series, date-range, plant, item, process and
 * heat values for interplant casting transfer requests. It has no logic. Several flags mix types:
 * IsExport, IsCustomerCode and IsCancel are bools, while IsProforma and Type are ints that accept
 * any integer.
 */
using System;

namespace DAL.Models.Request
{
    public class InterplantCastingTransferRegisterRequestContext
    {
        public int InitialLoad { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public Guid CustomerId { get; set; }
        public Guid CastingId { get; set; }
        /// <summary>
        /// DispatchId is an int, while the customer, casting and item ids are Guids.
        /// </summary>
        public int DispatchId { get; set; }
        public string ChallanNo { get; set; }
        public string CastingName { get; set; }
        public int SeriesId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool IsExport { get; set; }
        public bool IsCustomerCode { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public string PageName { get; set; }
        public bool IsCancel { get; set; }
        public int CondOfSupply { get; set; }
        public Guid PurchaseItemId { get; set; }
        public string ItemName { get; set; }
        public int IsProforma { get; set; }
        /// <summary>
        /// ProcesId keeps this spelling and is separate from any process id in sibling classes.
        /// </summary>
        public Guid ProcesId { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// FromPlant and ToPlant are independent ints, and nothing here checks that they differ.
        /// </summary>
        public int FromPlant { get; set; }
        public int ToPlant { get; set; }
        public int heatid { get; set; }
        public string HeatCode { get; set; }
    }
}
