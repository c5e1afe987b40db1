/*
 * Models a customer order save request along with the line DTOs it contains.
 * OrderMasterRequestContext holds header fields, third-page dispatch terms, typed lists, and
 * string members whose names pair with nine of those lists through an Xml suffix. It also has
 * three delete-list strings that have no list counterpart. The DTOs for casting items, processes,
 * images, charges, material, service, set and purchase-return items, special requirements and
 * required documents are attached only through those lists. Nothing here converts a list into its
 * string form, and a list that is never assigned is null rather than empty.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class OrderMasterRequestContext
    {
        /// <summary>
        /// CustomerOrderID is a non-nullable Guid, so an unassigned id is Guid.Empty; the same
        /// applies to every non-nullable Guid member in this file.
        /// </summary>
        public Guid CustomerOrderID { get; set; }
        public bool IsSameGSTINNo { get; set; }
        public Guid CustomerId { get; set; }

        public string CustomerAddress { get; set; }
        public string ShippingAddress { get; set; }
        public DateTime OrderDate { get; set; }
        /// <summary>
        /// RefQuotationNo is a Guid while RefQuotationNo1 is a string, so the two are set
        /// independently and neither is derived from the other.
        /// </summary>
        public Guid RefQuotationNo { get; set; }
        public string RefQuotationNo1 { get; set; }


        public DateTime ReceivedDate { get; set; }
        public string QuotationNo { get; set; }
        public string CustomerOrderNo { get; set; }
        public string OASrNo { get; set; }
        public string OANo { get; set; }
        public Guid TemplateId { get; set; }
        public string Remarks { get; set; }
        public int Days { get; set; }
        public int UserId { get; set; }
        public int EntityID { get; set; }
        public string Terms { get; set; }
        public Guid ShippingCustomerId { get; set; }
        public bool PrintShippingCustomer { get; set; }
        /// <summary>
        /// NetAmount, FinalTotalAmount and RoundedAmount are strings, so any parsing, summing or
        /// rounding happens outside this class.
        /// </summary>
        public string NetAmount { get; set; }
        public string FinalTotalAmount { get; set; }
        public string RoundedAmount { get; set; }
        public bool IsGST { get; set; }
        /// <summary>
        /// SupplierStatecode and StateId are separate ints, and nothing here compares them or
        /// derives IsGST or IsSameGSTINNo from them.
        /// </summary>
        public int SupplierStatecode { get; set; }
        public int StateId { get; set; }
        public Guid TaxLedgerTemplateId { get; set; }
        public bool ReverseChargeApplicable { get; set; }
        public int SeriesId { get; set; }

        public bool IfSampleSeries { get; set; }

        //Third Page extra entities
        public string Transport { get; set; }
        public string DocThrough { get; set; }
        public string DespMode { get; set; }
        public string Insurance { get; set; }
        public string Inspection { get; set; }
        public string Packing { get; set; }
        public string Destination { get; set; }
        public string Freight { get; set; }
        public string Testing { get; set; }
        /// <summary>
        /// IsPaid is an int, not a bool, so it is not limited to two values.
        /// </summary>
        public int IsPaid { get; set; }
        public string WORemarks { get; set; }
        public int PatternCastingPlantId { get; set; }
        /// <summary>
        /// Order_Trans_Table, SpRequirementOrder_Trans_Table and DocRequired_Trans_Table are plain
        /// strings, so any table data in them must be serialized by the caller.
        /// </summary>
        public string Order_Trans_Table { get; set; }
        public string SpRequirementOrder_Trans_Table { get; set; }
        public string DocRequired_Trans_Table { get; set; }
        public Guid TransportId { get; set; }
        public string PaymentTerm { get; set; }
        public string PortCode { get; set; }
        public int Mode { get; set; }
        public Guid ContactId { get; set; }
        public string PersonName { get; set; }

        public string ContactNo { get; set; }
        public string ContactEmail { get; set; }
        public bool OrderApprovalRequire { get; set; }
        public string PageName { get; set; }
        public int ItemType { get; set; }
        public Guid CastingId { get; set; }

        //Lists
        public List<OrderItemDto> OrderItemList { get; set; }
        public List<OrderProcessDto> OrderProcessList { get; set; }
        public List<ImagePathDto1> ImageList { get; set; }
        public List<ImageDeleteDto1> DeleteImageList { get; set; }
        public List<OrderTaxDto> TaxValuesList { get; set; }
        public List<OrderMaterialItemDto> MaterialItemList { get; set; }
        public List<OrderServiceItemDto> ServiceItemList { get; set; }
        public List<OrderSetItemDto> SetItemList { get; set; }
        public List<OrderPurchaseReturnDto> PurchaseReturnList { get; set; }

        /// <summary>
        /// SpecialRequirementList and DocRequiredList have no Xml string counterpart below, unlike
        /// each list above them.
        /// </summary>
        public List<SpecialRequirementDto> SpecialRequirementList { get; set; }
        public List<DocRequiredDto> DocRequiredList { get; set; }

        //Xmls
        public string OrderItemListXml { get; set; }
        public string OrderProcessListXml { get; set; }
        public string ImageListXml { get; set; }
        public string DeleteImageListXml { get; set; }
        public string TaxValuesListXml { get; set; }
        public string MaterialItemListXml { get; set; }
        public string ServiceItemListXml { get; set; }
        public string SetItemListXml { get; set; }
        public string PurchaseReturnListXml { get; set; }
        /// <summary>
        /// OrderTransDeleteList, OrderServiceDeleteList and OrderSetDeleteList are strings with no
        /// matching typed list, and nothing in this class fills them.
        /// </summary>
        public string OrderTransDeleteList { get; set; }
        public string OrderServiceDeleteList { get; set; }
        public string OrderSetDeleteList { get; set; }
    }

    /// <summary>
    /// Represents one casting line on the order. Its weights, quantities, rates and amounts are
    /// strings, so arithmetic on them needs parsing first, while MetalID, Currency and CondOfSupply
    /// are ints.
    /// </summary>
    public class OrderItemDto
    {
        public Guid CastingId { get; set; }
        public Guid PartId { get; set; }
        public int SrNo { get; set; }
        public string Metal { get; set; }
        public string DrawingNo { get; set; }
        public string ApproxWeight { get; set; }
        public string UOM { get; set; }

        public string RequiredQty { get; set; }
        public string CustomerRates { get; set; }
        /// <summary>
        /// DeliveryDate and IntCommitDate are non-nullable, so an unset date arrives as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DeliveryDate { get; set; }

        public string TotalWeight { get; set; }
        public string Amount { get; set; }
        public string ProcessTotal { get; set; }
        public string TotalAmount { get; set; }
        public int MetalID { get; set; }
        public string TCRequire { get; set; }
        public string LineNo { get; set; }
        public string ItemDescription { get; set; }
        public int CondOfSupply { get; set; }

        public string Tolerance { get; set; }
        public Boolean ToleranceOn { get; set; }
        public int ToleranceType { get; set; }

        public Boolean IsShortclose { get; set; }

        public int Currency { get; set; }
        public Guid OrderTranseId { get; set; }
        public string TariffCode { get; set; }
        public Guid TDCId { get; set; }
        public DateTime IntCommitDate { get; set; }
        public int SpecialRequirementValue { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// ScheduleID is the only nullable Guid on this line, so it can be absent, while the other
        /// Guids fall back to Guid.Empty.
        /// </summary>
        public Nullable<Guid> ScheduleID { get; set; }
        public Boolean LDClause { get; set; }
        public int OrderStatus { get; set; }
        public string HSNIGST { get; set; }
        public bool OpenSch { get; set; }
        public Guid RateContractId { get; set; }
        public Guid UOMId { get; set; }
        /// <summary>
        /// Inhouseqty and Outsourceqty are ints while RequiredQty above is a string, so the two
        /// forms are held independently of each other.
        /// </summary>
        public int Inhouseqty { get; set; }
        public int Outsourceqty { get; set; }
    }

    /// <summary>
    /// Represents one process charge row, linked to a casting through CastingID and to a process
    /// through ProcessID. Its totals are strings, as on OrderItemDto.
    /// </summary>
    public class OrderProcessDto
    {
        public int SrNo { get; set; }
        public string CastingName { get; set; }
        public string ProcessName { get; set; }
        public string UOM { get; set; }
        public string ProcessTotal { get; set; }
        public string TotalAmount { get; set; }
        public int ProcessID { get; set; }
        public Guid CastingID { get; set; }
    }


    /// <summary>
    /// Represents an image attached to the order, described only by a path and a type string.
    /// </summary>
    public class ImagePathDto1
    {
        public string ImagePath { get; set; }
        public string ImageType { get; set; }
    }

    /// <summary>
    /// Identifies an image to remove by its path alone, since it carries no id.
    /// </summary>
    public class ImageDeleteDto1
    {
        public string ImagePath { get; set; }
    }

    /// <summary>
    /// Represents an other-charge row. ChargesValue and TaxAmount are decimals, unlike the string
    /// amounts on the item lines, and IsTaxable is stored per row.
    /// </summary>
    public class OrderTaxDto
    {
        public int SrNo { get; set; }
        public string ChargesName { get; set; }
        public decimal ChargesValue { get; set; }
        public string Remarks { get; set; }
        public Boolean IsTaxable { get; set; }
        public decimal TaxAmount { get; set; }
        public Guid OtherChargesId { get; set; }

    }

    /// <summary>
    /// Represents a material item line. Its quantity, rate and total are strings, while the GST
    /// amounts and percentages are decimals.
    /// </summary>
    public class OrderMaterialItemDto
    {
        public int SrNo { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public Guid PurchaseItemId { get; set; }
        public string ItemRequiredQty { get; set; }
        public string CustomerRates { get; set; }
        public string UOM { get; set; }
        public Guid ItemUOM { get; set; }
        public Guid OrderTranseId { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string TCRequire { get; set; }
        public Boolean IsShortclose { get; set; }
        public string CurrencySymbol { get; set; }
        public int Currency { get; set; }
        public string LineNum { get; set; }
        public Boolean IsDispatched { get; set; }
        public string Tariffcode { get; set; }

        /// <summary>
        /// CGST, SGST and IGST amounts sit beside their percentage fields, and nothing here derives
        /// one from the other. For example, a CGSTPER of 9 does not fill CGST by itself.
        /// </summary>
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal IGST { get; set; }
        public decimal CGSTPER { get; set; }
        public decimal SGSTPER { get; set; }
        public decimal IGSTPER { get; set; }

        public string Tolerance { get; set; }
        public Boolean ToleranceOn { get; set; }
        public int ToleranceType { get; set; }

        public string TotalAmount { get; set; }
    }

    /// <summary>
    /// Represents a service line with an int Qty and decimal Rate and TotalAmount. TotalAmount is
    /// not computed here, so a line with Qty 3 at Rate 100 only shows 300 if the caller sets it.
    /// </summary>
    public class OrderServiceItemDto
    {
        public int SrNo { get; set; }
        public Guid ServiceItemId { get; set; }
        public string ServiceItemName { get; set; }
        public string ServiceItemCode { get; set; }
        public int Qty { get; set; } //RequiredQty
        public decimal Rate { get; set; }   //CustomerRates
        public string UOM { get; set; }
        public Guid UOMId { get; set; }
        public decimal TotalAmount { get; set; }
        public string Remarks { get; set; }
        public Guid OrderServiceItemID { get; set; }
        public Boolean IsShortClose { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int Currency { get; set; }
        public string LineNo { get; set; }
        public string TariffCode { get; set; }

        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal IGST { get; set; }
        /// <summary>
        /// These percentage names end in Per here but in PER on OrderMaterialItemDto, which matters
        /// to any case-sensitive mapping by name.
        /// </summary>
        public decimal CGSTPer { get; set; }
        public decimal SGSTPer { get; set; }
        public decimal IGSTPer { get; set; }
    }

    /// <summary>
    /// Represents a set line with an int RequiredQty and decimal Rate and TotalAmountSet. Unlike
    /// the service and material lines, it has no GST fields.
    /// </summary>
    public class OrderSetItemDto
    {
        public int SrNo { get; set; }
        public Guid SetId { get; set; }
        public string SetName { get; set; }
        public string SetCode { get; set; }
        public int RequiredQty { get; set; }
        public decimal Rate { get; set; }
        public string UOM { get; set; }
        public Guid UOMId { get; set; }
        public decimal TotalAmountSet { get; set; }
        public string Remarks { get; set; }
        public Guid OrderSetItemTransID { get; set; }
        public Boolean IsShortClose { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int Currency { get; set; }
        public string LineNo { get; set; }
    }

    /// <summary>
    /// Represents a purchase-return line. Qty is a decimal here, unlike the int quantities on the
    /// service and set lines, so fractional quantities fit.
    /// </summary>
    public class OrderPurchaseReturnDto
    {
        public int SrNo { get; set; }
        public Guid PurchaseItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public decimal Qty { get; set; }
        public string UOM { get; set; }
        public Guid UOMId { get; set; }
        public string Remarks { get; set; }
        public Guid OrderPurchaseReturnId { get; set; }
    }

    /// <summary>
    /// Represents a special requirement row. Charges is a string, and DisplaySpReqInReport is kept
    /// separately for each row.
    /// </summary>
    public class SpecialRequirementDto
    {
        public int SrNo { get; set; }
        public Guid SPRequirementId { get; set; }
        public string Charges { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public Boolean DisplaySpReqInReport { get; set; }
        public Guid UOMID { get; set; }
    }

    /// <summary>
    /// Carries only a serial number and the required document's id; no description is held with it.
    /// </summary>
    public class DocRequiredDto
    {
        public int SrNo { get; set; }
        public Guid DocRequiredId { get; set; }
    }
}
