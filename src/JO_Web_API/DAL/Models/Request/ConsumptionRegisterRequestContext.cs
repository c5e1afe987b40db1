/*
 * Filter and paging values for a consumption register. It filters by item name or id, batch, date
 * range, entity, plant ids, furnace, shift and operator, and can narrow further by item group,
 * subgroup and type ids. Unset Guid filters are Guid.Empty, and unset dates are DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
    public class ConsumptionRegisterRequestContext
    {
        public string ItemName { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PurchaseItemId { get; set; }
        public int Batchid { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public string Furnace { get; set; }
        public string Shift { get; set; }
        public int OperatorId { get; set; }

        public Guid itemGroupId { get; set; }
        public Guid itemSubGroupId { get; set; }
        public Guid itemTypeId { get; set; }
    }  
}
