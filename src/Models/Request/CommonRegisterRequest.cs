/*
 * Declares several independent request classes that only hold values. Each member is a public
 * auto-implemented property with get and set, and no class has a constructor, method or
 * validation, so whatever a caller assigns is passed on unchanged. Unassigned properties keep
 * their type defaults: an int reads 0, a DateTime reads DateTime.MinValue, a Guid reads the
 * default Guid, and string and List properties read null. The only class that refers to another is
 * SpectroConfigRequestContext, which holds lists of the two SpectroConfig types.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    #region RFQRegisterRequestContext
    /// <summary>
    /// Value-type members cannot be null, so a reader cannot tell an unset SeriesId, MasterId or
    /// RFQId from one set to 0. CreatedBy is a string while DeletedBy is an int, so values cannot
    /// be moved between those two properties without conversion.
    /// </summary>
    public class RFQRegisterRequestContext
    {
        public int SeriesId { get; set; }
        public Guid SupplierId { get; set; }
        public int MasterId { get; set; }
        /// <summary>
        /// FromDate and ToDate are independent. Nothing here requires FromDate to precede ToDate or
        /// fills either one when it is left unset.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public int EntityId { get; set; }
        public int RFQId { get; set; }
        public string SeriesName { get; set; }
        public string RFQNo { get; set; }
        public string SupplierName { get; set; }
        public string CreatedBy { get; set; }
        public int DeletedBy { get; set; }
    }
    #endregion
    #region SpectroConfigDto
    public class SpectroConfigRequestContext
    {
        /// <summary>
        /// Both lists start as null rather than empty, so a consumer must check for null before
        /// iterating when a request arrives with either list missing.
        /// </summary>
        public List<SpectroConfigDto> SpectroConfigList { get; set; }
        public List<SpectroConfigPhyDto> SpectroConfigPhyList { get; set; }
    }
    public class SpectroConfigDto
    {
        public string ElementId { get; set; }
        public bool IsDisplay { get; set; }
        /// <summary>
        /// ColumnNo, RowNumber and ColumnNumber are three separate int properties, so setting
        /// ColumnNo does not change ColumnNumber.
        /// </summary>
        public int ColumnNo { get; set; }
        public int RowNumber { get; set; }
        public int ColumnNumber { get; set; }
        public string Element { get; set; }
    }
    public class SpectroConfigPhyDto
    {
        public string ElementId { get; set; }
        public int ColumnNo { get; set; }
    }
    #endregion
    #region SupplierQuotationRegisterRequestContext
    public class SupplierQuotationRegisterRequestContext
    {
        public int SeriesId { get; set; }
        public Guid SupplierId { get; set; }
        public int MasterId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public int EntityId { get; set; }
        /// <summary>
        /// QuotationId is a long while SeriesId and MasterId are int, so assigning QuotationId to
        /// an int needs an explicit cast and can lose values above the int range.
        /// </summary>
        public long QuotationId { get; set; }
    }
    #endregion
    #region SupplierBillBookingRegisterRequestContext
    public class SupplierBillBookingRegisterRequestContext
    {
        public int EntityId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        /// <summary>
        /// PlantString and PlantId are both strings here, whereas other request classes in this
        /// namespace declare PlantId as int or long, so values moving between these classes need
        /// conversion.
        /// </summary>
        public string PlantString { get; set; }

        public Guid CustomerId { get; set; }

        public string Type { get; set; }

        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public Guid SupplierId { get; set; }

        public Guid PurchaseItemId { get; set; }

        public Guid PurchaseInvoiceId { get; set; }

        public string ItemName { get; set; }

        public int SeriesId { get; set; }

        public string PlantId { get; set; }

        public Guid PoId { get; set; }

        public int SeriesType { get; set; }

        public string ModuleName { get; set; }

        public string Name { get; set; }
        public string CreatedBy { get; set; }
        public int UserId { get; set; }
        public string PageName { get; set; }
    }
    #endregion

    #region QuotationCompare
    /// <summary>
    /// QuotationId and quotationCompareId are both long and are independent of each other.
    /// IsQuotationPrepare is an int rather than a bool, so it can store any integer, not just 0 and
    /// 1.
    /// </summary>
    public class QuotationCompareRegisterRequestContest
    {
        public int EntityId { get; set; }

        public int IsQuotationPrepare { get; set; }

        public Guid SupplierId { get; set; }

        public int MasterId { get; set; }

        public long QuotationId { get; set; }

        public Guid PurchaseItemId { get; set; }

        public long quotationCompareId { get; set; }

        public string CreatedBy { get; set; }

        public string RFQNo { get; set; }

        public string ItemName { get; set; }
    }
    #endregion
    #region BOMRegisterRequestContest
    public class BOMRegisterRequestContest
    {
        public int EntityId { get; set; }
        public Guid PurchaseItemId { get; set; }
        public string PageType { get; set; }
        public string BOMTypeId { get; set; }
        public string CastingId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        /// <summary>
        /// CastingId is a string while Casting_Id is a Guid; they are separate properties and
        /// neither is derived from the other.
        /// </summary>
        public Guid Casting_Id { get; set; }
        public string CastingName { get; set; }
        public long MetalId { get; set; }
        public int IsForPouring { get; set; }
        public string BomName { get; set; }
        public string BomCode { get; set; }
        /// <summary>
        /// All, Block, IsForPouring and IsDeleted are ints while IsAssembly is a bool, so those int
        /// flags accept any integer and default to 0.
        /// </summary>
        public int All { get; set; }
        public int Block { get; set; }
        public string PlantString { get; set; }
        public string BOQId { get; set; }
        public string OtherName { get; set; }
        public string BOMForName { get; set; }
        public string MetalName { get; set; }
        public string ItemName { get; set; }
        public string BomNameText { get; set; }
        public string BomCodeText { get; set; }
        public string LabelOtherName { get; set; }
        public string CreatedBy { get; set; }
        public int IsDeleted { get; set; }
        public int DeletedBy { get; set; }
        public bool IsAssembly { get; set; }
    }
    #endregion
    #region
    public class CastingPurchaseInwadRequestContext
    {
        public int SeriesType { get; set; }

        /// <summary>
        /// PlantId is a long here, and PlantIdString is a separate string, so this class never
        /// fills one from the other.
        /// </summary>
        public long PlantId { get; set; }

        public Guid PurchaseItemId { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public string RefDocNo { get; set; }

        public Guid SupplierId { get; set; }

        public int SeriesId { get; set; }

        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public int PageType { get; set; }

        public string PlantIdString { get; set; }


        public int EntityId { get; set; }


        public Guid CastingId { get; set; }

        public Guid InwardId { get; set; }

        public int Parameter { get; set; }
 
        public int BatchId { get; set; }

        public string HeatCode { get; set; }

        public Guid PurchaseOrderId { get; set; }
        public int MetalId { get; set; }
    }
    #endregion
    
}
