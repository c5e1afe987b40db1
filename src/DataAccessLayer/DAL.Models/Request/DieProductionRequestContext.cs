/*
 * Carries fields for production entries and production checklist requests as plain auto-properties
 * with no lists and no logic. Several values that could be structured, such as batch, heat-code,
 * RR and time details, are passed as single strings whose format this class does not define.
 */
using System;

namespace DAL.Models.Request
{
    //Production Details Request Fields
    public class DieProductionRequestContext
    {
        /// <summary>
        /// CHARGENAME and ISDIEPRODUCTION use upper-case names but behave like the other
        /// auto-properties.
        /// </summary>
        public string CHARGENAME { get; set; }
        public bool ISDIEPRODUCTION { get; set; }
        public Guid DieID { get; set; }
        public int MetalId { get; set; }
        public int NoOfShots { get; set; }

        /// <summary>
        /// BatchTable is one string, not a collection, so any rows it carries must be encoded and
        /// decoded outside this class.
        /// </summary>
        public string BatchTable { get; set; }

        public int CreatedBY { get; set; }
        /// <summary>
        /// An unassigned CreatedON reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedON { get; set; }
        public string OurEntryNo { get; set; }
        public int EntityId { get; set; }
        public int PlantId { get; set; }
        /// <summary>
        /// The totals and loss values are doubles, and nothing here derives totallossPER from
        /// totallossKG or TotalChargingEntry.
        /// </summary>
        public double TotalChargingEntry { get; set; }
        public double totallossKG { get; set; }
        public double totallossPER { get; set; }
        /// <summary>
        /// The batch is carried both as the string batchno and as the int batchid, and the two are
        /// not tied together.
        /// </summary>
        public string batchno { get; set; }
        public int batchid { get; set; }

        /// <summary>
        /// HeatCodeDetails, RREntry_Table and TimeDetails are single strings whose internal layout
        /// is left to the code that builds and reads them.
        /// </summary>
        public string HeatCodeDetails { get; set; }
        public string RREntry_Table { get; set; }
        public string TimeDetails { get; set; }

        //PrdChkList Request Fields

        public int SrNo { get; set; }
        public string CastingDetail { get; set; }
        public string Operation { get; set; }
        /// <summary>
        /// CastingId and UniqueId are Guids that default to Guid.Empty, while CastingIdString
        /// further down holds a casting value as text.
        /// </summary>
        public Guid CastingId { get; set; }
        public Guid UniqueId { get; set; }
        public int ProductionId { get; set; }
        public int PlanMasterID { get; set; }
        public Guid ProcessID { get; set; }
        public string ProdBatchType { get; set; }
        public int IsCustomerRejection { get; set; }
        public int HeatCodeID { get; set; }
        /// <summary>
        /// ReferanceId is a string, distinct from the Guid ReferenceID declared further down, so
        /// both can be set at once with different values.
        /// </summary>
        public string ReferanceId { get; set; }
        public bool IsReworkFromCustomer { get; set; }
        public Guid MachineId { get; set; }
        public bool IsSinglePieceCastingTraceability { get; set; }
        public int SelectedOperatorId { get; set; }
        public int RowId { get; set; }

        /// <summary>
        /// ProductionDate has no default and reads as DateTime.MinValue if left unset.
        /// </summary>
        public DateTime ProductionDate { get; set; }
        public string OperatorName { get; set; }
        public string MetalName { get; set; }

        public string MachineName { get; set; }
        public string HeatNo { get; set; }
        public string HeatCode { get; set; }
        public string DieName { get; set; }
        public string DieCode { get; set; }
        public int ProductionQty { get; set; }
        public int KnockoutID { get; set; }
        public int ReasonId { get; set; }
        /// <summary>
        /// ButtonAdd and ButtonSave are strings while btnDelayReason is a bool.
        /// </summary>
        public string ButtonAdd { get; set; }
        public string ButtonSave { get; set; }
        public bool btnDelayReason { get; set; }
        public string CastingIdString { get; set; }

        public bool BOQInsertOrEdit { get; set; }

        public bool StockStatus { get; set; }

        public int ConsumptionID { get; set; }

        public Guid ReferenceID { get; set; }

        public Guid PurchaseItemId { get; set; }

        public bool CoreInsertOrEdit { get; set; }

        public bool CoreStockStatus { get; set; }

        /// <summary>
        /// PlantIdString holds the plant as text alongside the int PlantId above.
        /// </summary>
        public string PlantIdString { get; set; }

        public Guid PatternId { get; set; }

        public bool IsHeatwise { get; set; }

        public bool IsCastCodeEnable { get; set; }


    }
}
