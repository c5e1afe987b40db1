namespace DAL
{
    /// <summary>
    /// Values of @Parameter that TestCertificateRepository passes to its procedures.
    /// A member whose number nothing in src/ tells is 0, a number no caller passes.
    /// </summary>
    public enum Method
    {
        Fetch_TCDispatchDetails = 0, // TestCertficate: nothing in src/ tells
        FetchInvoiceNo = 0, // TestCertficate: nothing in src/ tells
        FetchMetalName = 0, // TestCertficate: nothing in src/ tells
        Fetch_TemplateDetails = 0, // Template_Master: nothing in src/ tells
        Fetch_dispatchslipno_forTC = 75, // Dispatch: as SalesRepository.GetDispatchSlipNumber
        Fetch_Grade_ForTC = 0, // Casting_Master: nothing in src/ tells
        Fetch_dispatchDate_forTC = 49, // Dispatch: as SalesRepository.FetchDispatchMasterInfoAsync (the dispatch by its id)
        FetchHeatPropertyByHeatNo = 0, // HeatProperties: nothing in src/ tells
        FetchTCReading = 0, // TestCertficate: nothing in src/ tells
        FetchCastingWiseProperty = 6, // CastingWise_GradeProprty: as Source/DAL/ProductionRepository.GetMinMaxPropertyOfMetalOrCasting
        Fetch_CycleName_ID = 8, // Sp_HeatTreatmentCycle: as TestCertificateRegisterRepository.FetchHeatTreatmentCycleNamesAsync
        Fetch_DispatchDetails = 0, // TestCertficate: nothing in src/ tells
        Save_Test_Certificate = 0, // TestCertficate: nothing in src/ tells
        Update_Test_Certificate = 0, // TestCertficate: nothing in src/ tells
        Fetch_ProductionDetails = 3, // HeatProperties: as DAL/DAL/ProductionRepository.GetHeatNumbers
        Fetch_Series = 0, // TestCertficate: nothing in src/ tells
        Fetch_TemplateDetailsFormTemplateId = 0, // Template_Master: nothing in src/ tells
        Fetch_JoulesTemp_LastDetail = 0, // TestCertficate: nothing in src/ tells
        Fetch_TC_HeatTreatment_Details = 0, // Sp_HeatTreatmentCycle: nothing in src/ tells
        Fetch_TC_HeatTreatment_Details_EditTime = 10, // Sp_HeatTreatmentCycle: as TestCertificateRegisterRepository.FetchHeatTreatmentCycleDetailsAsync
        Delete_TCPropertyDetails = 0 // TestCertficate: nothing in src/ tells
    }
}
