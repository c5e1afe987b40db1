/*
 * Forwards quality-control queries, chart data and dimensional-inspection writes to a single
 * QCRepository, passing every argument through unchanged and returning whatever the repository
 * produces. The only state is the repository reference set in the constructor, which every method
 * reads. None of the methods adds filtering, validation or caching, so behaviour for empty Guids,
 * zero ids or null strings and tables is whatever the repository does with them. Two methods are
 * async and return the repository's task result.
 */
using System;
using DAL.Repositories;
using System.Data;

namespace DAL
{
    /// <summary>
    /// Sealed, so the forwarding set here is the whole behaviour; and the internal constructor
    /// means only code inside the DAL assembly can create an instance.
    /// </summary>
    public sealed class QCDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned once in the constructor and read by every method; every query and write on this
        /// provider runs through this one repository.
        /// </summary>
        private QCRepository qcRepository;

        internal QCDataProvider(QCRepository qcRepository) : base()
        {
            this.qcRepository = qcRepository;
        }

        /// <summary>
        /// To get Incoming Inspection Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="purchaseItemId"></param>
        /// <param name="customerId"></param>
        /// <param name="purchaseOrderId"></param>
        /// <param name="itemGroupId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="itemSubGroupId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetIncomingInspectionReport(DateTime startDate, DateTime endDate, Guid purchaseItemId, Guid customerId, Guid purchaseOrderId,
            Guid itemGroupId, Guid itemTypeId, Guid itemSubGroupId, int entityId, string plantIdString)
        {
            // The trailing plant value is a string here, named plantIdString, while most other
            // filters are Guids; it goes to the repository exactly as given.
            return qcRepository.GetIncomingInspectionReport(startDate, endDate, purchaseItemId, customerId, purchaseOrderId, itemGroupId,
                itemTypeId, itemSubGroupId, entityId, plantIdString);
        }

        /// <summary>
        /// Takes no entityId or plantId, unlike most methods in this class, so any scoping to an
        /// entity is left to the repository.
        /// </summary>
        public DataTable GetMaterialInspectionAnalsisReport(DateTime dateFrom, DateTime dateTo, Guid supplierId
                                    , Guid purchasOrderId, Guid inwardId)
        {
            return qcRepository.GetMaterialInspectionAnalsisReport(dateFrom, dateTo, supplierId, purchasOrderId,inwardId);
        }
        public DataTable GetPenddingRejectionReport(DateTime dateFrom, DateTime dateTo, Guid supplierId
                                    , Guid purchasOrderId, Guid inwardId)
        {
            return qcRepository.GetPenddingRejectionReport(dateFrom, dateTo, supplierId, purchasOrderId, inwardId);
        }

        /// <summary>
        /// The chart methods take entityId as long, while the DM and assembly methods take int;
        /// callers holding an int convert implicitly.
        /// </summary>
        public DataTable OrderVsSalesChart(Guid castingId, Guid customerId, long entityId,string plantId)
        {
            return qcRepository.OrderVsSalesChart(castingId, customerId, entityId,plantId);
        }

        /// <summary>
        /// The start and end dates are strings, not DateTime, and are not parsed here, so their
        /// format must be one the repository accepts.
        /// </summary>
        public DataTable GradeWiseProductionChart(string startDate,string endtDate, Guid customerId, long entityId, string plantId)
        {
            return qcRepository.GradeWiseProductionChart(startDate, endtDate, customerId, entityId, plantId);
        }

        /// <summary>
        /// Gets the route card wise previous process.
        /// </summary>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        public DataTable RouteCardWisePrevProcess(Guid castingId,long metalId,long userId)
        {
            return this.qcRepository.RouteCardWisePrevProcess(castingId, metalId, userId);
        }
        /// <summary>
        /// Gets the route card wise previous process asynchronous.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<T>> RouteCardWisePrevProcessAsync<T>(Guid castingId, long metalId, long userId) where T : class
        {
            // ConfigureAwait(false) lets the continuation run without the captured synchronization
            // context; any exception from the repository surfaces when the returned task is
            // awaited.
            return await this.qcRepository.RouteCardWisePrevProcessAsync<T>(castingId, metalId, userId).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the route card wise previous process.
        /// </summary>
        /// <returns></returns>
        public DataTable RouteCardWisePrevProcess2()
        {
            return this.qcRepository.RouteCardWisePrevProcess2();
        }
        /// <summary>
        /// Same async pattern as RouteCardWisePrevProcessAsync, with no filters; T must be a
        /// reference type because of the class constraint.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<T>> RouteCardWisePrevProcess2Async<T>() where T :class
        {
            return await this.qcRepository.RouteCardWisePrevProcess2Async<T>().ConfigureAwait(false);
        }

        
        /// <summary>
        /// Most inputs, including dates, ids and flags, arrive as strings, while seriesId is long
        /// and updateSrNo is int; the two DataTables carry the dimension rows and batch rows.
        /// </summary>
        public int InsertCastingDimInspEntry(string reportNo, string inspectionDate, string castingId, string entryNo, string createdBy, string entityId, long seriesId,
            string orderId, string inspectionQty, string note, int updateSrNo, string sampleQty,
            string drawingNo, string isStatic, string userId, string isCastCodeEnable, string processId, string metalId, string surfaceCondition,
            DataTable dtdimInsp, DataTable dtBatch)
        {
            // Arguments are positional and most share the string type, so swapping two of them
            // still compiles; keep this order identical to the repository signature.
            return qcRepository.InsertCastingDimInspEntry(reportNo, inspectionDate, castingId, entryNo, createdBy, entityId, seriesId,
             orderId, inspectionQty, note, updateSrNo, sampleQty, drawingNo, isStatic, userId, isCastCodeEnable, processId, metalId, surfaceCondition,
             dtdimInsp, dtBatch);
        }



        public DataTable SalesAnalysisChart(long entityId,string plantId)
        {
            return this.qcRepository.SalesAnalysisChart(entityId,plantId);
        }

        /// <summary>
        /// To get castig dim rejrction detail
        /// </summary>
        /// <param name="DateFrom"></param>
        /// <param name="DateTo"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <param name="castingId"></param>
        /// <returns></returns>
        public DataSet CastingDimRejDetail(DateTime DateFrom, DateTime DateTo, int entityId, string plantId, Guid castingId)
        {
            // Returns a DataSet rather than a DataTable, so the result can carry more than one
            // table.
            return qcRepository.CastingDimRejDetail(DateFrom, DateTo, entityId, plantId, castingId);
        }

        /// <summary>
        /// ReportType is passed through as a string; the repository decides which values it
        /// recognises.
        /// </summary>
        public DataTable GetGRNNo(DateTime DateFrom, DateTime DateTo, Guid PurchaseOrderId,
                                    Guid SupplierID, Guid InwardId, string ReportType)
        {
            return qcRepository.GetGRNNo(DateFrom, DateTo, PurchaseOrderId, SupplierID, InwardId, ReportType);
        }

        public DataTable GetAssemblyProductionDetails(DateTime dateFrom, DateTime dateTo, Guid castingId, string castingName, Guid purchaseItemId, int entityId,
            int batchId, int sandProductionId, string assemblyHeatCode, int assemblyHeatId, string consumedHeatCode, int consumedHeatId)
        {
            return qcRepository.GetAssemblyProductionDetails(dateFrom, dateTo, castingId, castingName, purchaseItemId,
                entityId,
                batchId, sandProductionId, assemblyHeatCode, assemblyHeatId, consumedHeatCode, consumedHeatId);
        }

        public DataTable AssemblyHeatCode(int entityId)
        {
            return qcRepository.AssemblyHeatCode(entityId);
        }

        /// <summary>
        /// dmMasterId comes last here, while UpdateDMEntry takes it fourth; keep each call site
        /// matched to its own order.
        /// </summary>
        public int CreateDMEntry(string dmNo, DateTime dmDate, string dmInspector, DataTable dmEntryTable, DataTable dtImage,
            int createdBy, DateTime createdOn, int entityId,Guid dmMasterId)
        {
            return qcRepository.CreateDMEntry(dmNo, dmDate, dmInspector, dmEntryTable, dtImage,
            createdBy, createdOn, entityId, dmMasterId);
        }

        /// <summary>
        /// The int returned is the repository's result, passed back unchanged and not converted to
        /// a bool.
        /// </summary>
        public int DMNoDuplicate(string dmNo, int entityId,Guid dmMasterId)
        {
            return qcRepository.DMNoDuplicate(dmNo, entityId, dmMasterId);
        }

        public DataTable GetInspectorName(int entityId)
        {
            return qcRepository.GetInspectorName(entityId);
        }

        /// <summary>
        /// pageNumber and pageSize are handed to the repository for paging.
        /// GetAssemblyProductionDetailsTotalRecords takes the same filters without them, so a
        /// caller can fetch one page here and the full count there; with 45 matching rows and a
        /// page size of 20, that gives three pages.
        /// </summary>
        public DataTable GetAssemblyProductionDetailsForReg(DateTime dateFrom, DateTime dateTo, Guid castingId, string castingName, Guid purchaseItemId, int entityId,
            int batchId, int sandProductionId,Guid dmMasterId, string inspectorName, int pageNumber, int pageSize
            , string assemblyHeatCode, int assemblyHeatId, string consumedHeatCode, int consumedHeatId)
        {
            return qcRepository.GetAssemblyProductionDetailsForReg(dateFrom, dateTo, castingId, castingName, purchaseItemId, 
                entityId,
                batchId, sandProductionId, dmMasterId, inspectorName, pageNumber, pageSize, assemblyHeatCode, assemblyHeatId, consumedHeatCode, consumedHeatId);
        }

        /// <summary>
        /// Must receive the same filter values as GetAssemblyProductionDetailsForReg, or the count
        /// will not describe the pages that were returned.
        /// </summary>
        public int GetAssemblyProductionDetailsTotalRecords(DateTime dateFrom, DateTime dateTo, Guid castingId, string castingName, Guid purchaseItemId, int entityId,
            int batchId, int sandProductionId, Guid dmMasterId, string inspectorName, string assemblyHeatCode, int assemblyHeatId
            , string consumedHeatCode, int consumedHeatId)
        {
            return qcRepository.GetAssemblyProductionDetailsTotalRecords(dateFrom, dateTo, castingId, castingName, purchaseItemId, 
                entityId,
                batchId, sandProductionId, dmMasterId, inspectorName, assemblyHeatCode, assemblyHeatId, consumedHeatCode, consumedHeatId);
        }

        public DataTable GetDMNo(int entityId)
        {
            return qcRepository.GetDMNo(entityId);
        }
        
        /// <summary>
        /// The delete request is forwarded as an isDelete flag together with deletedBy and
        /// deletedOn; what the repository does with them is decided there.
        /// </summary>
        public int Delete_DMNoData(Guid dmTransId, int isDelete, int deletedBy,
           DateTime deletedOn)
        {
            return qcRepository.Delete_DMNoData(dmTransId, isDelete, deletedBy,deletedOn);
        }
        public DataTable GetDMNo_Details(Guid dmMasterId, int entityId)
        {
            return qcRepository.GetDMNo_Details(dmMasterId, entityId);
        }

        /// <summary>
        /// Unlike CreateDMEntry it also takes dtDeleteImage alongside dtImage, so one call passes
        /// both the images to add and the images to delete.
        /// </summary>
        public int UpdateDMEntry(string dmNo, DateTime dmDate, string dmInspector, Guid dmMasterId, DataTable dmEntryTable, DataTable dtImage, DataTable dtDeleteImage,
            int modifiedBy, DateTime modifiedOn, int entityId)
        {
            return qcRepository.UpdateDMEntry(dmNo, dmDate, dmInspector, dmMasterId, dmEntryTable, dtImage, dtDeleteImage,
                 modifiedBy, modifiedOn, entityId);
        }
        public DataTable FetchDMImageDate(Guid dmMasterId)
        {
            return qcRepository.FetchDMImageDate(dmMasterId);
        }

        public DataTable DMNoDuplicateDetails(string dmNo, int entityId)
        {
            return qcRepository.DMNoDuplicateDetails(dmNo, entityId);
        }

        /// <summary>
        /// Takes the same filters as GetAssemblyProductionDetailsForReg but has no paging
        /// parameters.
        /// </summary>
        public DataTable GetAssemblyProductionDetailsForReport(DateTime dateFrom, DateTime dateTo, Guid castingId, string castingName, Guid purchaseItemId, int entityId,
            int batchId, int sandProductionId, Guid dmMasterId, string inspectorName
            , string assemblyHeatCode, int assemblyHeatId, string consumedHeatCode, int consumedHeatId)
        {
            return qcRepository.GetAssemblyProductionDetailsForReport(dateFrom, dateTo, castingId, castingName, purchaseItemId, entityId,
                batchId, sandProductionId, dmMasterId, inspectorName, assemblyHeatCode, assemblyHeatId, consumedHeatCode, consumedHeatId);
        }

        public DataTable DMEditLog(Guid dmMasterId, int entityId)
        {
            return qcRepository.DMEditLog(dmMasterId, entityId);
        }

        /// <summary>
        /// sandProductionId is long here, while the assembly detail methods take it as int.
        /// </summary>
        public DataTable GetBOMConsumption(long sandProductionId)
        {
            return qcRepository.GetBOMConsumption(sandProductionId);
        }
        /// <summary>
        /// The int result is returned unchanged; its meaning is set by the repository.
        /// </summary>
        public int CheckIsConverted(long castingDimId)
        {
            return qcRepository.CheckIsConverted(castingDimId);            
        }
    }
}
