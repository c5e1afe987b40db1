using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    /// <summary>
    /// Melting entry payload. Text fields start as "" rather than null. Every list starts null, so
    /// check it before enumerating.
    /// </summary>
    public class GetUpdateMeltingEntryWeb
    {
        public string BatchNo { get; set; } = "";
        public string Furnace { get; set; } = "";
        public string Shift { get; set; } = "";
        public string OurEntryNo { get; set; } = "";
        public string LogsheetNo { get; set; } = "";
        public string TimeDuration { get; set; } = "";
        public string Reason { get; set; } = "";
        public string FurnaceReadingDiff { get; set; } = "";
        public string MeterReadingDiff { get; set; } = "";
        public string FurnaceMultiplicationFactor { get; set; } = "";
        public string MeterMultiplicationFactor { get; set; } = "";
        public string MeltingTemp { get; set; } = "";
        public string FirstBoxPouringTemp { get; set; } = "";
        public string LastBoxPouringTemp { get; set; } = "";
        public List<TappingDetail> TappingDetails { get; set; }
        public List<LiningDetails> LiningDetails { get; set; }
        public List<RREntryTable> RREntry { get; set; }
        public string FurnaceReadingStart { get; set; } = "";
        public string FurnaceReadingEnd { get; set; } = "";
        public string MeterReadingStart { get; set; } = "";
        public string MeterReadingEnd { get; set; } = "";
        public string ElectricMeterReadingUnitConsumed { get; set; } = "";
        public string FurnaceUnitConsumed { get; set; } = "";
        /// <summary>
        /// Loss figures are doubles, unlike the whole-number rejection quantities below.
        /// </summary>
        public double loss_Per { get; set; }
        public double loss_KG { get; set; }
        /// <summary>
        /// Held as text, separate from the DateTime ModifiedOn further down; nothing here keeps the
        /// two in step.
        /// </summary>
        public string ModifiedDateTime { get; set; } = "";
        /// <summary>
        /// Typed as object, so these hold whatever the caller supplies (text, number or null);
        /// check the runtime type before casting.
        /// </summary>
        public object LadleId { get; set; }
        public object CustomerCode { get; set; }
        public object Metalname { get; set; }
        public object ChargeName { get; set; }
        public string Charge { get; set; }
        public int RejQnty { get; set; }
        public int RejectedQtyweight { get; set; }
        public int MetalID { get; set; }
        public int BatchID { get; set; }
        public double TotallossKG { get; set; }
        public double TotallossPER { get; set; }
        public int CreatedBY { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBY { get; set; }
        public int EntityId { get; set; }
        public int NoofHeat { get; set; }
        public int Furnaceid { get; set; }
        public int EmployeeId { get; set; }
        public int PourQtyID { get; set; }
        public string PurchaseItemId { get; set; } = "";
        public int initialLoad { get; set; }
        public double TotalChargingQnty { get; set; }
        /// <summary>
        /// DateTime values left unset stay DateTime.MinValue, not null, so an empty date cannot be
        /// told apart from that minimum.
        /// </summary>
        public DateTime ProductionDate { get; set; }
        public DateTime CreatedON { get; set; }
        public DateTime ModifiedOn { get; set; }
        public DateTime DeletedOn { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime SuperHeatTime { get; set; }
        public bool IsCastCodeEnable { get; set; }
        public bool ConsumptionMethod { get; set; }
        public bool IsHeatwise { get; set; }
        public bool IsMolding { get; set; }
        public bool isPouring { get; set; }
        /// <summary>
        /// The two charge lists share their row fields. The update row type adds stockqtydiff,
        /// consumptionID and a nullable modifiedon.
        /// </summary>
        public List<ChargeEntryTable> chargeEntry { get; set; }
        public List<UpdChargeEntryTable> UPDATECHARGEENTRY { get; set; }
        public int PlantId { get; set; }
        public int PlanMasterID { get; set; }
        public bool AssemblyNotFetch { get; set; }
        public bool IsMeltConvertToRR { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public double TotalChargingEntry { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Text form of the plant filter, held alongside the numeric PlantId.
        /// </summary>
        public string PlantIdString { get; set; }
        public int NoOfLinings { get; set; }
        public List<MeltingDoc> ImagePathDetails { get; set; }
        public List<ImageDelete> ImageDeleteDetails { get; set; }
        public bool ISCORRECTIONWISE { get; set; }
        public int ISTYPE { get; set; }
        public bool IsCastLyt { get; set; }
    }
    /// <summary>
    /// Wraps the batch-wise stock so a charge row can carry its batch breakdown.
    /// </summary>
    public class BatchDetail
    {
        public ItemWiseBatchWiseStock ItemWiseBatchWiseStock { get; set; }
    }
    public class ChargeEntryTable
    {
        public int batchid { get; set; }
        /// <summary>
        /// purchaseitemid is a Guid here, but PurchaseItemId on the entry is a string, so values
        /// must be converted between them.
        /// </summary>
        public Guid purchaseitemid { get; set; }
        public int metalid { get; set; }
        public double chargingQnty { get; set; }
        public string Charge { get; set; }
        public bool ExcludeInConsumption { get; set; }
        public BatchDetail BatchDetails { get; set; }
        public double stockqty { get; set; }
        public double consumptionqty { get; set; }
        public string chargeName { get; set; }
    }
    public class UpdChargeEntryTable
    {
        public int batchid { get; set; }
        public Guid purchaseitemid { get; set; }
        public int metalid { get; set; }
        public double chargingQnty { get; set; }
        public string Charge { get; set; }
        public bool ExcludeInConsumption { get; set; }
        public BatchDetail BatchDetails { get; set; }
        public double stockqty { get; set; }
        public double consumptionqty { get; set; }
        public string chargeName { get; set; }
        public double stockqtydiff { get; set; }
        public int consumptionID { get; set; }
        /// <summary>
        /// Nullable, so a missing modification time is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? modifiedon { get; set; }
    }
    public class ItemWiseBatchWiseStock
    {
        /// <summary>
        /// Null until assigned; check it before iterating.
        /// </summary>
        public List<Row> row { get; set; }
    }
    public class Row
    {
        public int RawBatchId { get; set; }
        public string RawBatchNo { get; set; }
        public double BatchStock { get; set; }
        public Guid PurchaseItemId { get; set; }
        public double Qty { get; set; }
        public double TransactionQty { get; set; }
        public double ConsumptionQty { get; set; }
        public Guid ConsumptionBatchId { get; set; }
        public double ActualQty { get; set; }
    }

    /// <summary>
    /// RRQty, chargingQnty, stockqty and batchid are strings, while ratio and Stock are doubles.
    /// Parse the strings before doing arithmetic; an empty string will not parse as a number.
    /// </summary>
    public class RREntryTable
    {
        public Guid purchaseItemId { get; set; }
        public string ItemName { get; set; }
        public int MetalID { get; set; }
        public double ratio { get; set; }
        public int ChargeID { get; set; }
        public string ChargeName { get; set; }
        public double Stock { get; set; }
        public double StockTemp { get; set; }
        /// <summary>
        /// Text here, unlike the BatchDetail object carried on charge rows.
        /// </summary>
        public string BatchDetails { get; set; }
        public string Type { get; set; }
        public string RRQty { get; set; }
        public int RRType { get; set; }
        public string hidenqtyRR { get; set; }
        public string batchid { get; set; }
        public string chargingQnty { get; set; }
        public string stockqty { get; set; }

    }
    public class TappingDetail
    {
        public int ID { get; set; }
        public int BatchId { get; set; }
        public string SuperAdmin { get; set; }
        public string SrNo { get; set; }
        public bool CheckBox { get; set; }
        public string LadleId { get; set; }
        public double Temp { get; set; }
        public double StartTemp { get; set; }
        public string LadleName { get; set; }
        public string TappingTimeView { get; set; }
        /// <summary>
        /// TappingTime holds the DateTime; TappingTimeView holds a separate text form.
        /// </summary>
        public DateTime TappingTime { get; set; }
        public string SuperAdminValue { get; set; }
        public string FiringTime { get; set; }
        /// <summary>
        /// Counts kept as strings; parse them before comparing numerically.
        /// </summary>
        public string NoOfHeat { get; set; }
        public string HangingSec { get; set; }
        public int NoOfLinings { get; set; }
    }
    public class LiningDetails
    {
        public int NoOfLinings { get; set; }
        public string LadleId { get; set; }
        /// <summary>
        /// Tap counts and the difference are strings; parse them before doing arithmetic.
        /// </summary>
        public string OriginalNoOfTapping { get; set; }
        public string Diffrence { get; set; }
        public string TapDetails { get; set; }
        public bool ValueResetTrueFalse { get; set; }
    }
    /// <summary>
    /// Describes one uploaded melting image.
    /// </summary>
    public class MeltingDoc
    {
        public string Photo { get; set; }
        public int SrNo { get; set; }
        public string OriginalName { get; set; }
        public string FileName { get; set; }

        public string FilePath { get; set; }
    }
    /// <summary>
    /// Names one image to remove.
    /// </summary>
    public class ImageDelete
    {
        public string DeleteImage { get; set; }
    }
}
