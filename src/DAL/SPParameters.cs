namespace DAL
{
    /// <summary>
    /// Values of @Parameter that the repositories of this folder pass to their procedures.
    /// A member whose number nothing in src/ tells is 0, a number no caller passes.
    /// </summary>
    public class SPParameters
    {
        public const int SearchAll = 1; // the registers' grid of all records (Core_Inward_Register, WareHouse_Register, ...); no other caller of these procedures
        public const int GetTotalCount = 2; // the registers' total count / report (Core_Inward_Register and Mold_Transfer_Register report: 2); no other caller of these procedures
        public const int GetCoreTransferChallanNo = 0; // Material_Inward: nothing in src/ tells
        public const int GetCoretransfersliprpt = 0; // CORE_PRODUCTION: nothing in src/ tells
        public const int GetItemDet = 1; // MaterialSampleInspection: as SampleMaterialInspectionRegisterRepository.GetOnlySampleItemNameCode
        public const int GetSeries = 0; // Material_Inward: nothing in src/ tells
        public const int DownloadCastingPurchaseInward = 3; // the registers' download (Customer_Return_Register, Gate_In_Register, ...); no other caller of this procedure
        public const int CheckReturnSaleMatAgainstSeries = 0; // Material_Inward: nothing in src/ tells
        public const int CheckChallanNoDoneReturnToCustomer = 0; // Material_Inward: nothing in src/ tells
        public const int CheckForPurchaseInvoiceForInward = 0; // PurchaseInvoiceMaster: nothing in src/ tells
        public const int GetCastingInwardHeatDetails = 0; // Casting_Purchase_Inward_Register: nothing in src/ tells
    }
}
