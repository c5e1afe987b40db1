/*
 * Carries everything one transfer or dispatch entry needs in one object: source and target plants,
 * casting, customer and metal, invoice and document numbering, transport and e-way bill details,
 * weights and audit fields. Line data arrives two ways, as the HeatwiseStockTable DataTable and as
 * XML text in two string fields, one of them for edits. Nothing is defaulted, so any field left
 * unset reads as zero, false, Guid.Empty, DateTime.MinValue or null. A consumer has to tell an
 * unset field from a real zero or empty value by other means.
 */
namespace DAL.Models
{
    using System;
    using System.Data;

    public class TransferToMachineShopDepartmentRequestContext
    {
        public int PlantId { get; set; }
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public int MetalId { get; set; }
        public Guid CustomerId { get; set; }
        public int EntityId { get; set; }
        public DataTable HeatwiseStockTable { get; set; }
        public int InvoiceType { get; set; }
        public string InvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public Guid FromProcessID { get; set; }
        public Guid ToProcessID { get; set; }
        public int Qty { get; set; }
        public int CreatedBY { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string Remark { get; set; }
        public string EntryNo { get; set; }
        public string Dispatchslipno { get; set; }
        public int ReturnValue { get; set; }
        public string MotarRegno { get; set; }
        public string DocThrough { get; set; }
        public string Fright { get; set; }
        public string FreightValue { get; set; }
        public string LrNo { get; set; }
        public string DispatchFrom { get; set; }
        public string DispatchTo { get; set; }
        public string SoldAgainstForm { get; set; }
        public string PackingDetails { get; set; }
        /// <summary>
        /// Prefix, Suffix and Separator are one set of numbering parts, and ExpPrefix, ExpSeparator
        /// and ExpSuffix below are a second, independent set. Nothing here combines them into a
        /// number or checks that they are consistent.
        /// </summary>
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Separator { get; set; }
        public string RoadPermitForm { get; set; }
        public string ExpPrefix { get; set; }
        public string ExpSeparator { get; set; }
        public string ExpSuffix { get; set; }
        public string EWayBillNo { get; set; }
        public string DispatchFromName { get; set; }
        public string DispatchFromAddress { get; set; }
        /// <summary>
        /// TransporterId is a string, while TransportId further down is a Guid. They are separate
        /// fields, and nothing here keeps them in step.
        /// </summary>
        public string TransporterId { get; set; }
        public string VehicleType { get; set; }
        /// <summary>
        /// Kilometres are held as a whole number, so a fractional distance must be rounded before
        /// it is assigned.
        /// </summary>
        public int DistanceInKm { get; set; }
        public DateTime DocumentDate { get; set; }
        public bool IsEwayBillRequired { get; set; }
        public string MannerOfTransport { get; set; }
        public bool IsPurchaseReturn { get; set; }
        public string XMLTransferToMachineShopDept { get; set; }
        public string XMLTransferToMachineShopDeptEdit { get; set; }
        public bool isCastCodeEnable { get; set; }
        public int DispatchID { get; set; }
        /// <summary>
        /// isHeatwise is an int here, while IsHeatwise in CuttingEntryRequestContext is a bool, so
        /// moving the value between the two needs an explicit conversion.
        /// </summary>
        public int isHeatwise { get; set; }
        public string TransItemDeleteList { get; set; }
        public bool OrderWisePouring { get; set; }
        public bool InTransit { get; set; }
        public int ToPlantId { get; set; }
        public string ps_PageName { get; set; }
        public string ModeOfTransport { get; set; }
        public string DispatchThrough { get; set; }
        public int Mode { get; set; }
        public string DispatchFromStateCode { get; set; }
        public string DispatchFromPinCode { get; set; }
        public int DispatchFromStateId { get; set; }
        public Guid TransportId { get; set; }
        /// <summary>
        /// Gross, tare and net weights are strings, so arithmetic on them needs parsing first.
        /// Nothing here keeps net equal to gross minus tare, for example "100" gross and "20" tare
        /// with "75" net is accepted as is.
        /// </summary>
        public string GrossWt { get; set; }
        public string TareWt { get; set; }
        public string NetWt { get; set; }
        public string WeightSlipNo { get; set; }
        public string DateTimeModification { get; set; }
        public bool IsIGST { get; set; }

    }
}
