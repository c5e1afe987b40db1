/*
 * Wraps stored-procedure calls for production entry, heat numbers and heat codes, planning,
 * inventory, rejection, OEE and dashboard queries, all run through the dbContext member. Each
 * method builds a fresh List<Parameter>, adds any fixed selector under @Parameter for procedures
 * that serve several operations, appends optional filters only when they carry a value, and passes
 * the list to GetTabularResult, GetTabularResultAsync or GetResultFromReturnParameter. Two methods
 * return an int read through a ReturnValue parameter, and the rest return a DataTable or DataSet.
 * No state is kept between calls, so the methods can be called in any order.
 */
using System.Data;
using DAL.Models;
using CommonUtilities;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;


namespace DAL
{
    partial class ProductionRepository : BaseRepository
    {
        public int UpdateProductionEntryWithHeat(string batchNo, int metalId, int entityId, string furnace, string shift, DateTime productionDate,
            string entryNo, DateTime createdOn, int createdBy, int plantId, DataTable castingTable, DataTable heatCodeDetails,bool isHeatwise,bool singlePeiceCastingTraceability,
            int batchId,string deleteknockoutIds,string ModifiedDateTime)
        {
            List<Parameter> parameters = new List<Parameter>();

            // Selector 2 picks the save operation; GetCavity calls the same procedure with
            // selector 3. Changing this value runs a different branch of the procedure.
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@BatchNo", batchNo));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@Furnace", furnace));
            parameters.Add(new Parameter("@Shift", shift));
            parameters.Add(new Parameter("@ProductionDate", productionDate));
            parameters.Add(new Parameter("@OurEntryNo", entryNo));
            parameters.Add(new Parameter("@CreatedOn", createdOn));
            parameters.Add(new Parameter("@CreatedBy", createdBy));
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@IsHeatwise", isHeatwise));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", singlePeiceCastingTraceability));
            parameters.Add(new Parameter("@BatchId", batchId));
            parameters.Add(new Parameter("@DeletedKnockoutIds", deleteknockoutIds));
            parameters.Add(new Parameter("@ModifiedDateTime", ModifiedDateTime));
            
            // The casting rows go in only when the table exists and has at least one row. A null
            // or empty table leaves @CastingTable out entirely rather than sending empty XML, so
            // the procedure's own default for that parameter applies.
            if (castingTable != null && castingTable.Rows.Count > 0)
            {
                var xmlstring = "";
                using (var sw = new StringWriter())
                {
                    // WriteXml names each row element after TableName, so the procedure's XML
                    // reading depends on this exact name. The assignment also renames the caller's
                    // DataTable object, and that change stays after the call.
                    castingTable.TableName = "CastingInformationTable";
                    // WriteXml is called without a schema mode, so only the row data is written,
                    // with each column as a child element. The StringWriter collects it into the
                    // string sent as @CastingTable.
                    castingTable.WriteXml(sw);
                    xmlstring = sw.ToString();
                }
                parameters.Add(new Parameter("@CastingTable", xmlstring));
            }

            // Same rule as the casting table: @HeatCodeDetails is sent only when the table is
            // non-null and has rows.
            if(heatCodeDetails != null && heatCodeDetails.Rows.Count > 0)
            {
                var xmlstring = "";
                using (var sw = new StringWriter())
                {
                    // As above, the row element name in the XML comes from this TableName, and the
                    // caller's table keeps the new name.
                    heatCodeDetails.TableName = "HeatCodeDetails";
                    heatCodeDetails.WriteXml(sw);
                    xmlstring = sw.ToString();
                }
                parameters.Add(new Parameter("@HeatCodeDetails", xmlstring));
            }
                       
            // The ReturnValue-direction parameter is added after all the inputs.
            // GetResultFromReturnParameter is handed the full list, and its int result is returned
            // unchanged.
            Parameter parameter = new Parameter();
            parameter.ParameterName = "@ReturnValue";
            parameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(parameter);
            return dbContext.GetResultFromReturnParameter("ProductionEntryWithMelting", parameters, CommandType.StoredProcedure);
        }
        public DataTable TestCertificate_HeatnoAndCode(int parameter, DateTime FromDate, DateTime ToDate, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", parameter));
            parameters.Add(new Parameter("@FromDate", FromDate));
            parameters.Add(new Parameter("@ToDate", ToDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_TestCert_HeatNoHeatCode", parameters);

        }
        /// <summary>
        /// Returns a DataSet, so the LotCard procedure may give back more than one result table.
        /// Heat code and casting name are added only when they are not blank, and the casting id
        /// only when IsNullOrEmpty says it is set. Plant and entity are always sent.
        /// </summary>
        public DataSet LotCardDetail(int entityId, string plantId, string heatCode, string castingName, Guid castingID)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!heatCode.IsNullOrWhiteSpace())
            {
                parameters.Add(new Parameter("@HeatCode  ", heatCode));
            }
            if (!castingName.IsNullOrWhiteSpace())
                parameters.Add(new Parameter("@CastingName", castingName));
            if (!castingID.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingID));            
            parameters.Add(new Parameter("@PlantId", plantId));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "LotCard", parameters);
        }

        public int GetCavity(Guid castingId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@CastingId", castingId));
            
            Parameter parameter = new Parameter();
            parameter.ParameterName = "@ReturnValue";
            parameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(parameter);
            return dbContext.GetResultFromReturnParameter("ProductionEntryWithMelting", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selector 41 of Process_Master, filtered by a single process id, which is sent even when
        /// it is Guid.Empty.
        /// </summary>
        public DataTable CheckProcessType(Guid processId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 41));
            parameters.Add(new Parameter("@ProcessId", processId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }


        /// <summary>
        /// The batch filter is added only for a non-null, non-empty string. A whitespace-only value
        /// such as " " is still sent, because this check does not trim. For null or "", the
        /// procedure runs with no parameters at all.
        /// </summary>
        public DataTable GetHeatWisePouring(string batchNo)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (batchNo != null && batchNo != "")
            {
                parameters.Add(new Parameter("@BatchNo", batchNo));
            }

           return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatWisePouring", parameters);

        }

        /// <summary>
        /// Both nullable dates and both flags are always added, even when a date is null, so the
        /// procedure decides what a missing date means. Casting id, heat code and batch number are
        /// optional: Guid.Empty or an empty string leaves that filter out.
        /// </summary>
        public DataTable FetchHeatNoOrHeatCodeDateWise(DateTime? productionDate, DateTime? endDate, bool fetchAll, bool before15Days, Guid castingId, string heatCode, string batchNo,
            int entityId, string plantIdString)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@ProductionDate", productionDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            parameters.Add(new Parameter("@FetchAll", fetchAll));
            parameters.Add(new Parameter("@Before15Days", before15Days));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@Castingid", castingId));
            if (heatCode != null && heatCode != string.Empty)
            {
                parameters.Add(new Parameter("@heatcode", heatCode));
            }
            if (batchNo != null && batchNo != string.Empty)
            {
                parameters.Add(new Parameter("@Batchno", batchNo));
            }
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "WIPReport_FetchHeatCode", parameters);
        }

        /// <summary>
        /// Selector 3 of HeatCodeHistory; GetHeatCode uses selector 1 of the same procedure.
        /// </summary>
        public DataTable GetHeatNoByHeatCode(Guid castingId, string castingName, string heatCode, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            // Casting id takes priority over casting name. With a non-empty id, the name is
            // ignored even if given, and the name is sent only when the id is Guid.Empty and the
            // name is not empty. If both are missing, neither parameter goes in.
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", castingId));
            else if (castingName != null && castingName != "")
                parameters.Add(new Parameter("@CastingName", castingName));
            if (heatCode != null && heatCode != string.Empty)
                parameters.Add(new Parameter("@HeatCode", heatCode));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCodeHistory", parameters);
        }

        public DataTable GetHeatCode(Guid castingId, string castingName, int entityId, DateTime? fromDate, DateTime? toDate)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", castingId));
            else if (castingName != null && castingName != "")
                parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (fromDate.HasValue) parameters.Add(new Parameter("@FromDate", fromDate));
            if (toDate.HasValue) parameters.Add(new Parameter("@ToDate", toDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCodeHistory", parameters);

        }

        /// <summary>
        /// Selector 10 of ProductionReport, scoped by entity and a plant id string.
        /// GetProductionReportDie uses selector 1 of the same procedure.
        /// </summary>
        public DataTable GetKnockOutPattern(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", parameters);
        }
        /// <summary>
        /// Selector 73 of the Production procedure, with no filters, so the procedure alone decides
        /// the rows returned.
        /// </summary>
        public DataTable GetKnockOutCustomer()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 73));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }

        /// <summary>
        /// Selector 10 of Planning, scoped only by entity. GetPlanningCasting uses selector 9 and
        /// also sends the plant string.
        /// </summary>
        public DataTable GetPlanningMetal(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Planning", parameters);
        }

        /// <summary>
        /// Selector 9 of Planning, limited to the given entity and plant id string.
        /// </summary>
        public DataTable GetPlanningCasting(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Planning", parameters);
        }

        /// <summary>
        /// Selector 1 of ProductionReport, with no entity or plant filter.
        /// </summary>
        public DataTable GetProductionReportDie()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", parameters);
        }

        /// <summary>
        /// Selector 2 of InvoiceBillPass; GetPendingBillInvNo below uses selector 1 of the same
        /// procedure.
        /// </summary>
        public DataTable GetPendingBillGRNNo()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceBillPass", parameters);
        }
        /// <summary>
        /// Selector 1 of InvoiceBillPass, with no filters.
        /// </summary>
        public DataTable GetPendingBillInvNo()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceBillPass", parameters);
        }

        /// <summary>
        /// Retrieves a tabular report of rejection calculations based on specified onhold reason.
        /// </summary>
        /// <param name="rejectionRequestContext">A complex parameter object containing the request parameters.</param>
        /// <returns>The report rows as a DataTable.</returns>        
        public DataTable GetRejectionWithOnHoldReasonReport(RejectionRequestContext rejectionRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();

            // Each optional filter is left out when it holds its default: an empty id, 0 for the
            // ints, or a blank string. For example, MetalId 0 sends no @MetalID, so the metal
            // filter is left to the procedure.
            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));
            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));
            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.CastingName))
                parameters.Add(new Parameter("@CastingName", rejectionRequestContext.CastingName));
            if (rejectionRequestContext.EmployeeId != default(int))
                parameters.Add(new Parameter("@OperatorID", rejectionRequestContext.EmployeeId));
            if (rejectionRequestContext.MetalId != default(int))
                parameters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));
            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Furnace))
                parameters.Add(new Parameter("@Furnace", rejectionRequestContext.Furnace));
            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Shift))
                parameters.Add(new Parameter("@Shift", rejectionRequestContext.Shift));

            // Only one date range is sent. When IsProductionDate is true, the production-date pair
            // goes in and the rejection dates are ignored even if set; when it is false, only the
            // rejection-date pair goes in. The chosen pair is sent without checking its values.
            if (rejectionRequestContext.IsProductionDate)
            {
                parameters.Add(new Parameter("@productiondateFrom", rejectionRequestContext.ProductionDateFrom));
                parameters.Add(new Parameter("@ProductionDateTo", rejectionRequestContext.ProductionDateTo));
            }
            else
            {
                parameters.Add(new Parameter("@RejectiondateFrom", rejectionRequestContext.RejectionDateFrom));
                parameters.Add(new Parameter("@RejectionDateTo", rejectionRequestContext.RejectionDateTo));
            }
            // Entity and plant string are always sent, whatever filters came before.
            parameters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));
            if (!rejectionRequestContext.ComponentId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ComponentId", rejectionRequestContext.ComponentId));
            // MetalType uses string.IsNullOrEmpty, not IsNullOrWhiteSpace as the other text
            // filters do, so a value of only spaces is still passed.
            if (!string.IsNullOrEmpty(rejectionRequestContext.MetalType))
                parameters.Add(new Parameter("@MetalType",rejectionRequestContext.MetalType));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RejectionByOnHoldReason", parameters);
        }

        /// <summary>
        /// The date range, plant string, entity and workCenterId are always sent, and a
        /// workCenterId of 0 goes in as 0. The purchase item is added only when IsNullOrEmpty
        /// reports it set.
        /// </summary>
        public DataTable OEEReport(DateTime fromDate, DateTime toDate, string plantIdString, int entityId, Guid purchaseItemId, int workCenterId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@startDate", fromDate));
            parameters.Add(new Parameter("@endDate", toDate));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (!purchaseItemId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            parameters.Add(new Parameter("@WorkCenterId", workCenterId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "OEE_Report", parameters);
        }

        /// <summary>
        /// Selector 6 of SP_ElementMaster, with no filters.
        /// </summary>
        public DataTable Fetch_MicroStructure_Element_Details()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ElementMaster", parameters);
        }

        /// <summary>
        /// Entity and the IsExlude flag are always sent; false goes in as an explicit value, not
        /// left out. Casting, customer, name and metal are skipped when empty, blank or 0.
        /// </summary>
        public DataTable Fetch_PlantWiseInventory(int entityId, Guid castingId, string castingName
            , Guid customerId, int metalId, bool IsExlude)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityId", entityId));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", castingId));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@CastingName", castingName));
            if (metalId != default(int))
                parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@IsExlude", IsExlude));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InventoryPlantWise", parameters);
        }

        /// <summary>
        /// The caller supplies the selector, and a DataSet comes back, so the dashboard procedure
        /// can return several count tables in one call. The entity id is a long here, unlike the
        /// int used by most other methods.
        /// </summary>
        public DataSet GetProductionDashboardCount(long entityId, string plant, int parameter, DateTime startDate, DateTime endDate)
        {
            List<Parameter> parameters = new List<Parameter>();
                        
            parameters.Add(new Parameter("@PlantIdString", plant));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@Parameter", parameter));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@endDate", endDate));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "ProductionDashboard", parameters);

        }

        /// <summary>
        /// The only asynchronous method; it awaits GetTabularResultAsync instead of blocking. All
        /// five values, including both flags, are sent on every call.
        /// </summary>
        public async Task<DataTable> GetHeatNo_MeltingAndPouringRegister(int EntityID, DateTime FromDate, DateTime ToDate, bool AssemblyNotFetch, bool IsPouring)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityID", EntityID));
            paremeters.Add(new Parameter("@FromDate", FromDate));
            paremeters.Add(new Parameter("@ToDate", ToDate));
            
            paremeters.Add(new Parameter("@AssemblyNotFetch", AssemblyNotFetch));
            paremeters.Add(new Parameter("@IsPouring", IsPouring));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatNo_MeltingAndPouringRegister", paremeters);
        }

        /// <summary>
        /// Synchronous counterpart for the pouring register, without the AssemblyNotFetch flag. All
        /// four values are always sent.
        /// </summary>
        public DataTable GetHeatCode_PouringRegister(int EntityID, DateTime FromDate, DateTime ToDate,  bool IsPouring)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            parameters.Add(new Parameter("@FromDate", FromDate));
            parameters.Add(new Parameter("@ToDate", ToDate));
            parameters.Add(new Parameter("@IsPouring", IsPouring));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_PouringRegister", parameters);
        }

        /// <summary>
        /// A date is left out when it is null or equal to DateTime.MinValue, so MinValue works as
        /// "no date". Both flags are sent only when true, so false and absent look the same to the
        /// procedure. The batch id goes in only when positive: 0 or -1 adds no batch filter.
        /// </summary>
        public DataTable GetHeatNo_HeatPropertiesEntry_Register(int EntityID, DateTime? ToDate, bool Before15Days, DateTime? ProductionDate, bool FetchAll, Guid CastingId, string HeatCode, long batchId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            if (ToDate.HasValue && ToDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ToDate", ToDate));
            if (ProductionDate.HasValue && ProductionDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ProductionDate", ProductionDate));
            if (FetchAll)
                parameters.Add(new Parameter("@FetchAll", FetchAll));
            if (Before15Days)
                parameters.Add(new Parameter("@Before15Days", Before15Days));
            if (CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", CastingId));
            if (HeatCode != null && HeatCode != string.Empty)
                parameters.Add(new Parameter("@HeatCode", HeatCode));
            if (batchId > 0)
                parameters.Add(new Parameter("@bathcID", batchId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_HeatPropertiesEntry_Register", parameters);
        }

        /// <summary>
        /// Same date rule as the heat-number register above, but both flags are always sent, false
        /// included, and the batch filter is a batch-number string, added only when not null or
        /// empty.
        /// </summary>
        public DataTable GetHeatCode_HeatPropertiesEntry_Register(int EntityID, DateTime? ToDate, bool Before15Days, DateTime? ProductionDate, bool FetchAll, Guid CastingId, string HeatCode, string BatchNo, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            if (ToDate.HasValue && ToDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ToDate", ToDate));
            if (ProductionDate.HasValue && ProductionDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ProductionDate", ProductionDate));
            parameters.Add(new Parameter("@FetchAll", FetchAll));
            parameters.Add(new Parameter("@Before15Days", Before15Days));
            if (CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", CastingId));
            if (HeatCode != null && HeatCode != string.Empty)
                parameters.Add(new Parameter("@HeatCode", HeatCode));
            if (BatchNo != null && BatchNo != string.Empty)
                parameters.Add(new Parameter("@BatchNo", BatchNo));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_HeatPropertiesEntry_Register", parameters);
        }

        /// <summary>
        /// Dates are dropped when null or DateTime.MinValue. The int argument named Parameter is
        /// the caller's selector and is always sent. The new Parameter(...) calls still resolve to
        /// the type, because a name after new is read as a type.
        /// </summary>
        public DataTable GetHeatNo_HeatTreatment_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, int Parameter)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            if (FromDate.HasValue && FromDate != DateTime.MinValue)
                parameters.Add(new Parameter("@FromDate", FromDate));
            if (ToDate.HasValue && ToDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ToDate", ToDate));
            parameters.Add(new Parameter("@Parameter", Parameter));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_HeatTreatment_Register", parameters);
        }

        /// <summary>
        /// Entity is always sent. Each date is sent only when it is set and not DateTime.MinValue,
        /// and the casting id only when it is not Guid.Empty.
        /// </summary>
        public DataTable GetHeatNo_CustomerReturn_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            if (FromDate.HasValue && FromDate != DateTime.MinValue)
                parameters.Add(new Parameter("@FromDate", FromDate));
            if (ToDate.HasValue && ToDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", CastingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_CustomerReturn_Register", parameters);
        }

        /// <summary>
        /// Same filter rules as the customer-return heat-number lookup above, sent to the heat-code
        /// procedure instead.
        /// </summary>
        public DataTable GetHeatCode_CustomerReturn_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            if (FromDate.HasValue && FromDate != DateTime.MinValue)
                parameters.Add(new Parameter("@FromDate", FromDate));
            if (ToDate.HasValue && ToDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", CastingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatCode_CustomerReturn_Register", parameters);
        }

        /// <summary>
        /// Same entity, optional-date and optional-casting pattern as the two customer-return
        /// lookups, sent to the casting-rejection procedure.
        /// </summary>
        public DataTable GetHeatNo_Casting_Rejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            if (FromDate.HasValue && FromDate != DateTime.MinValue)
                parameters.Add(new Parameter("@FromDate", FromDate));
            if (ToDate.HasValue && ToDate != DateTime.MinValue)
                parameters.Add(new Parameter("@ToDate", ToDate));
            if (CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", CastingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_Casting_Rejection_Entry", parameters);
        }
    }
}
