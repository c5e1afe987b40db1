/*
 * Holds the data for a bulk item master import: a request with audit users, entity and plant
 * scope, an update flag and a list of rows. Each row keeps every imported column as a string, plus
 * ImportStatus and Message fields that can carry a per-row result back.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Models.Request
{
    /// <summary>
    /// Request context for master upload operations
    /// </summary>
    public class MasterUploadRequestContext
    {
    }

    public class MasterImport_ItemMasterRequest
    {
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        /// <summary>
        /// rbtUpdate is a plain bool that defaults to false, so a request that never sets it reads
        /// as not-update.
        /// </summary>
        public bool rbtUpdate { get; set; }
        /// <summary>
        /// The row list is null until it is assigned.
        /// </summary>
        public System.Collections.Generic.List<MasterImport_ItemMasterTable> lstItemMasterTable { get; set; }
    }

    public class MasterImport_ItemMasterTable
    {
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public string ItemType { get; set; }
        public string SubGroup { get; set; }
        public string ShortCode { get; set; }
        public string UnitOfMeasure { get; set; }
        public string ItemParameters { get; set; }
        public string ISCHARGE { get; set; }
        public string ISBOQ { get; set; }
        public string ISMoldingMaterial { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Stock levels, order quantity, lead time, packing size and tolerance are held as text, so
        /// this type does no numeric checking, and a blank cell stays an empty or null string.
        /// </summary>
        public string MinStockLevel { get; set; }
        public string MaxStockLevel { get; set; }
        public string MinOrderQty { get; set; }
        public string OrderLeadTime { get; set; }
        public string PackingSize { get; set; }
        public string Store { get; set; }
        public string ToleranceOn { get; set; }
        public string ToleranceType { get; set; }
        public string Tolerance { get; set; }
        public string HSNCode { get; set; }

        public string ImportStatus { get; set; }
        public string Message { get; set; }
    }
}
