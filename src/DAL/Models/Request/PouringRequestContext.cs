/*
 * Declares public classes made only of auto-implemented get/set properties, with no constructors,
 * methods or initializers, so an instance just holds whatever it is given: reference-typed members
 * start as null and value-typed members at their defaults. PouringRequestContext is the aggregate,
 * bundling scalars, ADO.NET DataTables, a string-keyed dictionary of DataTables, and lists whose
 * element types are the smaller classes below. Every other class except batch_table and the last
 * two request classes appears as a list element type somewhere in the file. Nothing is shared
 * between instances and no call order applies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUtilities;

namespace DAL.Models.Request
{
    /// <summary>
    /// Members never update one another, so paired members such as PlantId and PlantIdString,
    /// CastingId and CastingidString, MetalId and MetalIDString, or CreatedON and ModifiedOn next
    /// to the text ModifiedDateTime stay independent: assigning one leaves the other unchanged.
    /// </summary>
    public class PouringRequestContext
    {
        public Guid PurchaseItemId { get; set; }

        /// <summary>
        /// A Guid, while ReferanceId further down is a string; C# treats the two spellings as
        /// unrelated properties.
        /// </summary>
        public Guid ReferenceID { get; set; }

        public Int32 ConsumptionID { get; set; }

        public Int32 knockoutId { get; set; }

        public Int32 PourQtyID { get; set; }

        public bool IsAssembly { get; set; }

        public Int32 MetalId { get; set; }

        public Int32 EntityId { get; set; }

        /// <summary>
        /// Held as text, unlike CreatedON and ModifiedOn, which are DateTime; nothing in this class
        /// parses or checks its format.
        /// </summary>
        public string ModifiedDateTime { get; set; }

        public bool AssemblyNotFetch { get; set; }

        public string PlantIdString { get; set; }

        public Int32 PlantId { get; set; }

        public string CastingName { get; set; }

        public string CastingCode { get; set; }

        public Guid PatternDieId { get; set; }

        public string IsTypeOf { get; set; }

        public Int64 BatchId { get; set; }

        public string Furnace { get; set; }

        public Guid PatternId { get; set; }

        public Guid CastingId { get; set; }

        public bool IsCastingGrossWtFromBunchWt { get; set; }

        public Int32 SandTypeId { get; set; }

        public Int32 IncldPlan { get; set; }

        /// <summary>
        /// An Int32 rather than a bool, so any integer is accepted; isEditLoad and ISFROMEDIT are
        /// further separate Int32 members with no link to this one.
        /// </summary>
        public Int32 IsEdit { get; set; }

        public Guid MoldTypeId { get; set; }

        public Int32 RowIndex { get; set; }

        public Int64 EditBatchID { get; set; }

        public Int64 PouredQty { get; set; }

        /// <summary>
        /// The property named dgvitementry holds ItemEntry elements, not instances of the class
        /// dgvitementry declared below; that class is the element type of Diedgvitementry instead.
        /// </summary>
        public List<ItemEntry> dgvitementry { get; set; }

        public string Chargename { get; set; }

        public Int32 InitialLoad { get; set; }

        public string BatchName { get; set; }

        public DateTime Productiondate { get; set; }

        public string OperatorName { get; set; }

        public Int32 OperatorId { get; set; }

        public string EntryNo { get; set; }

        public string HeatCode { get; set; }

        public string CustomerCode { get; set; }

        public Int32 RRtype { get; set; }

        public string CastingidString { get; set; }

        public string MetalIDString { get; set; }

        public bool Isupdated { get; set; }

        public bool BOQInsertOrEdit { get; set; }

        public Int32 PatternCastingPlantId { get; set; }

        public Int32 CastingPlantId { get; set; }

        public Int32 FurnaceCapacity { get; set; }

        /// <summary>
        /// No list here has an initializer, so calling Add on one that was never assigned throws
        /// NullReferenceException; a caller must create the list first.
        /// </summary>
        public List<dgvbatch> batch { get; set; }

        /// <summary>
        /// The generic argument resolves to the ProductionCasting class, because in a type-argument
        /// position C# looks up only types, so the property sharing that name causes no ambiguity.
        /// </summary>
        public List<ProductionCasting> ProductionCasting { get; set; }

        public string lnkTotalPour { get; set; }

        public string lnkLoss { get; set; }

        public string lblper { get; set; }

        public string lnkNetWt { get; set; }

        public string lnkGrossWt { get; set; }

        public string lnkRR { get; set; }

        public string BatchTable { get; set; }

        public string MoldTypexml { get; set; }

        public string MoldTypeIdxml { get; set; }

        public Int32 CreatedBY { get; set; }

        public DateTime CreatedON { get; set; }

        public string OurEntryNo { get; set; }

        /// <summary>
        /// The string property RR shares its name with the class RR; rRs below is the member that
        /// holds RR objects.
        /// </summary>
        public string RR { get; set; }

        public string HeatCodeDetails { get; set; }

        public string PlanningReasonDelayXML { get; set; }

        public Int64 PlanMasterID { get; set; }

        public double TotalChargingEntry { get; set; }

        public double TotallossKG { get; set; }

        public double TotallossPER { get; set; }

        public string Remarks { get; set; }

        public string DeletedKnockoutIds { get; set; }

        public string MoldTypeIdXMLTable { get; set; }

        public List<BOQ> bOQs { get; set; }

        public List<BOQConsumptionEdit> bOQsConsumptionEdit { get; set; }

        public List<RR> rRs { get; set; }

        public List<MoldType> moldTypes { get; set; }

        public List<MoldTypeIdXML> moldTypeIdXMLs { get; set; }

        public List<CoreAll> coreAlls { get; set; }

        /// <summary>
        /// Unlike the lnk-prefixed string members above, this one is a Boolean.
        /// </summary>
        public Boolean lnkBOQStock { get; set; }

        /// <summary>
        /// Int32 here, while HeatCodeDetails.HeatCodeID is a string, so moving a value between them
        /// needs Int32.Parse or ToString.
        /// </summary>
        public Int32 HeatCodeID { get; set; }

        public Guid MoldingEntryMasterId { get; set; }

        public Guid OrderTranseID { get; set; }

        /// <summary>
        /// Element type is the HeatCodeDetails class, not the string property HeatCodeDetails
        /// above; the two property names differ only by the trailing s.
        /// </summary>
        public List<HeatCodeDetails> HeatCodeDetail { get; set; }

        public double LossFixValue { get; set; }

        public double ValueRR { get; set; }

        public int isEditLoad { get; set; }

        public Boolean CoreConsumption { get; set; }

        public Boolean ConsumptionMethod { get; set; }

        public Boolean IsConsumptionMethod { get; set; }

        public Boolean SeparateFoundry { get; set; }

        public Boolean LossActorFix { get; set; }

        public Boolean PLANV2 { get; set; }

        public Boolean MeltPouring { get; set; }

        public Boolean IsInwardBatchWise { get; set; }

        public Boolean IsFirstFifo { get; set; }

        public Boolean PassOut { get; set; }

        public Boolean SinglePieceCastingTraceability { get; set; }

        public Boolean IsOrderPopUp { get; set; }

        public Boolean OrderWisePouring { get; set; }

        public Boolean IsCastCodeEnable { get; set; }

        public Boolean IsMoldingAndProduction { get; set; }

        public Boolean IsBackDateLock { get; set; }

        public Boolean IsForwardDateLock { get; set; }

        public Boolean IsHeatwise { get; set; }

        public Boolean ProcessEntryStartFromMolding { get; set; }

        public Boolean IsHeatDuplicate { get; set; }

        public Boolean PrintOrderNo { get; set; }

        public Int32 ProdBatchId { get; set; }

        public Boolean SandProductionModule { get; set; }

        public Int32 ItemInvMethod { get; set; }

        public Guid ProcessID { get; set; }

        public string ProdBatchType { get; set; }

        public Int32 IsCustomerRejection { get; set; }

        public string ReferanceId { get; set; }

        public Boolean IsReworkFromCustomer { get; set; }

        public bool IsEvent { get; set; }

        public string IsStatus { get; set; }

        public List<dt_casting_detail> Diedt_casting_detail { get; set; }

        public List<dt_batch> Diedt_batch { get; set; }

        public List<dgvitementry> Diedgvitementry { get; set; }

        public List<BOQItem> DieBOQItem { get; set; }

        public List<CoreItem> DieCoreItem { get; set; }

        public string ButtonAdd { get; set; }

        public string ButtonSave { get; set; }

        public bool btnDelayReason { get; set; }

        public string batchno { get; set; }

        public Int32 RowId { get; set; }

        public string MachineName { get; set; }

        public string DieName { get; set; }

        public string DieCode { get; set; }

        public Guid UniqueId { get; set; }

        public Int32 NoOfShots { get; set; }

        public string MetalName { get; set; }

        public Int32 SelectedOperatorId { get; set; }

        public Guid MachineId { get; set; }

        public Guid DieID { get; set; }

        public string HeatNo { get; set; }

        public Int32 SrNo { get; set; }

        public Int32 ReasonId { get; set; }

        public string FORMNAME { get; set; }

        public List<ModingHelper> ModingHelper { get; set; }

        public string BatchNoInsert { get; set; }

        public string BatchIdInsert { get; set; }

        public Int32 ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public List<DtTimeDetail> DieDtTimeDetail { get; set; }

        public List<PouringDoc> ImagePathDetails { get; set; }

        public List<ImageDeletePouring> ImageDeleteDetails { get; set; }

        /// <summary>
        /// DataTable members carry their own schema at run time: indexing a row by a column name
        /// the table lacks throws ArgumentException, and null cells read back as DBNull.Value, not
        /// null.
        /// </summary>
        public DataTable DTREASONMASTER { get; set; }

        public DataTable DTBATCH { get; set; }

        public Boolean ISFIRSTTIME { get; set; }

        public string MELTDATE { get; set; }

        public DataTable DTKEYVALUE { get; set; }

        public Boolean ISSHOWMESSAGE { get; set; }

        public Int32 ISFROM { get; set; }

        public string ACCORDINGTOPLAN { get; set; }

        public Boolean ISINSERTMODE { get; set; }

        public DataTable DTITEMINVENTORYPLN { get; set; }

        public DataTable DTPLANNINGITEM { get; set; }

        public DataTable DTCAVITYDATA { get; set; }

        public DataTable DTEXISTINGBATCH { get; set; }

        public DataTable DTERROR { get; set; }

        public Boolean CORESTOCKSTATUS { get; set; }

        public Boolean ISPLANNINGWISE { get; set; }

        public DataTable DTMOLDTYPEIDXML { get; set; }

        public DataTable DTCORESTOCK { get; set; }

        public DataTable DTMOLDWISECOREALL { get; set; }

        public DataTable DTBOQ { get; set; }

        public DataTable DTITEMINVENTORY { get; set; }

        public DataTable DTCOREALL { get; set; }

        public string LBLBATCHID { get; set; }

        public DataTable DTMOLDTYPEID { get; set; }

        public Int32 ISFROMEDIT { get; set; }

        public string EDITCASTINGID { get; set; }

        public string ORDERDETAILSXML { get; set; }

        public Int32 PRODQNTY { get; set; }

        public DataTable DTORDERDETAILS { get; set; }

        public Int32 UPDATEDSTOCK { get; set; }

        public Boolean ISPLAN { get; set; }

        public Int32 OKQTYPREV { get; set; }

        public Boolean ORDERAPPROVALREQUIRE { get; set; }

        public string PAGENAME { get; set; }

        public DataTable DtMappingCastingOrder { get; set; }

        public DataTable DtCastingWiseOrder { get; set; }

        public string OrderTrnsId { get; set; }

        public DataTable DtAddedCastingsData { get; set; }

        public Int32 MoldQty { get; set; }

        public string PouringType { get; set; }

        public Guid CSB_ProcessID { get; set; }

        public Boolean IsHeatCodeDuplicate { get; set; }

        public DataTable DTDGVCASTINGWISEORDER { get; set; }

        public Boolean REASSIGNSTOCK { get; set; }

        public DataTable DTBATCHWISESTOCK { get; set; }

        public Int64 INPBATCHID { get; set; }

        /// <summary>
        /// Null until assigned. With the default comparer, keys compare ordinally and
        /// case-sensitively, so "B1" and "b1" are separate entries. The indexer getter throws
        /// KeyNotFoundException for an absent key where TryGetValue returns false, and Add throws
        /// ArgumentException on a duplicate key where indexer assignment overwrites.
        /// </summary>
        public Dictionary<string, DataTable> DTBATCHSTOCKCACHE { get; set; }

        /// <summary>
        /// A separate Int32 from PRODQNTY; setting one does not change the other.
        /// </summary>
        public Int32 PRODUCTIONQTY { get; set; }

        /// <summary>
        /// Independent of the Boolean IsMoldingAndProduction declared earlier.
        /// </summary>
        public bool MOLDANDPRODUCTION { get; set; }

        public bool ICASTLYT { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.dgvitementry.
    /// </summary>
    public class ItemEntry
    {
        public string Combi { get; set; }

        public Int32 AvailableMold { get; set; }

        public Int32 SandTypeId { get; set; }

        public Int32 SandTypeIdGrid { get; set; }

        public string SandType { get; set; }

        public string SandTypeGrid { get; set; }

        public Guid MoldTypeId { get; set; }

        public Guid PatternId { get; set; }

        public Guid JobCardID { get; set; }

        public string CoreConsume { get; set; }

        /// <summary>
        /// The only nullable value-type member in the file, so only here can null mean "not set"
        /// apart from zero.
        /// </summary>
        public Int32? Type_Id { get; set; }

        public string CastingDetails { get; set; }

        public Int32 PouredQty { get; set; }

        public string MatchPlateId { get; set; }

        /// <summary>
        /// PouredQty, OldPouredQty and OldPouredQtyForStock are three independent counts; nothing
        /// in this class relates or recomputes them.
        /// </summary>
        public Int32 OldPouredQty { get; set; }

        public Int32 OldPouredQtyForStock { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.ProductionCasting; weights are double while
    /// ProductionQty is a whole number.
    /// </summary>
    public class ProductionCasting
    {
        public Guid PatternId { get; set; }

        public string CastingCode { get; set; }

        public string CastingName { get; set; }

        public double CastingNetWeight { get; set; }

        public double GrossWeight { get; set; }

        public Guid CastingId { get; set; }

        public Int32 ProductionQty { get; set; }
    }

    /// <summary>
    /// Nearly every member is a string, including ids such as BatchId, CastingID, PatternId and
    /// OperatorID and both dates. Comparing them with the Guid, Int64 or DateTime members of
    /// PouringRequestContext needs parsing, for example Guid.Parse or Int64.Parse, which throw
    /// FormatException on malformed text.
    /// </summary>
    public class dgvbatch
    {
        public string SRNo { get; set; }

        public string BatchNo { get; set; }

        public string BatchId { get; set; }

        public string ProductionDate { get; set; }

        public string ProductionDateTemp { get; set; }

        public string HeatCode { get; set; }

        public string CustomerCode { get; set; }

        public string operatorName { get; set; }

        public string CastingName { get; set; }

        public string CastingCode { get; set; }

        public string NetWeight { get; set; }

        public string GrossWeight { get; set; }

        public Int32 ProdQnty { get; set; }

        public Int32 OkQnty { get; set; }

        public string OurEntryNo { get; set; }

        public Int32 RejQnty { get; set; }

        public double OKQtyWeight { get; set; }

        /// <summary>
        /// An Int32 while OKQtyWeight is a double, so storing a computed double here needs an
        /// explicit cast, which truncates toward zero: (int)7.9 gives 7.
        /// </summary>
        public Int32 RejectedQtyWeight { get; set; }

        public string SandTypeId { get; set; }

        public string SandType { get; set; }

        public string WaxAssemblyTypeID { get; set; }

        public string CastingID { get; set; }
        public string PatternId { get; set; }
        public string OperatorID { get; set; }

        public string CastCode { get; set; }

        public string MoldTypeIdxML { get; set; }

        public string BOQConsumption { get; set; }

        public string LadleDetails { get; set; }

        public string OrderDetails { get; set; }

        public string JobCardID { get; set; }

        public string Helper { get; set; }

        public string Helperxml { get; set; }

        public int knockoutid { get; set; }
        public int OkQtyprev { get; set; }

        public string PatternName { get; set; }

        /// <summary>
        /// Uses the same ModingHelper element class as PouringRequestContext.ModingHelper, so
        /// helper lists can be shared between the two without conversion.
        /// </summary>
        public List<ModingHelper> ModingHelper { get; set; }
    }

    public class ModingHelper
    {
        public int OperatorID { get; set; }
        public string OperatorName { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.bOQs.
    /// </summary>
    public class BOQ
    {
        public string ItemName { get; set; }

        public string ItemCode { get; set; }

        public Guid PurchaseItemID { get; set; }

        public double Qty { get; set; }

        public Int32 QtyPerCasting { get; set; }

        public string ViewQty { get; set; }

        public double Stock { get; set; }

        /// <summary>
        /// A float beside double Qty and Consumption: assigning a double needs an explicit cast and
        /// keeps about seven significant digits, and widening back shows the loss, since
        /// (double)0.1f is 0.10000000149011612.
        /// </summary>
        public float ConsumedQty { get; set; }

        public double Consumption { get; set; }

        public Guid CastingID { get; set; }

        public string CastingCode { get; set; }

        public string CastingName { get; set; }

        /// <summary>
        /// Declared dynamic, so member access and conversions on it are bound at run time; any
        /// value, including null, can be stored, and a mismatch raises RuntimeBinderException
        /// instead of a compile error.
        /// </summary>
        public dynamic BOQConsumptionID { get; set; }

        public string BatchDetails { get; set; }
    }

    /// <summary>
    /// Has exactly the same member names and types as BOQ, but the two are unrelated classes, so a
    /// BOQ cannot be assigned or cast to this type; moving data between them means copying each
    /// property.
    /// </summary>
    public class BOQConsumptionEdit
    {
        public string ItemName { get; set; }

        public string ItemCode { get; set; }

        public Guid PurchaseItemID { get; set; }

        public double Qty { get; set; }

        public Int32 QtyPerCasting { get; set; }

        public string ViewQty { get; set; }

        public double Stock { get; set; }

        public float ConsumedQty { get; set; }

        public double Consumption { get; set; }

        public Guid CastingID { get; set; }

        public string CastingCode { get; set; }

        public string CastingName { get; set; }

        public dynamic BOQConsumptionID { get; set; }

        public string BatchDetails { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.rRs.
    /// </summary>
    public class RR
    {
        public int SerialNo { get; set; }

        public Int32 MetalID { get; set; }

        public double ratio { get; set; }

        public Int32 ChargeID { get; set; }

        public string ChargeName { get; set; }

        public string ItemName { get; set; }

        public Guid purchaseItemId { get; set; }

        public double Stock { get; set; }

        public double StockTemp { get; set; }

        public string Type { get; set; }

        public string BatchDetails { get; set; }

        /// <summary>
        /// Dynamic like BOQ.BOQConsumptionID, so whatever a caller assigns is kept as is and
        /// checked only when it is used.
        /// </summary>
        public dynamic ExcludeInConsumption { get; set; }

        public Int32 RRType { get; set; }

        /// <summary>
        /// Text, while ratio, Stock and StockTemp are doubles and chargingQnty and stockqty are
        /// floats; arithmetic across them needs parsing and explicit casts.
        /// </summary>
        public string RRQty { get; set; }

        public string hidenqtyRR { get; set; }

        public string batchid { get; set; }

        public float chargingQnty { get; set; }
        public float stockqty { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.moldTypes. PouredQty is a string here, while
    /// ItemEntry.PouredQty and MoldTypeIdXML.PourQty are Int32.
    /// </summary>
    public class MoldType
    {
        public Guid MoldTypeId { get; set; }

        public string SandTypeId { get; set; }

        public string PouredQty { get; set; }

        public dynamic PouredQtyStockUpdate { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.moldTypeIdXMLs; each entry pairs a Guid mold type with
    /// an Int32 pour count and string batch fields.
    /// </summary>
    public class MoldTypeIdXML
    {
        public string CastingCode { get; set; }

        public Guid MoldTypeId { get; set; }

        public Int32 PourQty { get; set; }

        public string BatchNo { get; set; }

        public string BatchId { get; set; }

        public Guid JobCardID { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.coreAlls. CoreBoxID is a Guid here but an Int32 in
    /// CoreItem, and Qty and Stock are strings here but Int32 there, so converting between the two
    /// classes needs parsing.
    /// </summary>
    public class CoreAll
    {
        public string CoreBoxName { get; set; }

        public Guid CoreBoxID { get; set; }

        public string Qty { get; set; }

        public dynamic CoreperCasting { get; set; }

        public string ViewQty { get; set; }

        public string Stock { get; set; }

        public float CoreConsumption { get; set; }

        public Int32 CoreConsumedQty { get; set; }

        /// <summary>
        /// Dynamic, whereas every other MoldTypeId in the file is a Guid.
        /// </summary>
        public dynamic MoldTypeId { get; set; }
    }

    /// <summary>
    /// No other class in this file refers to this one.
    /// </summary>
    public class batch_table
    {
        public string BatchNo { get; set; }

        /// <summary>
        /// Int32, while PouringRequestContext.BatchId is Int64; an unchecked cast of 3000000000
        /// wraps to -1294967296.
        /// </summary>
        public Int32 BatchId { get; set; }

        public DateTime ProductionDate { get; set; }

        public string OurEntryNo { get; set; }

        public string CastingInformation { get; set; }

        public bool version { get; set; }

        public dynamic BOQConsumption { get; set; }

        public dynamic CoreConsumption { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.HeatCodeDetail.
    /// </summary>
    public class HeatCodeDetails
    {
        public Guid CastingHeatCodeID { get; set; }

        public string HeatCode { get; set; }

        public string ProductionBatchID { get; set; }

        public Guid CastingID { get; set; }

        public string HeatCodeID { get; set; }

        public string IsDeleted { get; set; }

        /// <summary>
        /// The only numeric stock figure here; BatchStock and OldBatchStock are strings, so a
        /// difference between them has to be parsed and computed outside this class.
        /// </summary>
        public Int32 BatchStockDiff { get; set; }

        public Guid CustomerOrderId { get; set; }

        public string OldBatchStock { get; set; }

        public string Type1 { get; set; }

        public Guid MoldTypeID { get; set; }

        public string CastingCode { get; set; }

        public string CastingName { get; set; }

        public string BatchStock { get; set; }
        
        public string batchno { get; set; }

        public string Oldbatchno { get; set; }

        public string OldHeatCode { get; set; }

        public string ProcessID { get; set; }

        public string ProcessName { get; set; }

        public string CustomerOrderNo { get; set; }

        public Int32 knockoutid { get; set; }
        public Int32 MetalID { get; set; }
        /// <summary>
        /// A Guid here but a string in dt_batch and PouringRequestContext, so the same-named member
        /// needs conversion when copied between them.
        /// </summary>
        public Guid ReferanceId { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.Diedt_casting_detail.
    /// </summary>
    public class dt_casting_detail
    {
        public string Casting_Code { get; set; }

        public string Casting_Name { get; set; }

        public Int32 No_of_cavity { get; set; }

        public double Weight { get; set; }

        public Int32 OK_Qty { get; set; }

        public Int32 Rejected_qty { get; set; }

        public double OKQtyWeight { get; set; }

        public Int32 RejectedQtyWeight { get; set; }

        public string Reason_rejection { get; set; }

        public Guid Die_ID { get; set; }

        public Guid Casting_ID { get; set; }

        public string Batch_No { get; set; }

        public Int32 SerialNo { get; set; }

        public Int32 ProductionQty { get; set; }

        public Int32 ReasonID { get; set; }

        public string HeatCode { get; set; }

        public double GrossWeight { get; set; }

        public string OrderDetails { get; set; }

        public Guid ReferanceId { get; set; }

        public Guid UniqueId { get; set; }

        public Int32 TargetQty { get; set; }
        public Int32 HeatCodeId { get; set; }

        /// <summary>
        /// An Int32 beside the double Weight and GrossWeight, so assigning a fractional weight
        /// needs an explicit, truncating cast.
        /// </summary>
        public Int32 CastingNetWeight { get; set; }

        public Int32 OKQtyTEMP { get; set; }

        public Int32 ProductionID { get; set; }

        public Int32 RejectedQtyTEMP { get; set; }

        public Int32 KnockoutID { get; set; }

        public Int32 Stock { get; set; }

        public string rejqtyfettling { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.Diedt_batch.
    /// </summary>
    public class dt_batch
    {
        public Int32 RowId { get; set; }

        public Int32 SrNo { get; set; }

        public string BatchNo { get; set; }

        public DateTime ProductionDate { get; set; }

        public string OperatorName { get; set; }

        public string MachineName { get; set; }

        public string DieCode { get; set; }

        public string DieName { get; set; }

        public Int32 NoOfShots { get; set; }

        public string MetalName { get; set; }

        public Int32 SelectedOperatorId { get; set; }

        public Guid MachineId { get; set; }

        public Guid DieID { get; set; }

        public Int32 MetalId { get; set; }

        public Guid UniqueId { get; set; }

        public string ReferanceId { get; set; }

        public string OurEntryNo { get; set; }

        public Int32 CastingNetWeight { get; set; }

        public Int32 OKQtyTEMP { get; set; }

        public Int32 ProductionID { get; set; }

        public Int32 RejectedQtyTEMP { get; set; }

        public Int32 KnockoutID { get; set; }

        public Int32 Stock { get; set; }

        public string ProductionDateTemp { get; set; }

        /// <summary>
        /// Independent of SelectedOperatorId; both are Int32 and nothing here keeps them equal.
        /// </summary>
        public Int32 OperatorID { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.Diedgvitementry.
    /// </summary>
    public class dgvitementry
    {
        public string CastingCode { get; set; }

        public string CastingName { get; set; }

        public Int32 NoOfCavity { get; set; }

        public Int32 CastingnetWeight { get; set; }

        public Int32 OKQty { get; set; }

        public Int32 RejectedQty { get; set; }

        public string Reason { get; set; }

        public Guid CastingId { get; set; }

        public Int32 ProductionQty { get; set; }

        /// <summary>
        /// Int32 here but double in dt_casting_detail, so copying from there drops any fraction.
        /// </summary>
        public Int32 GrossWeight { get; set; }

        public Guid ReferanceId { get; set; }

        public Int32 OKQtyTEMP { get; set; }

        public Int32 RejectedQtyTEMP { get; set; }

        public Int32 ProductionID { get; set; }

        public Int32 KnockoutID { get; set; }

        public Int32 Stock { get; set; }

        public string rejqtyfettling { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.DieDtTimeDetail. Every member, including ReasonId and
    /// the hour and minute parts, is a string, while PouringRequestContext.ReasonId is an Int32.
    /// </summary>
    public class DtTimeDetail
    {
        public string Edit { get; set; }
        public string Delete { get; set; }
        public string Reason { get; set; }
        public string Time { get; set; }
        public string TimeInHr { get; set; }
        public string TimeInMin { get; set; }
        public string ReasonId { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.DieBOQItem. Quantities are Int32 here but double or
    /// float in BOQ, and CastingId is a string where BOQ uses a Guid.
    /// </summary>
    public class BOQItem
    {
        public Int32 Qty { get; set; }

        public Int32 QtyPerCasting { get; set; }

        public Int32 Consumption { get; set; }

        public Int32 ConsumedQty { get; set; }

        public string BatchDetails { get; set; }

        public string CastingId { get; set; }

        public string ItemName { get; set; }

        public string ItemCode { get; set; }

        public Guid PurchaseItemID { get; set; }

        public Int32 Stock { get; set; }

        public Int32 ViewQty { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.DieCoreItem.
    /// </summary>
    public class CoreItem
    {
        public Int32 CoreBoxID { get; set; }

        public string CoreBoxName { get; set; }

        public Int32 Qty { get; set; }

        public Int32 CoreperCasting { get; set; }

        public Int32 ViewQty { get; set; }

        public Int32 Stock { get; set; }

        public Int32 CoreConsumption { get; set; }

        public Int32 CoreConsumedQty { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.ImagePathDetails; it holds only names and paths as
    /// strings and does no file access itself.
    /// </summary>
    public class PouringDoc
    {
        public string Photo { get; set; }
        public Int32 SrNo { get; set; }
        public string OriginalName { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Element type of PouringRequestContext.ImageDeleteDetails, holding a single string per entry.
    /// </summary>
    public class ImageDeletePouring
    {
        public string DeleteImage { get; set; }
    }

    public class CastingRegisterRequestContext
    {
        /// <summary>
        /// No range check: zero or negative PageNumber and PageSize are stored as given.
        /// </summary>
        public Int32 PageNumber { get; set; }

        public Int32 PageSize { get; set; }

        public string CastingName { get; set; }

        public Guid CastingId { get; set; }

        public Guid CustomerId { get; set; }

        public string DrawingNo { get; set; }

        public string OtherName { get; set; }

        public Int32 MetalId { get; set; }

        public Int32 PriorityID { get; set; }

        public Guid PatternId { get; set; }

        public Int32 EntityID { get; set; }

        public Int32 All { get; set; }

        public Int32 Block { get; set; }

        public string PlantIdString { get; set; }

        public Int32 IsForging { get; set; }

        public Int32 InitialLoad { get; set; }

        public bool IfActive { get; set; }

        /// <summary>
        /// CustomerGroup and chkCustomerGroup are separate bools; setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool CustomerGroup { get; set; }

        public bool chkCustomerGroup { get; set; }

        public Guid ComponentID { get; set; }

        /// <summary>
        /// An Int32 rather than a bool, unlike IfActive, so any integer is accepted.
        /// </summary>
        public Int32 IsDeleted { get; set; }

        public Int32 UserId { get; set; }

        public Int32 MatchBunchWt { get; set; }

        public Guid Dieid { get; set; }
    }

    public class CostEstimationRegisterRequestContext
    {
        /// <summary>
        /// entityId and plantId differ in case and type from the EntityId and PlantId members of
        /// PouringRequestContext; here plantId is a string.
        /// </summary>
        public Int32 entityId { get; set; }

        public string plantId { get; set; }

        public Int32 PageNumber { get; set; }

        public Int32 PageSize { get; set; }

        public Int32 InitialLoad { get; set; }

        public string CustomerName { get; set; }

        public Guid EvaluationSheetId { get; set; }

        public string ItemName { get; set; }

        public Guid InquiryId { get; set; }
    }
}
