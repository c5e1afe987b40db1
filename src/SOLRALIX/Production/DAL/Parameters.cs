namespace DAL
{
    /// <summary>
    /// Values of @Parameter in SOLRALIX/Production/DAL/ProductionRepository.cs. Where another job of the same procedure in src/
    /// gives the value it is named; "not found": nothing in src/ gives it, so a number the procedure takes for no other job here.
    /// </summary>
    internal enum Parameters
    {
        PendingProductionOrderWise = 2, // PendingProduction; not found (StockReport takes 2 for its order-wise pending production)
        CheckIsExists = 11, // SP_ElementMaster: FetchElementsAsync (DAL/Repository/TestCertificateRegisterRepository.cs)
        GetAllWithLimits = 2, // SP_ElementMaster: GetElementDetails (Source/DAL/ProductionRepository.cs)
        GetCastingWise = 1, // MSProcessPerform; not found
        MoldlineProductionReport = 2, // ProductionReport; not found
        HeatCodeHistoryCastingCode = 2, // HeatCodeHistory; not found
        GetByHeatNo = 4 // HeatCodeHistory; not found
    }
}
