/*
 * Builds parameter lists for quality-control stored procedures and runs them through the shared
 * dbContext. Each method returns a DataTable, a DataSet, a typed sequence, or an int taken from
 * the procedure's return value. Several procedures (Qc, SP_DMEntry, SP_DMRegister,
 * InHouseProcess_stockTransfer, Casting_Dim_Insp_Register) serve more than one operation, and an
 * integer @Parameter value selects which one runs. Optional filters are added only when they carry
 * a value, so the procedure sees them as absent rather than as an empty id, zero or blank text.
 * Grid-shaped inputs are serialized to XML strings before they are sent.
 */
using System;
using System.Collections.Generic;
using CommonUtilities;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Linq;
using DAL.Models;
using System.Threading.Tasks;
using System.IO;

namespace DAL
{
    /// <summary>
    /// Repository without state of its own; every method builds a fresh parameter list and makes
    /// one database call, or two in the route-card fallback case, through the dbContext held by
    /// BaseRepository.
    /// </summary>
    class QCRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository, which exposes it as dbContext to every query below.
        /// </summary>
        public QCRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Feeds the SupplierDeliveryPerformance procedure. The date range, entity and plant string
        /// are always sent, and the six id filters are sent only when set.
        /// </summary>
        public DataTable GetIncomingInspectionReport(DateTime startDate, DateTime endDate, Guid purchaseItemId, Guid customerId, Guid purchaseOrderId, Guid itemGroupId, Guid itemTypeId, Guid itemSubGroupId, int entityId, string plantIdString)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));

            // Each id goes through the IsNullOrEmpty extension; when that reports it as empty, the
            // parameter is left off so the procedure does not filter on it.
            if (!purchaseItemId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerID", customerId));

            if (!purchaseOrderId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseOrderId", purchaseOrderId));

            if (!itemGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemGroupId", itemGroupId));

            if (!itemTypeId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemTypeId", itemTypeId));

            if (!itemSubGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroupId));

            // The optional parameter names differ from the argument names (customerId is sent as
            // @CustomerID, itemGroupId as @PurchaseItemGroupId), so a rename here must match the
            // procedure's declared names.
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SupplierDeliveryPerformance", parameters);

            return dtResult;
        }

        /// <summary>
        /// Runs ReportPendingInspectionAnalysis over a date range. Supplier, purchase order and
        /// inward id narrow the result only when set.
        /// </summary>
        public DataTable GetMaterialInspectionAnalsisReport(DateTime dateFrom, DateTime dateTo, Guid supplierId, Guid purchasOrderId,Guid inwardId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DateFrom", dateFrom));
            parameters.Add(new Parameter("@DateTo", dateTo));

            // The optional ids are added in the order order, supplier, inward; named parameters
            // make that order irrelevant to the procedure.
            if (!purchasOrderId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseOrderId", purchasOrderId));

            if (!supplierId.IsNullOrEmpty())
                parameters.Add(new Parameter("@SupplierID", supplierId));

            if (!inwardId.IsNullOrEmpty())
                parameters.Add(new Parameter("@InwardId", inwardId));

            // The date bounds are passed exactly as given, so any time-of-day part reaches the
            // procedure unchanged.
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPendingInspectionAnalysis", parameters);

            return dtResult;
        }

        /// <summary>
        /// Takes the same inputs and builds the same parameter shape as
        /// GetMaterialInspectionAnalsisReport, but runs the PendingRejection procedure instead.
        /// </summary>
        public DataTable GetPenddingRejectionReport(DateTime dateFrom, DateTime dateTo, Guid supplierId, Guid purchasOrderId, Guid inwardId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DateFrom", dateFrom));
            parameters.Add(new Parameter("@DateTo", dateTo));

            if (!purchasOrderId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseOrderId", purchasOrderId));

            if (!supplierId.IsNullOrEmpty())
                parameters.Add(new Parameter("@SupplierID", supplierId));

            if (!inwardId.IsNullOrEmpty())
                parameters.Add(new Parameter("@InwardId", inwardId));

            // Only the procedure name separates this report from the inspection-analysis one, so
            // changes to the filter set usually need to be made in both.
            DataTable dtResult = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingRejection", parameters);

            return dtResult;
        }

        /// <summary>
        /// Chart query on the multi-purpose Qc procedure with selector 22. Casting and customer
        /// filters are optional; entity and plant are always sent.
        /// </summary>
        public DataTable OrderVsSalesChart(Guid castingId, Guid customerId, long entityId , string plantId)
        {

            List<Parameter> parameters = new List<Parameter>();
            // Selector 22 picks the order-versus-sales branch inside Qc; GradeWiseProductionChart
            // uses selector 6 on the same procedure.
            parameters.Add(new Parameter("@Parameter", 22));
            // Guid.Empty means no filter. For example, a call with castingId = Guid.Empty and a
            // real customerId sends only @CustomerId, @EntityId and @PlantIdString besides the
            // selector.
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", castingId));
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Qc", parameters);
        }

        /// <summary>
        /// Grade-wise production chart from Qc with selector 6. Unlike the other chart, it takes
        /// its dates as strings and converts them here.
        /// </summary>
        public DataTable GradeWiseProductionChart(string startDate, string endtDate, Guid customerId, long entityId, string plantId)
        {

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6 ));

                // Convert.ToDateTime parses with the current culture, so text such as "03/04/2024"
                // reads as March 4 or April 3 depending on the thread culture. Text that cannot be
                // parsed throws FormatException before any database call, and a null string
                // becomes DateTime.MinValue.
                parameters.Add(new Parameter("@StartDate", Convert.ToDateTime(startDate)));


                parameters.Add(new Parameter("@EndDate", Convert.ToDateTime(endtDate)));
            // Both dates are always sent, even though the customer filter is optional.
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Qc", parameters);
        }

        public DataTable RouteCardWisePrevProcess(Guid castingId, long metalId, long userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            // Selector 30 is the casting-specific branch; the casting, metal and user ids below
            // all belong to it.
            parameters.Add(new Parameter("@Parameter", 30));
            parameters.Add(new Parameter("@CastingID", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@UserID", userId));
            parameters.Add(new Parameter("@IsCastingDimEntry", 1));
            DataTable dtnew = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
            // Only a null result triggers the fallback. A non-null table with zero rows is
            // returned as-is.
            if (dtnew != null)
                return dtnew;
            else
            {
                // Clears the list so the fallback call carries only its own two parameters, none
                // of the casting, metal or user values. This makes it the same call as
                // RouteCardWisePrevProcess2.
                parameters.Clear();
                parameters.Add(new Parameter("@Parameter", 5));
                parameters.Add(new Parameter("@AutoProcess", false));
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
            }
        }

        /// <summary>
        /// Async, typed counterpart of RouteCardWisePrevProcess. It maps rows to T through
        /// GetAllAsync, with the same selector 30 first try and the same selector 5 fallback.
        /// </summary>
        public async Task<IEnumerable<T>> RouteCardWisePrevProcessAsync<T>(Guid castingId, long metalId, long userId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 30));
            paremeters.Add(new Parameter("@CastingID", castingId));
            paremeters.Add(new Parameter("@MetalId", metalId));
            paremeters.Add(new Parameter("@UserID", userId));
            paremeters.Add(new Parameter("@IsCastingDimEntry", 1));
            // ConfigureAwait(false) lets the continuation resume without the caller's
            // synchronization context, so the rest of the method must not depend on it.
            var tempdata = await dbContext.GetAllAsync<T>("InHouseProcess_stockTransfer", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);

            // As in the synchronous version, only a null sequence falls back. An empty sequence is
            // returned without the second query.
            if (tempdata != null)
                return tempdata;
            else
            {
                paremeters.Clear();
                paremeters.Add(new Parameter("@Parameter", 5));
                paremeters.Add(new Parameter("@AutoProcess", false));
                return await dbContext.GetAllAsync<T>("InHouseProcess_stockTransfer", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
        }

        public DataTable RouteCardWisePrevProcess2()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@AutoProcess", false));
            DataTable dtnew = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
            return dtnew;

        }

        /// <summary>
        /// Async typed form of RouteCardWisePrevProcess2: the same two parameters, with rows mapped
        /// to T by GetAllAsync.
        /// </summary>
        public async Task<IEnumerable<T>> RouteCardWisePrevProcess2Async<T>() where T : class
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 5));
            paremeters.Add(new Parameter("@AutoProcess", false));
            return await dbContext.GetAllAsync<T>("InHouseProcess_stockTransfer", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Saves a casting dimensional inspection through SP_CastingDimInsp with selector 1 and
        /// returns the procedure's integer return value. Most values arrive as strings and are
        /// passed through unchanged; only the inspection date is converted here.
        /// </summary>
        public int InsertCastingDimInspEntry(string reportNo, string inspectionDate, string castingId, string entryNo, string createdBy, string entityId, long seriesId, string orderId, string inspectionQty,
            string note, int updateSrNo, string sampleQty, string drawingNo, string isStatic, string userId, string isCastCodeEnable, string processId, string metalId, string surfaceCondition, DataTable dtdimInsp,DataTable dtBatch)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@ReportNo", reportNo));
            // Culture-dependent parse, as in GradeWiseProductionChart. Bad text throws before the
            // call, and null yields DateTime.MinValue.
            parameters.Add(new Parameter("@InspectionDate", Convert.ToDateTime(inspectionDate)));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@EntryNo", entryNo));
            parameters.Add(new Parameter("@CreatedBy", createdBy));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            parameters.Add(new Parameter("@OrderId", orderId));
            parameters.Add(new Parameter("@InspectionQty", inspectionQty));
            parameters.Add(new Parameter("@Note", note));
            parameters.Add(new Parameter("@UpdateSrNo", updateSrNo));
            parameters.Add(new Parameter("@SampleQty", sampleQty));
            parameters.Add(new Parameter("@DrawingNo", drawingNo));
            parameters.Add(new Parameter("@IsStatic", isStatic));
            parameters.Add(new Parameter("@UserID", userId));
            parameters.Add(new Parameter("@isCastCodeEnable", isCastCodeEnable));
            parameters.Add(new Parameter("@ProcessID", processId));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@SurfaceCondition", surfaceCondition));

            // Serializes the measurement grid with DataTable.WriteXml. There is no null or
            // row-count check, so dtdimInsp and dtBatch must both be non-null, and an empty table
            // is still written and sent.
            string detailsXml = "";
            DataTable dt = dtdimInsp;
            using (StringWriter sw = new StringWriter())
            {
                // The table name becomes the XML element name the procedure reads. Because dt is
                // the caller's own object, the rename stays on the caller's table after the call.
                dt.TableName = "CastingInspectionTable";
                dt.WriteXml(sw);
                detailsXml = sw.ToString();
            }
            parameters.Add(new Parameter("@XMLDimInspDetails", detailsXml));

            // Same serialization for the batch grid, under the element name BatchTable.
            string BatchDetailsXml = "";
            DataTable Batchdt = dtBatch;
            using (StringWriter sw = new StringWriter())
            {
                Batchdt.TableName = "BatchTable";
                Batchdt.WriteXml(sw);
                BatchDetailsXml = sw.ToString();
            }
            parameters.Add(new Parameter("@BatchXMl", BatchDetailsXml));

                // A ReturnValue-direction parameter receives the integer the procedure returns.
                // GetResultFromReturnParameter is given this list, which includes that parameter,
                // and its int result is what this method returns.
                var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            // The return value is passed back without interpretation, so what a given number means
            // is defined by SP_CastingDimInsp.
            return dbContext.GetResultFromReturnParameter("SP_CastingDimInsp", parameters, CommandType.StoredProcedure);


        }

        /// <summary>
        /// get sales analysis chart
        /// </summary>
        public DataTable SalesAnalysisChart(long entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            // This procedure takes its selector as @P_Parameter rather than @Parameter, and 4
            // selects the sales-analysis branch of App_ManagQc.
            parameters.Add(new Parameter("@P_Parameter", 4));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));

            var Result = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagQc", parameters);

            return Result;
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers can receive every result set
        /// FETCH_CastingDimInspReport produces. Every filter is sent, including castingId even when
        /// it is Guid.Empty.
        /// </summary>
        public DataSet CastingDimRejDetail(DateTime DateFrom,DateTime DateTo,int entityId,string plantId,Guid castingId)
        {
            List<Parameter> parameters = new List<Parameter>();
            // DateTo is added before DateFrom; since the parameters are named, this order does not
            // matter to the procedure.
            parameters.Add(new Parameter("@DateTo", DateTo));
            parameters.Add(new Parameter("@DateFrom", DateFrom));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            var dtResult = dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "FETCH_CastingDimInspReport", parameters);
            return dtResult;
        }



        public DataTable GetGRNNo(DateTime DateFrom, DateTime DateTo, Guid PurchaseOrderId, Guid SupplierID, Guid InwardId, string ReportType)
        {

            List<Parameter> paremeters = new List<Parameter>();
            
            // default(DateTime) equals DateTime.MinValue, so a caller that leaves a date unset
            // drops that bound. For example, DateFrom = MinValue with a real DateTo sends only the
            // upper limit.
            if (DateFrom != DateTime.MinValue)
                paremeters.Add(new Parameter("@DateFrom", DateFrom));

            if (DateTo != DateTime.MinValue)
                paremeters.Add(new Parameter("@DateTo", DateTo));

            if (PurchaseOrderId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseOrderId", PurchaseOrderId));

            if (SupplierID != Guid.Empty)
                paremeters.Add(new Parameter("@SupplierID", SupplierID));

            if (InwardId !=Guid.Empty)
                paremeters.Add(new Parameter("@InwardId", InwardId));

            // ReportType is always sent, null included, and is the only value here not checked
            // before it is added.
            paremeters.Add(new Parameter("@ReportType", ReportType));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_GRNNumberFilter", paremeters);
        }


        /// <summary>
        /// Fetches assembly production rows for damage/DM entry from SP_DMEntry with selector 1.
        /// Optional filters follow the same rule as elsewhere: Guid.Empty, zero or empty text
        /// leaves a parameter out.
        /// </summary>
        public DataTable GetAssemblyProductionDetails(
            DateTime dateFrom, 
            DateTime dateTo, 
            Guid castingId,
            string castingName,
            Guid purchaseItemId,
            int entityId,
            int batchId,
            int SandProductionId,
            string assemblyHeatCode, int assemblyHeatId,string consumedHeatCode, int consumedHeatId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Selector 1 on SP_DMEntry. Other selectors on the same procedure drive the saves (3,
            // 7), the duplicate check (4), the detail fetch (6) and others, so the numbers must
            // stay matched to the procedure.
            paremeters.Add(new Parameter("@Parameter", 1));

            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                paremeters.Add(new Parameter("@DateFrom", dateFrom));
                paremeters.Add(new Parameter("@DateTo", dateTo));
            }

            // The casting id and the casting name are separate filters; when both are set, both
            // are sent.
            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingId", castingId));

            // The name is sent only when it is neither null nor "".
            if (castingName!=null && castingName!="")
                paremeters.Add(new Parameter("@CastingName", castingName));

            if (purchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            // The entity id is always sent, even when it is zero.
            paremeters.Add(new Parameter("@EntityID", entityId));

            if (SandProductionId != 0)
                paremeters.Add(new Parameter("@SandProductionId", SandProductionId));

            if (assemblyHeatCode != string.Empty)
                paremeters.Add(new Parameter("@assemblyHeatCode", assemblyHeatCode));

            if (assemblyHeatId != 0)
                paremeters.Add(new Parameter("@assemblyHeatId", assemblyHeatId));

            if (consumedHeatCode != string.Empty)
                paremeters.Add(new Parameter("@ConsumedHeatCode", consumedHeatCode));

            if (consumedHeatId != 0)
                paremeters.Add(new Parameter("@ConsumedHeatId", consumedHeatId));


            // The heat code and heat id filters use the parameter names @assemblyHeatCode and
            // @assemblyHeatId in lower camel case, unlike the @ConsumedHeat pair; the procedure's
            // declared names must match.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMEntry", paremeters);
        }

        /// <summary>
        /// Selector 2 on SP_DMEntry returns the assembly heat codes for one entity.
        /// </summary>
        public DataTable AssemblyHeatCode(long entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            paremeters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMEntry", paremeters);
        }

        /// <summary>
        /// Creates a DM entry with SP_DMEntry selector 3 and returns the procedure's integer return
        /// value. The detail rows and image paths travel as XML strings.
        /// </summary>
        public int CreateDMEntry(
            string dmNo,
            DateTime dmDate,
            string dmInspector,
            DataTable dmEntryTable,
            DataTable dtImage,
            int createdBy,
            DateTime createdOn,
            int entityId,
            Guid dmMasterId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            paremeters.Add(new Parameter("@DMNo", dmNo));
            paremeters.Add(new Parameter("@DMDate", dmDate));
            paremeters.Add(new Parameter("@InspectorName", dmInspector));
            paremeters.Add(new Parameter("@CreatedBy", createdBy));
            paremeters.Add(new Parameter("@CreatedOn", createdOn));
            paremeters.Add(new Parameter("@EntityId", entityId));

            // The detail grid is sent only when it has rows; with null or zero rows, @DMEntryTable
            // is omitted altogether.
            if (dmEntryTable!=null && dmEntryTable.Rows.Count>0)
            {
                string detailsXml = "";
                DataTable dt = dmEntryTable;
                using (StringWriter sw = new StringWriter())
                {
                    dt.TableName = "DMEntryDetails";
                    dt.WriteXml(sw);
                    detailsXml = sw.ToString();
                }
                paremeters.Add(new Parameter("@DMEntryTable", detailsXml));
            }

            // Image paths behave differently from the details: the parameter is always added, as
            // "" when there are no image rows.
            string imagepathDetailsXml = "";
            if (dtImage!=null && dtImage.Rows.Count>0)
            {
                
                DataTable dt = dtImage;
                using (StringWriter sw = new StringWriter())
                {
                    dt.TableName = "ImagePath";
                    dt.WriteXml(sw);
                    imagepathDetailsXml = sw.ToString();
                }
                
            }
            // So for a call with no images, @ImagePathDetails arrives as an empty string, not as a
            // missing parameter.
            paremeters.Add(new Parameter("@ImagePathDetails", imagepathDetailsXml));

            // A non-empty master id is passed through on create as well; with Guid.Empty the
            // parameter is left off.
            if(dmMasterId!=Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            
            // The procedure's integer return value comes back through this ReturnValue parameter
            // and is returned unchanged.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("SP_DMEntry", paremeters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Checks whether a DM number is already in use within an entity, using SP_DMEntry selector
        /// 4. The answer is the procedure's return value.
        /// </summary>
        public int DMNoDuplicate(string dmNo, int entityId, Guid dmMasterId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 4));
            paremeters.Add(new Parameter("@DMNo", dmNo));
            paremeters.Add(new Parameter("@EntityId", entityId));

            // When a master id is given it is sent along, so the procedure can tell the record
            // being edited apart from others with the same number.
            if(dmMasterId!=Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("SP_DMEntry", paremeters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Selector 4 here is on SP_DMRegister, not SP_DMEntry, so it runs a different branch from
        /// DMNoDuplicate even though the number matches.
        /// </summary>
        public DataTable GetInspectorName(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 4));
            paremeters.Add(new Parameter("@EntityID", entityId));           

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMRegister", paremeters);
        }

        /// <summary>
        /// Paged DM register listing from SP_DMRegister selector 2. It takes the same filters as
        /// the count query below, plus page number and size.
        /// </summary>
        public DataTable GetAssemblyProductionDetailsForReg(
            DateTime dateFrom,
            DateTime dateTo,
            Guid castingId,
            string castingName,
            Guid purchaseItemId,
            int entityId,
            int batchId,
            int sandProductionId,
            Guid dmMasterId,
            string inspectorName,
            int pageNumber,
            int pageSize, string assemblyHeatCode, int assemblyHeatId, string consumedHeatCode, int consumedHeatId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Selector 2 returns one page of rows. GetAssemblyProductionDetailsTotalRecords uses
            // selector 1 with the same filters to get the total, so filter changes must be made in
            // both to keep the page count consistent.
            paremeters.Add(new Parameter("@Parameter", 2));

            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                paremeters.Add(new Parameter("@DateFrom", dateFrom));
                paremeters.Add(new Parameter("@DateTo", dateTo));
            }

            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingId", castingId));

            if (castingName != null && castingName != "")
                paremeters.Add(new Parameter("@CastingName", castingName));

            if (purchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            paremeters.Add(new Parameter("@EntityID", entityId));

            if (batchId != 0)
                paremeters.Add(new Parameter("@BatchId", batchId));

            if (sandProductionId != 0)
                paremeters.Add(new Parameter("@SandProductionId", sandProductionId));

            if (dmMasterId != Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            if (inspectorName != null && inspectorName != "")
                paremeters.Add(new Parameter("@InspectorName", inspectorName));

            // Page number and size are always sent as given, with no range check, so the
            // procedure's paging decides what zero or negative values produce.
            paremeters.Add(new Parameter("@PageNumber", pageNumber));
            paremeters.Add(new Parameter("@PageSize", pageSize));


            if (assemblyHeatCode != string.Empty)
                paremeters.Add(new Parameter("@assemblyHeatCode", assemblyHeatCode));

            if (assemblyHeatId != 0)
                paremeters.Add(new Parameter("@assemblyHeatId", assemblyHeatId));

            if (consumedHeatCode != string.Empty)
                paremeters.Add(new Parameter("@ConsumedHeatCode", consumedHeatCode));

            if (consumedHeatId != 0)
                paremeters.Add(new Parameter("@ConsumedHeatId", consumedHeatId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMRegister", paremeters);
        }

        /// <summary>
        /// Returns the total row count for the DM register filters through the procedure's return
        /// value (SP_DMRegister selector 1). It has no paging parameters, so the count covers every
        /// page.
        /// </summary>
        public int GetAssemblyProductionDetailsTotalRecords(
            DateTime dateFrom,
            DateTime dateTo,
            Guid castingId,
            string castingName,
            Guid purchaseItemId,
            int entityId,
            int batchId,
            int sandProductionId,
            Guid dmMasterId,
            string inspectorName, string assemblyHeatCode, int assemblyHeatId,string consumedHeatCode, int consumedHeatId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Selector 1 here is the count branch of SP_DMRegister, not the SP_DMEntry selector 1
            // that GetAssemblyProductionDetails uses.
            paremeters.Add(new Parameter("@Parameter", 1));

            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                paremeters.Add(new Parameter("@DateFrom", dateFrom));
                paremeters.Add(new Parameter("@DateTo", dateTo));
            }

            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingId", castingId));

            if (castingName != null && castingName != "")
                paremeters.Add(new Parameter("@CastingName", castingName));

            if (purchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            paremeters.Add(new Parameter("@EntityID", entityId));

            if (batchId != 0)
                paremeters.Add(new Parameter("@BatchId", batchId));

            if (sandProductionId != 0)
                paremeters.Add(new Parameter("@SandProductionId", sandProductionId));

            if (dmMasterId != Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            if (inspectorName != null && inspectorName != "")
                paremeters.Add(new Parameter("@InspectorName", inspectorName));

            if (assemblyHeatCode != string.Empty)
                paremeters.Add(new Parameter("@assemblyHeatCode", assemblyHeatCode));

            if (assemblyHeatId != 0)
                paremeters.Add(new Parameter("@assemblyHeatId", assemblyHeatId));

            if (consumedHeatCode != string.Empty)
                paremeters.Add(new Parameter("@ConsumedHeatCode", consumedHeatCode));

            if (consumedHeatId != 0)
                paremeters.Add(new Parameter("@ConsumedHeatId", consumedHeatId));

            // The count is read from the ReturnValue parameter, so it is an int produced by the
            // procedure itself, not a count of returned rows.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("SP_DMRegister", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selector 3 on SP_DMRegister lists the DM numbers for one entity.
        /// </summary>
        public DataTable GetDMNo(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            paremeters.Add(new Parameter("@EntityID", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMRegister", paremeters);
        }


        /// <summary>
        /// Marks a DM record deleted with selector 5 on SP_DMRegister. The flag, user and time are
        /// passed through, and the procedure's return value is returned.
        /// </summary>
        public int Delete_DMNoData(Guid dmMasterId, int isDelete, int deletedBy, DateTime deletedOn)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 5));
            paremeters.Add(new Parameter("@DMMasterId", dmMasterId));
            paremeters.Add(new Parameter("@IsDeleted", isDelete));
            paremeters.Add(new Parameter("@DeletedBy", deletedBy));
            paremeters.Add(new Parameter("@DeletedOn", deletedOn));

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_DMRegister", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Fetches one DM record's details with SP_DMEntry selector 6.
        /// </summary>
        public DataTable GetDMNo_Details(Guid dmMasterId, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 6));

            // With Guid.Empty the master id is not sent, so the procedure runs with only the
            // entity filter.
            if(dmMasterId!=Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            paremeters.Add(new Parameter("@EntityID", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMEntry", paremeters);
        }

        /// <summary>
        /// Updates a DM entry with SP_DMEntry selector 7, sending new detail rows, added images and
        /// deleted images as XML. It returns the procedure's integer return value.
        /// </summary>
        public int UpdateDMEntry(
          string dmNo,
          DateTime dmDate,
          string dmInspector,
          Guid dmMasterId,
          DataTable dmEntryTable,
          DataTable dtImage,
          DataTable dtDeleteImage,
          int modifiedBy,
          DateTime modifiedOn,
          int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // The master id is always sent on update, even when empty, unlike CreateDMEntry, which
            // sends it only when set.
            paremeters.Add(new Parameter("@Parameter", 7));
            paremeters.Add(new Parameter("@DMNo", dmNo));
            paremeters.Add(new Parameter("@DMDate", dmDate));
            paremeters.Add(new Parameter("@InspectorName", dmInspector));
            paremeters.Add(new Parameter("@DMMasterId", dmMasterId));
            paremeters.Add(new Parameter("@ModifiedBy", modifiedBy));
            paremeters.Add(new Parameter("@ModifiedOn", modifiedOn));
            paremeters.Add(new Parameter("@EntityId", entityId));

            if (dmEntryTable != null && dmEntryTable.Rows.Count > 0)
            {
                string detailsXml = "";
                DataTable dt = dmEntryTable;
                using (StringWriter sw = new StringWriter())
                {
                    dt.TableName = "DMEntryDetails";
                    dt.WriteXml(sw);
                    detailsXml = sw.ToString();
                }
                paremeters.Add(new Parameter("@DMEntryTable", detailsXml));
            }

            string imagepathDetailsXml = "";
            if (dtImage != null && dtImage.Rows.Count > 0)
            {

                DataTable dt = dtImage;
                using (StringWriter sw = new StringWriter())
                {
                    dt.TableName = "ImagePath";
                    dt.WriteXml(sw);
                    imagepathDetailsXml = sw.ToString();
                }

            }

            // Deleted images are serialized under the element name ImageDelete, next to the
            // ImagePath element used for additions.
            string imageDeleteDetailsXml = "";
            if (dtDeleteImage != null && dtDeleteImage.Rows.Count > 0)
            {
                DataTable dt = dtDeleteImage;
                using (StringWriter sw = new StringWriter())
                {
                    dt.TableName = "ImageDelete";
                    dt.WriteXml(sw);
                    imageDeleteDetailsXml = sw.ToString();
                }
            }

            // Both image parameters are always sent, as "" when their table is null or has no
            // rows. @DMEntryTable, by contrast, is omitted when it is empty.
            paremeters.Add(new Parameter("@ImagePathDetails", imagepathDetailsXml));
            paremeters.Add(new Parameter("@ImageDelete", imageDeleteDetailsXml));


            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("SP_DMEntry", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selector 8 on SP_DMEntry returns the stored image rows for one DM master id.
        /// </summary>
        public DataTable FetchDMImageDate(Guid dmMasterId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 8));
            paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMEntry", paremeters);
        }

        /// <summary>
        /// Selector 9 on SP_DMEntry returns the rows matching a DM number within an entity, as
        /// opposed to the int-only answer from DMNoDuplicate.
        /// </summary>
        public DataTable DMNoDuplicateDetails(string dmNo, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 9));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@DMNo", dmNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMEntry", paremeters);
        }

        /// <summary>
        /// Report version of the DM register listing: SP_DMRegister selector 7 with the same
        /// filters as the paged query, but without page number or size, so every matching row comes
        /// back.
        /// </summary>
        public DataTable GetAssemblyProductionDetailsForReport(
            DateTime dateFrom, 
            DateTime dateTo, 
            Guid castingId,
            string castingName,
            Guid purchaseItemId,
            int entityId,
            int batchId,
            int sandProductionId,
            Guid dmMasterId,
            string inspectorName, string assemblyHeatCode, int assemblyHeatId, string consumedHeatCode, int consumedHeatId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            // Selector 7 is the report branch. Keep its filter set in step with selectors 2 and 1
            // so that report, page and count agree.
            paremeters.Add(new Parameter("@Parameter", 7));

            if (dateFrom.ToString() != "" && dateTo.ToString() != "")
            {
                paremeters.Add(new Parameter("@DateFrom", dateFrom));
                paremeters.Add(new Parameter("@DateTo", dateTo));
            }

            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingId", castingId));

            if (castingName != null && castingName != "")
                paremeters.Add(new Parameter("@CastingName", castingName));

            if (purchaseItemId != Guid.Empty)
                paremeters.Add(new Parameter("@PurchaseItemId", purchaseItemId));

            paremeters.Add(new Parameter("@EntityID", entityId));

            if (batchId != 0)
                paremeters.Add(new Parameter("@BatchId", batchId));

            if (sandProductionId != 0)
                paremeters.Add(new Parameter("@SandProductionId", sandProductionId));

            if (dmMasterId != Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            if (inspectorName != null && inspectorName != "")
                paremeters.Add(new Parameter("@InspectorName", inspectorName));


            if (assemblyHeatCode != string.Empty)
                paremeters.Add(new Parameter("@assemblyHeatCode", assemblyHeatCode));

            if (assemblyHeatId != 0)
                paremeters.Add(new Parameter("@assemblyHeatId", assemblyHeatId));

            if (consumedHeatCode != string.Empty)
                paremeters.Add(new Parameter("@ConsumedHeatCode", consumedHeatCode));

            if (consumedHeatId != 0)
                paremeters.Add(new Parameter("@ConsumedHeatId", consumedHeatId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMRegister", paremeters);
        }

        /// <summary>
        /// Reads the edit history of DM entries from EditLogDMEntry, a procedure without a selector
        /// parameter.
        /// </summary>
        public DataTable DMEditLog(Guid dmMasterId, int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // With Guid.Empty, only the entity id is sent, so the log is not narrowed to one
            // record.
            if(dmMasterId!=Guid.Empty)
                paremeters.Add(new Parameter("@DMMasterId", dmMasterId));

            paremeters.Add(new Parameter("@EntityId", entityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "EditLogDMEntry", paremeters);
        }

        /// <summary>
        /// get bom consumption details
        /// </summary>
        public DataTable GetBOMConsumption(long sandProductionId)
        {
            // Selector 10 on SP_DMEntry, keyed only by the sand production id; no entity filter is
            // sent.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 10));
            paremeters.Add(new Parameter("@SandProductionId", sandProductionId));           

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_DMEntry", paremeters);
        }

        /// <summary>
        /// Asks Casting_Dim_Insp_Register (selector 3) whether a casting dimensional inspection is
        /// marked converted, and returns the procedure's integer return value.
        /// </summary>
        public int CheckIsConverted(long CastingDimId)
        {
            // Builds the list from an array so the return parameter can still be appended
            // afterwards.
            var parameters = new[]
           {
                new Parameter("@Parameter", 3),
                new Parameter("@CastingDimId", CastingDimId),
            }.ToList();

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            // The int that comes back is whatever the procedure returns; this method does not map
            // it to true or false.
            var result = dbContext.GetResultFromReturnParameter("Casting_Dim_Insp_Register", parameters, CommandType.StoredProcedure);

            return result;
        }
    }
}
