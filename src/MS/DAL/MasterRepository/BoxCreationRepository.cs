/*
 * Exposes box creation, stock, GRR and barcode prefix/suffix lookups, plus barcode-generation
 * writes, as thin calls on the dbContext inherited from BaseRepository. Every method forwards the
 * parameter list built by BoxCreationContext.GetParameters unchanged and adds none of its own. The
 * caller therefore controls each query by how it fills the context. Most readers share the
 * Box_Creation_GetData procedure and differ only in name, while the rest each map to their own
 * procedure. The two write methods both run InsertOrUpdateBarcodeGeneration and return its int
 * result.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    internal class BoxCreationRepository : BaseRepository
    {
        /// <summary>
        /// The injected DbContext goes to BaseRepository, which holds the dbContext used by all the
        /// methods below.
        /// </summary>
        public BoxCreationRepository(DbContext dbContext)
           : base(dbContext) { }

        #region FetchBoxcreation
        /// <summary>
        /// This is the only reader bound to Box_Creation_GetBoxCreation; the detail and filter
        /// readers that follow go to Box_Creation_GetData instead.
        /// </summary>
        public async Task<DataTable> GetBoxcreationAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetBoxCreation", context.GetParameters());
        }
        #endregion FetchBoxcreation

        #region FetchBoxcreationDetails
        /// <summary>
        /// This method and the filter methods down to GetBoxCreationByCastingNameWithPatternIDAsync
        /// all issue the identical call: Box_Creation_GetData with the context's parameters.
        /// Selecting by pattern, match plate code, date range, heat code or casting name therefore
        /// depends on the values the caller placed in the context, not on which of these methods is
        /// called.
        /// </summary>
        public async Task<DataTable> GetBoxcreationDetailsAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxcreationDetails

        #region FetchCasting
        public async Task<DataTable> GetCastingNameAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchCasting

        #region FetchBoxcreationDetailsByPatternID
        public async Task<DataTable> GetBoxcreationDetailsByPatternIDAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxcreationDetailsByPatternID

        #region FetchBoxcreationDetailsByMatchPlateCode
        public async Task<DataTable> GetBoxcreationDetailsByMatchPlateCodeAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxcreationDetailsByMatchPlateCode

        #region FetchBoxcreationDetailsByFromDateAndToDate
        public async Task<DataTable> GetBoxcreationDetailsByFromDateAndToDateAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxcreationDetailsByFromDateAndToDate

        #region FetchBoxcreationDetailsByCastingName
        public async Task<DataTable> GetBoxcreationDetailsByCastingNameAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxcreationDetailsByCastingName

        #region FetchMaterialIssueDetails
        public async Task<DataTable> GetMaterialIssueDetailsAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchMaterialIssueDetails

        #region FetchGRRDetails
        /// <summary>
        /// GRR details come from the separate Fetch_GRRDetails procedure, still fed only by the
        /// context's parameters.
        /// </summary>
        public async Task<DataTable> GetGRRDetailsAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_GRRDetails", context.GetParameters());
        }
        #endregion FetchGRRDetails

        #region FetchStoresStockDetailsOptional
        /// <summary>
        /// Reads through Fetch_StoresStockDetailsOptional. No parameters are added here, so any
        /// optional filters must already be set on the context before the call.
        /// </summary>
        public async Task<DataTable> GetStoresStockDetailsOptionalAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_StoresStockDetailsOptional", context.GetParameters());
        }
        #endregion FetchStoresStockDetailsOptional

        #region FetchAvailableStock
        /// <summary>
        /// GetAvailableStockAsync and GetAvailableStockOneAsync issue the same call, so for the
        /// same context they send the procedure identical input.
        /// </summary>
        public async Task<DataTable> GetAvailableStockAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchAvailableStock
        #region FetchAvailableStock
        public async Task<DataTable> GetAvailableStockOneAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchAvailableStock

        #region FetchBoxCreationByAll
        public async Task<DataTable> GetBoxCreationByAllAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxCreationByAll

        #region FetchBoxCreationByHeatcodeDate
        public async Task<DataTable> GetBoxCreationByHeatcodeDateAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxCreationByHeatcodeDate

        #region FetchBoxCreationByHeatcodeDateWithPatternID
        public async Task<DataTable> GetBoxCreationByHeatcodeDateWithPatternIDAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxCreationByHeatcodeDateWithPatternID

        #region FetchBoxCreationByCastingName
        public async Task<DataTable> GetBoxCreationByCastingNameAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxCreationByCastingName

        #region FetchBoxCreationByCastingNameWithPatternID
        public async Task<DataTable> GetBoxCreationByCastingNameWithPatternIDAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Box_Creation_GetData", context.GetParameters());
        }
        #endregion FetchBoxCreationByCastingNameWithPatternID

        #region FetchBarcodePrefixSuffixMaster
        /// <summary>
        /// The plain and SSOT variants both run BarcodePrefixSuffix_Fetch with the context's
        /// parameters; nothing in this code sets the two apart.
        /// </summary>
        public async Task<DataTable> FetchBarcodePrefixSuffixMasterAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BarcodePrefixSuffix_Fetch", context.GetParameters());
        }
        #endregion FetchBarcodePrefixSuffixMaster

        #region FetchBarcodePrefixSuffixMasterForSSOT
        public async Task<DataTable> FetchBarcodePrefixSuffixMasterForSSOTAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BarcodePrefixSuffix_Fetch", context.GetParameters());
        }
        #endregion FetchBarcodePrefixSuffixMasterForSSOT

        #region InsertBoxCreation
        /// <summary>
        /// Runs the same InsertOrUpdateBarcodeGeneration procedure as
        /// InsertOrUpdateBarcodeGenerationAsync, so the two methods send the same request for the
        /// same context. The returned int is whatever GetResultFromReturnParameterAsync reads back.
        /// </summary>
        public async Task<int> InsertBoxCreationAsync(BoxCreationContext context)
        {
            return await dbContext.GetResultFromReturnParameterAsync("InsertOrUpdateBarcodeGeneration", context.GetParameters());
        }
        #endregion InsertBoxCreation

        #region GetLastBoxGenerateItemWise
        /// <summary>
        /// Returns the DataTable from GetLastBoxGenerateItemWise exactly as the helper produces it,
        /// with no filtering or reshaping in this method.
        /// </summary>
        public async Task<DataTable> GetLastBoxGenerateItemWiseAsync(BoxCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetLastBoxGenerateItemWise", context.GetParameters());
        }
        #endregion GetLastBoxGenerateItemWise


        #region InsertOrUpdateBarcodeGeneration
        public async Task<int> InsertOrUpdateBarcodeGenerationAsync(BoxCreationContext context)
        {
            return await dbContext.GetResultFromReturnParameterAsync("InsertOrUpdateBarcodeGeneration", context.GetParameters());
        }

        #endregion  InsertOrUpdateBarcodeGeneration




    }
}
