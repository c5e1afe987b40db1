/*
 * Keeps stored procedure names as string constants, so calling code refers to a procedure through
 * a field such as StoredProcedure.Casting_Register instead of repeating a literal. Every value is
 * spelled exactly like its field, prefixes and casing included, so the field name shows the exact
 * string that is sent. The fields are const, so they belong to the type rather than to instances,
 * and the class holds no state or logic. The #region blocks only group fields in an editor. They
 * change nothing in compiled code and do not limit which command a field may be used with.
 */
namespace DAL.Models
{
    /// <summary>
    /// A const string is copied into each compiled call site. Changing a value here therefore
    /// reaches another assembly only after that assembly is rebuilt. Renaming a field instead
    /// breaks the build wherever it is used, which turns every caller into a compile error that can
    /// be followed.
    /// </summary>
    public class StoredProcedure
    {
        /// <summary>
        /// These eight fields come before the first #region block. Assigning any field of this
        /// class to SQLRequestContext.CommandText sends it as a procedure name, because that class
        /// defaults CommandType to StoredProcedure. Switching the command type to Text would make
        /// the same string be read as SQL instead.
        /// </summary>
        public const string Fetchcustomernamecode = "Fetchcustomernamecode";
        public const string CostingReportOptimise = "CostingReportOptimise";
        public const string CostingReportForAssembly = "CostingReportForAssembly";
        public const string MoldLineWisePlanningAnalysis = "MoldLineWisePlanningAnalysis";
        public const string Sp_DayWisePlanning = "Sp_DayWisePlanning";
        public const string MoldPlanningReport = "MoldPlanningReport";
        public const string CorePlanningReport = "CorePlanningReport";
        public const string DailyPlanningReport = "DailyPlanningReport";

        #region Casting

        /// <summary>
        /// Register and Master names for one subject are separate strings. Because both are plain
        /// strings, passing one where the other is meant still compiles, and the difference shows
        /// only when the command runs.
        /// </summary>
        public const string Casting_Register = "Casting_Register";
        public const string Casting_Master = "Casting_Master";

        #endregion

        #region  Contract

        /// <summary>
        /// Contract is also the start of Contract_Register and FetchContractDetailForDownload's
        /// neighbour, so a text search for the literal finds more than one field. Searching for the
        /// field reference finds the callers of a single name.
        /// </summary>
        public const string Contract_Register = "Contract_Register";
        public const string FetchContractDetailForDownload = "FetchContractDetailForDownload";
        public const string Contract = "Contract";

        #endregion

        #region Core

        /// <summary>
        /// This is the first of two regions labelled Core; the second sits under Moulding and holds
        /// different fields. Repeated region labels are legal, but field names must be unique
        /// across the whole class, so a new constant cannot reuse a name from either region.
        /// </summary>
        public const string Core_Register = "Core_Register";
        public const string CoreMaster = "CoreMaster";

        #endregion

        #region Customer

        public const string Customer_Register = "Customer_Register";
        public const string SP_Customer_Master = "SP_Customer_Master";

        #endregion

        #region Inquiry

        public const string Inquiry = "Inquiry";

        #endregion

        #region Foundry Return

        public const string Foundry_Returns_Register = "Foundry_Returns_Register";

        #endregion

        #region  Item

        public const string Purchase_Item_Master = "Purchase_Item_Master";

        #endregion

        #region Process Mapping

        public const string Part_Process_Mapping_Register = "Part_Process_Mapping_Register";
        public const string FetchCastingProcessMappingDetail = "FetchCastingProcessMappingDetail";

        #endregion

        #region Order

        public const string Order_Master = "Order_Master";

        #endregion

        #region Pattern

        /// <summary>
        /// The Pattern region opened just above stays open until after BOM. It nests Order without
        /// Pattern, which in turn holds every region from Purchase Item through Invoice Against
        /// Order, so collapsing it in an editor hides all of them. Every #region needs a matching
        /// #endregion or the file does not compile, so adding or removing one means adjusting its
        /// partner among the four closing lines after BOM.
        /// </summary>
        public const string Pattern_Register = "Pattern_Register";
        public const string Pattern_Master = "Pattern_Master";
        public const string SP_StoreLocation = "SP_StoreLocation";
        public const string MoldBox = "MoldBox";
        public const string Sp_MethodMasterRegister = "Sp_MethodMasterRegister";

        #region Order without Pattern

        #region Purchase Item

        public const string Purchase_Item_Register = "Purchase_Item_Register";
        public const string ServiceItem_Register = "ServiceItem_Register";
        public const string ServiceItemMasterSP = "ServiceItemMasterSP";

        #endregion

        #region  GatePass Outward

        public const string Gatepass_Out_Register = "Gatepass_Out_Register";
        public const string SP_Outward = "SP_Outward";

        #endregion

        #region Customer Pattern Return

        public const string CustomerPatternReturn = "CustomerPatternReturn";

        #endregion

        #region Material Inward

        public const string Material_Inward = "Material_Inward";

        #endregion

        #region  Pattern Dimension

        public const string SP_PatternDimn = "SP_PatternDimn";

        #endregion

        #region Material Inward Register

        public const string MaterialInwardRegister_ComboFill = "MaterialInwardRegister_ComboFill";
        public const string Raw_Material_Inward_Register = "Raw_Material_Inward_Register";

        #endregion

        #region Pattern Inspection

        public const string PatternInspection = "PatternInspection";

        #endregion

        #region Purchase order


        public const string PurchaseOrderAmendLetterRDLC = "PurchaseOrderAmendLetterRDLC";
        public const string SP_PurchaseOrder_Master = "SP_PurchaseOrder_Master";

        #endregion

        #region  Pattern Issue

        public const string PatterIssue = "PatterIssue";
        public const string FetchPatternIssueDataForDownload = "FetchPatternIssueDataForDownload";

        #endregion

        #region Pattern Return

        public const string PatternReturn = "PatternReturn";
        /// <summary>
        /// HRPayRoll sits in the Pattern Return region, so a field's region is not a reliable guide
        /// to its subject; go by the field name alone.
        /// </summary>
        public const string HRPayRoll = "HRPayRoll";

        #endregion

        #region Pattern Rework

        public const string PatternRework = "PatternRework";

        #endregion

        #region Invoice Against Order

        #region Bill Pass

        public const string Bill_Pass_Register = "Bill_Pass_Register";
        public const string InvoiceBillPass = "InvoiceBillPass";

        #endregion

        #region BOM

        public const string BOM = "BOM";

        #endregion

        #endregion

        #endregion

        #endregion

        #region Purchase

        #region RFQ

        /// <summary>
        /// SP_RFQ and Rfq_Register differ in casing as well as in suffix. C# string comparison with
        /// == or in a switch is ordinal and case-sensitive, so code that matches incoming names
        /// against these fields must use the exact casing written here.
        /// </summary>
        public const string SP_RFQ = "SP_RFQ";
        public const string RFQBulkUpdate = "RFQBulkUpdate";

        #endregion

        #region Supplier Approval

        public const string MaterialSampleInspection = "MaterialSampleInspection";
        public const string Supplier_Approval_Register = "Supplier_Approval_Register";
        public const string Supplier_Approval = "Supplier_Approval";

        #endregion

        #region Supplier Quotation

        public const string Supplier_Quotation_Register = "Supplier_Quotation_Register";

        #endregion

        #region RFQ Register

        public const string Rfq_Register = "Rfq_Register";

        #endregion

        #region Purchase Order

        /// <summary>
        /// This class has nine fields that begin with EditLog, spread across the purchase, heat
        /// treatment, machine shop, process perform, job out, job return, melting, molding and
        /// de-assemble areas. Each is its own string, so a new subject needs its own field.
        /// </summary>
        public const string EditLogPurchase = "EditLogPurchase";

        #endregion

        #region Material Inward(21-07-2021)

        /// <summary>
        /// The ComboFill fields are separate strings from the register names that share their stem,
        /// here and at MaterialInwardRegister_ComboFill and IndentRegister_ComboFill. Swapping one
        /// for the other still compiles.
        /// </summary>
        public const string Casting_Purchase_Inward_Register = "Casting_Purchase_Inward_Register";
        public const string PurchaseInvoiceMaster = "PurchaseInvoiceMaster";
        public const string ManageRejection = "ManageRejection";
        public const string Casting_Purchase_Inward_ComboFill = "Casting_Purchase_Inward_ComboFill";

        #endregion

        #endregion

        #region Sales

        #region GRN(Customer Grn)

        public const string Customer_Grn_Register = "Customer_Grn_Register";
        public const string CustomerReturn = "CustomerReturn";

        #endregion

        #region Customer Return

        public const string Customer_Return_Register = "Customer_Return_Register";
        #endregion

        #endregion

        #region Store

        #region Configuration

        public const string ConfigurationSetting = "ConfigurationSetting";

        #endregion

        #region GateIn

        public const string GateIn = "GateIn";
        public const string Gate_In_Register = "Gate_In_Register";

        #endregion

        #region Inward

        public const string Inward = "Inward";
        public const string Gatepass_In_Register = "Gatepass_In_Register";

        #endregion

        #region Inventory

        public const string Inventory = "Inventory";

        #endregion

        #endregion

        #region Machine Shop

        #region Machine Shop Inward

        /// <summary>
        /// Three fields share the MachineShopInward_ stem and differ only in suffix. Since each
        /// value equals its name, the suffix is part of the name that must exist in the database.
        /// </summary>
        public const string MachineShopInward_Register = "MachineShopInward_Register";
        public const string MachineShopInward_StockCheck = "MachineShopInward_StockCheck";
        public const string MachineShopInward_SELECT = "MachineShopInward_SELECT";
        public const string SPMaterialInspection = "SPMaterialInspection";
        public const string Inspection_Intimation_Register = "Inspection_Intimation_Register";
        // named nowhere else in src/: the name is the constant's, as for every procedure here
        public const string MachiningTragetVSActualReport = "MachiningTragetVSActualReport";
        public const string ProductionTargetVSActualReport = "ProductionTargetVSActualReport";
        public const string MachiningConsumableReport = "MachiningConsumableReport";

        #endregion

        #endregion

        #region Moulding

        #region Core

        /// <summary>
        /// This second Core region is nested inside Moulding. CORE_PRODUCTION, CoreProductionEntry
        /// and Core_Production_Register, the last under Stores, differ in casing and separators, so
        /// each one is a distinct procedure name.
        /// </summary>
        public const string Core_Inward_Register = "Core_Inward_Register";
        public const string CORE_PRODUCTION = "CORE_PRODUCTION";
        public const string CoreProductionEntry = "CoreProductionEntry";
        public const string Core_Transfer_Register = "Core_Transfer_Register";
        public const string SandType_Master = "SandType_Master";

        #endregion

        #region Molding

        public const string Mold_Inward_Register = "Mold_Inward_Register";
        public const string Mold_Transfer_Register = "Mold_Transfer_Register";
        public const string MoldingEntry = "MoldingEntry";
        public const string SP_JobOut = "SP_JobOut";

        #endregion

        #endregion

        #region Store Indent

        #region Material Issue

        /// <summary>
        /// This Material Issue region under Store Indent holds only GRNReports. The Material_Issue
        /// fields sit in a second region with the same label under Stores.
        /// </summary>
        public const string GRNReports = "GRNReports";

        #endregion

        #region Indent

        /// <summary>
        /// SP_Store_Indent here and SP_Indent under Stores live in two regions both labelled
        /// Indent, and they are different strings.
        /// </summary>
        public const string SP_Store_Indent = "SP_Store_Indent";

        #endregion

        #region Material Requisition Note

        public const string Material_Requisition_Register = "Material_Requisition_Register";

        #endregion

        #region Material Transfer Note

        public const string Material_Forwarding_Note_Register = "Material_Forwarding_Note_Register";

        #endregion

        #region Store Return

        public const string StoreReturn = "StoreReturn";
        public const string Material_Return_Register = "Material_Return_Register";

        #endregion

        #region Return Register

        public const string IndentRegister_ComboFill = "IndentRegister_ComboFill";
        public const string Purchase_Indent_Register = "Purchase_Indent_Register";

        #endregion
        #region Sample Material Inspection
        public const string Sample_Material_Inspection_Register = "Sample_Material_Inspection_Register";

        #endregion
        #region Rejection Raw Material
        public const string RawMaterialRejection = "RawMaterialRejection";
        public const string Raw_Material_Rejection_Register = "Raw_Material_Rejection_Register";

        #endregion
        #region Warehouse
        public const string Sp_WareHouse = "Sp_WareHouse";
        public const string WareHouse_Register = "WareHouse_Register";

        #endregion
        #region Dispatch
        public const string Dispatch = "Dispatch";

        #endregion
        #region NewItemCreation

        public const string PurchaseItemTypeCategoryGroupDetails = "PurchaseItemTypeCategoryGroupDetails";
        #endregion

        #endregion

        #region Stores

        #region Employee

        /// <summary>
        /// Stores is a separate region from the earlier Store and Store Indent blocks. It stays
        /// open until after Process Perform, so it also encloses the Melting and Pouring region.
        /// Three #endregion lines there close Process Perform, Melting and Pouring, and Stores, in
        /// that order.
        /// </summary>
        public const string SP_EmployeeDetails = "SP_EmployeeDetails";

        #endregion

        #region Indent

        public const string SP_Indent = "SP_Indent";

        #endregion

        #region Material Issue

        public const string Material_Issue = "Material_Issue";
        public const string Material_Issue_Register = "Material_Issue_Register";
        public const string HeatWiseBatchwiseIssueConsumption = "HeatWiseBatchwiseIssueConsumption";
        public const string DepartmentWiseMaterialIssueReport = "DepartmentWiseMaterialIssueReport";

        #endregion

        #region Boq consumption

        /// <summary>
        /// Boq_Consumption, BOQ and APP_BOQ differ in casing and prefix, so any case-sensitive
        /// lookup treats them as three unrelated names.
        /// </summary>
        public const string Boq_Consumption = "Boq_Consumption";

        #endregion

        #region Charge

        public const string Charge = "Charge";

        #endregion

        #region Casting Onhold

        public const string Casting_On_Hold_Register = "Casting_On_Hold_Register";
        public const string Production = "Production";

        #endregion

        #region Consumption Entry

        public const string Consumption_Register = "Consumption_Register";
        public const string HeatwiseMeltingDetail = "HeatwiseMeltingDetail";

        #endregion

        #region Core Production

        public const string Core_Production_Register = "Core_Production_Register";

        #endregion

        #region Core Rejection

        public const string Core_Rejection_Regeister = "Core_Rejection_Regeister";

        #endregion

        #region Heat Properties Register

        public const string Heat_Properties_Register = "Heat_Properties_Register";
        public const string HeatProperties = "HeatProperties";


        #endregion

        #region Heat Treatment Register

        public const string Heat_Treatment_Register = "Heat_Treatment_Register";
        public const string HeatTreatment = "HeatTreatment";
        public const string HeatTreatmentLogSheet = "HeatTreatmentLogSheet";
        public const string EditLogHeatTreatment = "EditLogHeatTreatment";


        #endregion

        #region Reclaim Register

        public const string Reclaim_Register = "Reclaim_Register";

        #endregion

        #region Core Sand Consumption Report

        public const string CoreSandConsumptionReport = "CoreSandConsumptionReport";

        #endregion

        #region  Machine Maintenance
        public const string Meter_Reading = "Meter_Reading";
        #endregion

        #region Molding Rejection

        #region  Route Card
        /// <summary>
        /// The outer Molding Rejection region holds Route Card, Cavity Close and an inner region
        /// with the same label; two #endregion lines after Molding_Rejection_Register close the
        /// inner and then the outer one. MoldingRejection and Molding_Rejection_Register are
        /// distinct strings.
        /// </summary>
        public const string MoldingRejection = "MoldingRejection";
        public const string Fetch_MethodDetail = "Fetch_MethodDetail";
        #endregion

        #region Cavity Close

        public const string CavityClose_Register = "CavityClose_Register";
        public const string CavityClose_Delete = "CavityClose_Delete";

        #endregion

        #region Molding Rejection
        public const string Molding_Rejection_Register = "Molding_Rejection_Register";
        #endregion

        #endregion

        #region Melting and Pouring

        #region MachineShopProcess 

        /// <summary>
        /// This Melting and Pouring region holds machine-shop and process-perform names. The
        /// pouring entry names are in the later, separate Melting and Pouring Entry region.
        /// </summary>
        public const string MSProcessPerform = "MSProcessPerform";
        public const string Machine_Shop_Register = "Machine_Shop_Register";
        public const string HeatSwap = "HeatSwap";
        #endregion

        #region Process Perform

        public const string Process_Perform = "Process_Perform";
        public const string Process_Perform_Register = "Process_Perform_Register";
        public const string EditLogMachineShopEntry = "EditLogMachineShopEntry";
        public const string EditLogProcessPerform = "EditLogProcessPerform";
        public const string Job_Loss_For_Casting_Register = "Job_Loss_For_Casting_Register";
        public const string EwayBillJobOut = "EwayBillJobOut";
        public const string EditLogJobOut = "EditLogJobOut";
        public const string Fetch_JobOutDetails = "Fetch_JobOutDetails";
        public const string Fetch_EwayBillDetails = "Fetch_EwayBillDetails";
        public const string EditLogJobReturn = "EditLogJobReturn";




        #endregion

        #endregion

        #endregion

        #region WhatsApp Report

        /// <summary>
        /// Fields ending in _WA share this region with names that lack the suffix, such as Login
        /// and GetBreakdownDetailsById, so the label does not show which fields belong together.
        /// </summary>
        public const string YesterdayProduction_WA = "YesterdayProduction_WA";
        public const string WeeklyRejection_WA = "WeeklyRejection_WA";
        public const string PendingOrderStatus_WA = "PendingOrderStatus_WA";
        public const string PendingInward_WA = "PendingInward_WA";
        public const string TodaysDispatch_WA = "TodaysDispatch_WA";
        public const string SalesPerfomance_WA = "SalesPerfomance_WA";
        public const string PendingInwardSupplier_WA = "PendingInwardSupplier_WA";
        public const string ManageWhatsappAPI_Log = "ManageWhatsappAPI_Log";
        public const string PendingInwardFile_WA = "PendingInwardFile_WA";
        public const string Login = "Login";
        public const string InsertWhatsappUserMapping = "InsertWhatsappUserMapping";
        public const string ManageWhatsappManualConfig = "ManageWhatsappManualConfig";
        public const string ManageWhatsappLicenceConfig = "ManageWhatsappLicenceConfig";
        public const string GetBreakdownDetailsById = "GetBreakdownDetailsById";
        public const string PendingJobWorkStatus_WA = "PendingJobWorkStatus_WA";
        public const string GetNotificationForWhatsappMessage = "GetNotificationForWhatsappMessage";
        public const string ManageWhatsappConfig = "ManageWhatsappConfig";

        #endregion

        #region Party Email

        public const string PartyEmailSetup = "PartyEmailSetup";

        #endregion

        #region Melting and Pouring Entry

        /// <summary>
        /// Prefixes here include Fetch, Fetch_, SP_ and Sp_, so the names follow no single naming
        /// pattern. Copy each string exactly as written when matching or adding names.
        /// </summary>
        public const string PourEntry = "PourEntry";
        public const string FetchEntryNo = "FetchEntryNo";
        public const string FetchLastMelting_BatchID = "FetchLastMelting_BatchID";
        public const string FetchDateWiseHeatDtl = "FetchDateWiseHeatDtl";
        public const string App_ManageMeltingEntryUpdate = "App_ManageMeltingEntryUpdate";
        public const string StdVsActualConsumption = "StdVsActualConsumption";
        public const string InHouseProcess_stockTransfer = "InHouseProcess_stockTransfer";
        public const string SP_PlantMaster = "SP_PlantMaster";
        public const string BOQ = "BOQ";
        public const string Manage_PouringEntry = "Manage_PouringEntry";
        public const string APP_BOQ = "APP_BOQ";
        public const string FetchCastingCodeNameOnlyRouteCard = "FetchCastingCodeNameOnlyRouteCard";
        public const string Fetch_FloorInventoryDet = "Fetch_FloorInventoryDet";
        public const string Fetch_ItemwiseBatchwiseStock = "Fetch_ItemwiseBatchwiseStock";
        public const string Fetch_MSConsumptionBatchDetail = "Fetch_MSConsumptionBatchDetail";
        public const string ItemConsumeDetail = "ItemConsumeDetail";
        public const string CastingCodeFromCastingName = "CastingCodeFromCastingName";
        public const string PurchaseItemsBatchAgeReport = "PurchaseItemsBatchAgeReport";
        public const string GetDeadItemList = "GetDeadItemList";
        public const string FetchCurrentVersion = "FetchCurrentVersion";
        public const string Sp_UserMaster = "Sp_UserMaster";
        public const string ManageMeltShop = "ManageMeltShop";

        #endregion

        #region DeAssemble

        public const string EditLogDeAssemble = "EditLogDeAssemble";
        public const string Sp_DeAssembleEntry = "Sp_DeAssembleEntry";
        public const string DeAssemble_Register = "DeAssemble_Register";
        public const string InsertUpdateDeAssemble = "InsertUpdateDeAssemble";

        #endregion

        #region Registers

        /// <summary>
        /// SP_MECHANICALINSPECTION is written in capitals, unlike Melting_Register and
        /// Pouring_Register beside it. Any name-to-field mapping must keep that casing.
        /// </summary>
        public const string SP_MECHANICALINSPECTION = "SP_MECHANICALINSPECTION";
        public const string Melting_Register = "Melting_Register";
        public const string Pouring_Register = "Pouring_Register";
        public const string EditLogMeltingEntry = "EditLogMeltingEntry";
        public const string GetImageByIntId = "GetImageByIntId";

        #endregion

        #region Die

        public const string Die_Master = "Die_Master";
        public const string ManageDieProduction = "ManageDieProduction";
        public const string Fetch_ConsumptionBatchDetail = "Fetch_ConsumptionBatchDetail";

        #endregion

        #region Molding Production

        public const string PatternAssemblyProduction_SelectMethodNo = "PatternAssemblyProduction_SelectMethodNo";
        public const string Fetch_LostFoamMoldingEntryFromProcess = "Fetch_LostFoamMoldingEntryFromProcess";
        public const string SP_MoldingInspectionEntry = "SP_MoldingInspectionEntry";
        public const string EditLogMoldingEntry = "EditLogMoldingEntry";
        public const string Mold_Production_Register = "Mold_Production_Register";

        #endregion

        #region API

        public const string GetCustomerOrderDataAPI = "GetCustomerOrderDataAPI";
        public const string GetDispatchDataAPI = "GetDispatchDataAPI";

        #endregion

        #region Quotation

        /// <summary>
        /// This last region closes just before the class ends. A new constant may go in any region
        /// or outside one, because placement changes neither its value nor its visibility.
        /// </summary>
        public const string Quotation = "Quotation";
        public const string GetMatchPlatePatternFurnceDetails = "GetMatchPlatePatternFurnceDetails";
        public const string SP_CustomerCastingHSNTaxMapping = "SP_CustomerCastingHSNTaxMapping";
        public const string SP_AutoPlanning = "SP_AutoPlanning";

        #endregion

    }
}
