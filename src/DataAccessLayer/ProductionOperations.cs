namespace DAL
{
    // Values of @Parameter in DataAccessLayer/ProductionRepository.cs. Where another job of the same procedure in src/
    // gives the value it is named; "not found": nothing in src/ gives it, so a number the procedure takes for no other job here.

    /// <summary>
    /// @Parameter of procedure BOM.
    /// </summary>
    internal enum BOMOperations
    {
        InsertBomEntry = 16, // CreateSandProduction (DAL/Data/Repositories/Module/ProductionRepository.cs)
        DeleteBomEntry = 17, // not found
        GetBOMQty = 18, // not found
        GetOnFloorStockQty = 19, // not found
        GetInventoryStockQty = 20, // not found
        GetSandPlant = 24 // not found
    }

    /// <summary>
    /// @Parameter of procedure Material_Production_Register.
    /// </summary>
    internal enum BOMReport
    {
        GetReportBOM = 1 // GetBOMProduction (DAL/Data/Repositories/Module/ProductionRepository.cs)
    }

    /// <summary>
    /// @Parameter of procedure ManageCuttingEntry (6 and 7 are delete and fetch by batch, DAL/DAL/ProductionRepository.cs).
    /// </summary>
    internal enum Cutting
    {
        InsertCuttingForForging = 1, // not found
        InsertEditCuttingForForging = 2, // not found
        SearchConsumeItem = 3, // not found
        SearchCutterTool = 4, // not found
        SearchOtherDetailsCutterTool = 5 // not found
    }

    /// <summary>
    /// @Parameter of procedure CoreInventory.
    /// </summary>
    internal enum CoreSearch
    {
        SearchData = 1, // not found
        SearchDetailDataByPlantId = 2 // not found
    }

    /// <summary>
    /// @Parameter of procedure SP_MoldingInventory.
    /// </summary>
    internal enum MoldingInventory
    {
        SearchDetailData = 1, // not found
        SearchDetailDataByPlant = 2 // not found
    }

    /// <summary>
    /// @Parameter of procedure MoldingEntry.
    /// </summary>
    internal enum ManageMoldEntry
    {
        MoldFurtherProcessDone = 42 // not found
    }
}
