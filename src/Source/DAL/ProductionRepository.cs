/*
 * Builds parameter lists for stored procedures covering melting summaries, furnaces, shifts, heat
 * numbers, heat and grade properties, rejection reports and ISO document numbers, and returns
 * their tabular results. Each query method creates a fresh List<Parameter> and adds the values it
 * always needs. It adds an optional filter only when that filter holds a non-zero id, a non-empty
 * id or a non-blank string, then passes the list to dbContext.GetTabularResult with
 * CommandType.StoredProcedure. Several methods call the same procedure, such as Production or
 * RejectionSummary, and differ only in the @Parameter value and the filters they send.
 * FetchISONoAsync is the only method that works on its result, joining columns of the first row
 * into one string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUtilities;
using DAL.Models;

namespace DAL
{
    /// <summary>
    /// Production Repository for production related methods.
    /// </summary>
    internal partial class ProductionRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository; every query below runs through dbContext.
        /// </summary>
        public ProductionRepository(DbContext dbContext)
            : base(dbContext)
        {

        }

        /// <summary>
        /// Returns the melting summary from SP_MeltingSummary. Operator, batch, furnace and shift
        /// are optional filters: a zero id or a null, empty or whitespace string leaves that
        /// parameter out of the call, instead of sending zero or blank. The date range, entity id
        /// and plant string are sent on every call.
        /// </summary>
        public DataTable GetMeltingSummaryData(int operatorId, int batchId, string furnace, string shift, DateTime productiondateFrom, DateTime productionDateTo, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();

            // Zero means no operator was chosen. For example, operatorId 0 with batchId 12 sends
            // @BatchId but no @OperatorID.
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorID", operatorId));
            if (batchId != 0)
                parameters.Add(new Parameter("@BatchId", batchId));
            // IsNullOrWhiteSpace drops a furnace value of "  " just as it drops null.
            if (!string.IsNullOrWhiteSpace(furnace))
                parameters.Add(new Parameter("@Furnace", furnace));
            if (!string.IsNullOrWhiteSpace(shift))
                parameters.Add(new Parameter("@Shift", shift));
            parameters.Add(new Parameter("@productiondateFrom", productiondateFrom));
            parameters.Add(new Parameter("@ProductionDateTo", productionDateTo));
            parameters.Add(new Parameter("@EntityId", entityId));
            // The plant id goes out as a string under @PlantIdString, unlike the integer ids
            // above.
            parameters.Add(new Parameter("@PlantIdString", plantId));

            // The generic argument picks the result shape: this call asks for one DataTable, while
            // GetPurchaseOrderSummary asks for a DataSet.
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MeltingSummary", parameters);
        }

        /// <summary>
        /// Reads the purchase-order report data from SP_PurchaseOrder_Rdlc as a DataSet, so several
        /// result tables can come back. All three values are always sent; a Guid.Empty order id is
        /// passed as it is, not dropped.
        /// </summary>
        public DataSet GetPurchaseOrderSummary(Guid customerOrderId, bool showSPDescription, long entityId)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@CustomerOrderId", customerOrderId));
            parameters.Add(new Parameter("@ShowSPDescription", showSPDescription));
            parameters.Add(new Parameter("@EntityId", entityId));
            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_PurchaseOrder_Rdlc", parameters);
        }

        /// <summary>
        /// Builds a document number from the first row that SP_ISONumbering returns for the page
        /// code, in the form DocNo:RevisionNo:RevisionDate. Any missing part is left out, and so is
        /// any colon that would have nothing after it. Returns an empty string when no row comes
        /// back.
        /// </summary>
        public string FetchISONoAsync(string pageCode, long entityId)
        {
            var parameters = new List<Parameter>();
            // @Parameter is fixed at 3 for this lookup; only the page code and entity vary between
            // calls.
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PageCode", pageCode));
            parameters.Add(new Parameter("@EntityID", entityId));
            DataTable desTable = this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ISONumbering", parameters);
            // Starts empty, so a result with no rows, or a row whose three parts are all missing,
            // yields "".
            string FetchISO = "";
            // Only row 0 is read; any further rows are ignored.
            if (desTable.Rows.Count > 0)
            {
                // ToString turns a DBNull column into "", so this test rejects both database nulls
                // and the literal text "NULL".
                if (desTable.Rows[0]["DocNo"].ToString() != string.Empty && desTable.Rows[0]["DocNo"].ToString() != "NULL")
                {
                    FetchISO = desTable.Rows[0]["DocNo"].ToString();
                    // A colon follows DocNo only when something will come after it: a usable
                    // RevisionNo, or a RevisionDate that is non-empty and not DateTime.MinValue.
                    // Because && binds tighter than ||, this reads as (RevisionNo present) ||
                    // (RevisionDate present). Any non-empty RevisionDate text must parse with
                    // Convert.ToDateTime, which throws FormatException if it cannot.
                    if (desTable.Rows[0]["RevisionNo"].ToString() != "" && desTable.Rows[0]["RevisionNo"].ToString() != "NULL" || ((desTable.Rows[0]["RevisionDate"].ToString() != "") && (Convert.ToDateTime(desTable.Rows[0]["RevisionDate"].ToString()) != DateTime.MinValue)))
                        FetchISO = FetchISO + ":";
                }
                // This block runs even when DocNo was missing, so the revision can start the
                // string with no leading colon. For example, DocNo "NULL", RevisionNo "3" and no
                // date give "3".
                if (desTable.Rows[0]["RevisionNo"].ToString() != "" && desTable.Rows[0]["RevisionNo"].ToString() != "NULL")
                {
                    FetchISO = FetchISO + desTable.Rows[0]["RevisionNo"].ToString();
                    // Uses the same look-ahead as above: a colon follows the revision number only
                    // if a revision date will be appended next.
                    if ((desTable.Rows[0]["RevisionDate"].ToString() != "") && (Convert.ToDateTime(desTable.Rows[0]["RevisionDate"].ToString()) != DateTime.MinValue))
                        FetchISO = FetchISO + ":";
                }
                // Example: DocNo "QF-7", an empty RevisionNo and a real RevisionDate give "QF-7:"
                // from the first block, nothing from the second, then the date text here. A date
                // equal to DateTime.MinValue counts as absent, so neither it nor a colon for it is
                // added.
                if ((desTable.Rows[0]["RevisionDate"].ToString() != "") && (Convert.ToDateTime(desTable.Rows[0]["RevisionDate"].ToString()) != DateTime.MinValue))
                {
                    // The column's own ToString output is appended, so when the column holds a
                    // DateTime the text follows the current culture rather than a fixed pattern.
                    FetchISO = FetchISO + (desTable.Rows[0]["RevisionDate"].ToString());
                }
            }
            return FetchISO;
        }
        public DataTable GetFurnace(int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 61));
            parameters.Add(new Parameter("@EntityId", entityId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }


        /// <summary>
        /// Returns shift rows for a shift type and entity from FetchShiftData. Both values are
        /// always sent, zero included.
        /// </summary>
        public DataTable GetShift(int shiftType, int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@shiftType", shiftType));
            parameters.Add(new Parameter("@EntityId", entityId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchShiftData", parameters);
        }

        public DataTable GetHeatNo(HeatNumber heatNumber)
        {

            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 25));

            // CastingId is tested with the IsNullOrEmpty extension from CommonUtilities, not
            // compared to a fixed value.
            if (!heatNumber.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", heatNumber.CastingId));

            parameters.Add(new Parameter("@entityId", heatNumber.EntityId));

            if (!string.IsNullOrWhiteSpace(heatNumber.PlantId))
                parameters.Add(new Parameter("@PlantIdString", heatNumber.PlantId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);

        }


        /// <summary>
        /// this method is to retrive unique stock for outer 
        /// </summary>
        /// <param name="heatNumber"></param>
        public DataTable GetHeatNoOfAvailStock(HeatNumber heatNumber)
        {

            // Differs from GetHeatNo in two ways: it sends @Parameter 124 and it has no casting
            // filter, so this method never narrows the result to one casting.
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 124));

            parameters.Add(new Parameter("@entityId", heatNumber.EntityId));

            // A blank plant id leaves @PlantIdString out, as in GetHeatNo.
            if (!string.IsNullOrWhiteSpace(heatNumber.PlantId))
                parameters.Add(new Parameter("@PlantIdString", heatNumber.PlantId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);

        }

        /// <summary>
        /// This Method returns top heatNo's related to the casting and the date range. 
        /// </summary>
        /// <param name="heatNumber"></param>
        public DataTable GetRejectionHeatNo(HeatNumber heatNumber)
        {

            // Sends @Parameter 119 with an optional casting id, plus the entity id and PageType on
            // every call. No plant filter is passed here, unlike the neighbouring heat-number
            // methods.
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 119));

            if (!heatNumber.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", heatNumber.CastingId));

            parameters.Add(new Parameter("@entityId", heatNumber.EntityId));
            // PageType is sent as it is, whatever its value.
            parameters.Add(new Parameter("@PageType", heatNumber.PageType));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);

        }


        /// <summary>
        /// This method is used to getting heat no for customer return
        /// </summary>
        /// <param name="heatNumber"></param>
        public DataTable GetCustomerReturnHeatNo(HeatNumber heatNumber)
        {
            // Sends @Parameter 120 and uses the same filter rules as GetCustomerReturnHeatCode:
            // optional casting and plant, entity always.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 120));

            if (!heatNumber.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", heatNumber.CastingId));

            parameters.Add(new Parameter("@entityId", heatNumber.EntityId));

            if (!string.IsNullOrWhiteSpace(heatNumber.PlantId))
                parameters.Add(new Parameter("@PlantIdString", heatNumber.PlantId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }

        /// <summary>
        /// This method is used to getting heat code for customer return
        /// </summary>
        /// <param name="heatNumber"></param>
        public DataTable GetCustomerReturnHeatCode(HeatNumber heatNumber)
        {
            var parameters = new List<Parameter>();
            // The only difference from GetCustomerReturnHeatNo is this @Parameter value, 121.
            parameters.Add(new Parameter("@Parameter", 121));

            if (!heatNumber.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", heatNumber.CastingId));

            parameters.Add(new Parameter("@entityId", heatNumber.EntityId));

            if (!string.IsNullOrWhiteSpace(heatNumber.PlantId))
                parameters.Add(new Parameter("@PlantIdString", heatNumber.PlantId));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }


        /// <summary>
        /// Get the data for melting Log Sheet
        /// </summary>
        /// <param name="batchId"></param>
        /// <param name="active"></param>
        /// <param name="totalCastingInLogSheet"></param>
        public DataSet GetMeltingLogSheet(int batchId, bool active, bool totalCastingInLogSheet)
        {
            // Sends the batch id and both flags on every call, false and zero included, and
            // returns every result table from MeltingLogSheet as a DataSet.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@batchId", batchId));
            parameters.Add(new Parameter("@Active", active));
            parameters.Add(new Parameter("@TotalCastingInLogSheet", totalCastingInLogSheet));
            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "MeltingLogSheet", parameters);
        }



        /// <summary>
        /// Get heat property by batch id 
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetHeatPropertyReading(int batchId)
        {
            // Calls HeatProperties with @Parameter 17 and the batch id, and returns a single
            // DataTable.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            parameters.Add(new Parameter("@batchId", batchId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
        }


        /// <summary>
        /// Get the grade property min- max conditions in order to set a default. 
        /// </summary>
        /// <param name="metalId"></param>
        /// <param name="castingId"></param>
        public DataSet GetMinMaxPropertyOfMetalOrCasting(int metalId, Guid castingId)
        {
            // Calls CastingWise_GradeProprty with @Parameter 6. The metal id goes out under the
            // name @GradeId, so for this call the metal id and the grade id are the same value.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@GradeId", metalId));

            // Guid.Empty means no casting was chosen, and the parameter is left out; any other id
            // adds @castingId.
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@castingId", castingId));

            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "CastingWise_GradeProprty", parameters);
        }

        /// <summary>
        /// To pull the microstructure which has been defined in the casting creation. 
        /// </summary>
        /// <param name="metalId"></param>
        /// <param name="castingId"></param>
        /// <param name="isCasting"></param>
        /// <returns>Data table</returns>
        public DataTable GetMinMaxpropertyOfMicrostructure(int metalId, Guid castingId, bool isCasting)
        {
            // Unlike the method above, this one always sends the casting id, even Guid.Empty,
            // together with the isCasting flag. A caller with no casting still passes an id here.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@MetalID", metalId));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@IsCastingId", isCasting));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MicrostructureGradeProperty",parameters);
        }
        /// <summary>
        /// Element details
        /// </summary>
        /// <returns>Data table </returns>
        public DataTable GetElementDetails()
        {
            // Takes no inputs and sends only @Parameter 2 to SP_ElementMaster; no entity or plant
            // filter is passed.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ElementMaster", parameters);
        }


        /// <summary>
        /// Gets the rejection with reason report.
        /// </summary>
        /// <param name="rejectionRequestContext"></param>
        public DataTable GetRejectionWithReasonReport(RejectionRequestContext rejectionRequestContext)
        {

            // Builds the filter set for SP_RejectionByReason from the request context. An id
            // counts as unset when it is zero or when IsNullOrEmpty reports it empty; a string
            // counts as unset when it is null or blank. Unset filters are left out of the call.
            // Entity, plant string and isInhouse are sent on every call.
            var parameters = new List<Parameter>();

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));

            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.CastingName))
                parameters.Add(new Parameter("@CastingName", rejectionRequestContext.CastingName));

            // EmployeeId goes out under the name @OperatorID.
            if (rejectionRequestContext.EmployeeId != 0)
                parameters.Add(new Parameter("@OperatorID", rejectionRequestContext.EmployeeId));

            if (rejectionRequestContext.MetalId != 0)
                parameters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Furnace))
                parameters.Add(new Parameter("@Furnace", rejectionRequestContext.Furnace));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Shift))
                parameters.Add(new Parameter("@Shift", rejectionRequestContext.Shift));

            // IsProductionDate chooses which date pair is sent, and the other pair is never
            // passed. For example, with IsProductionDate false, only @RejectiondateFrom and
            // @RejectionDateTo reach the procedure, and the production dates in the context are
            // ignored.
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
            parameters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));
            if (!rejectionRequestContext.ComponentId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ComponentId", rejectionRequestContext.ComponentId));
            // MetalType is tested with IsNullOrEmpty, not IsNullOrWhiteSpace, so a whitespace-only
            // value is still sent.
            if (!string.IsNullOrEmpty(rejectionRequestContext.MetalType))
                parameters.Add(new Parameter("@MetalType", rejectionRequestContext.MetalType));
            // isInhouse is sent even when it is false.
            parameters.Add(new Parameter("@isInhouse", rejectionRequestContext.isInhouse));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RejectionByReason", parameters);
        }

        /// <summary>
        /// Gets the rejection by casting report.
        /// </summary>
        /// <param name="rejectionRequestContext"></param>
        public DataTable GetRejectionByCasting(RejectionRequestContext rejectionRequestContext)
        {
            // Uses the same filter rules and the same date-pair choice as
            // GetRejectionWithReasonReport, but adds an optional @MachineID and sends no
            // component, metal type or isInhouse.
            var parameters = new List<Parameter>();

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));

            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.CastingName))
                parameters.Add(new Parameter("@CastingName", rejectionRequestContext.CastingName));

            if (rejectionRequestContext.EmployeeId != 0)
                parameters.Add(new Parameter("@OperatorID", rejectionRequestContext.EmployeeId));

            if (rejectionRequestContext.MetalId != 0)
                parameters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Furnace))
                parameters.Add(new Parameter("@Furnace", rejectionRequestContext.Furnace));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Shift))
                parameters.Add(new Parameter("@Shift", rejectionRequestContext.Shift));

            if (rejectionRequestContext.IsProductionDate)
            {
                parameters.Add(new Parameter("@ProductionDateFrom", rejectionRequestContext.ProductionDateFrom));
                parameters.Add(new Parameter("@ProductionDateTo", rejectionRequestContext.ProductionDateTo));
            }
            else
            {
                parameters.Add(new Parameter("@RejectiondateFrom", rejectionRequestContext.RejectionDateFrom));
                parameters.Add(new Parameter("@RejectionDateTo", rejectionRequestContext.RejectionDateTo));
            }

            // MachineId is optional and is dropped when IsNullOrEmpty reports it empty.
            if (!rejectionRequestContext.MachineId.IsNullOrEmpty())
                parameters.Add(new Parameter("@MachineID", rejectionRequestContext.MachineId));
            parameters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));

            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RejectionByCasting", parameters);
        }

        /// <summary>
        /// This method will be used to get the heat numbers from the plant. If the product id is send as a parameter, then it will show only the stock available in 
        /// inventory for that product. Similar it can also be used to pull the details with in the grade. 
        /// </summary>
        public DataTable GetAllHeatNumber(HeatNumber heatNumber)
        {

            // Entity and plant string are always sent. Casting, metal and process are optional
            // filters. Both flags at the end are sent on every call, false included.
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@EntityId", heatNumber.EntityId));
            parameters.Add(new Parameter("@PlantIdString", heatNumber.PlantId));

            if (!heatNumber.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", heatNumber.CastingId));

            // A zero MetalId means no metal filter.
            if (heatNumber.MetalId != 0)
                parameters.Add(new Parameter("@MetalID", heatNumber.MetalId));

            if (!heatNumber.ProcessId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ProcessId", heatNumber.ProcessId));
            parameters.Add(new Parameter("@WithProdGrade", heatNumber.WithProdGrade));
            // PurchaseReturnFlag is sent under the name @CastingInwardReturn, so search for either
            // name when tracing this filter.
            parameters.Add(new Parameter("@CastingInwardReturn", heatNumber.PurchaseReturnFlag));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GetAllHeatNumber", parameters);


        }
        public DataTable GetItemWiseRejectionReport(RejectionRequestContext rejectionRequestContext)
        {

            // Follows the same pattern as the reason report, minus the operator, shift and
            // isInhouse values, and returns one DataTable from
            // SP_ItemWiseStagewiseRejectionReport.
            var parameters = new List<Parameter>();

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));

            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.CastingName))
                parameters.Add(new Parameter("@CastingName", rejectionRequestContext.CastingName));

            if (rejectionRequestContext.MetalId != 0)
                parameters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.Furnace))
                parameters.Add(new Parameter("@Furnace", rejectionRequestContext.Furnace));

            // Only the date pair that matches IsProductionDate is passed.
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
            parameters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));
            if (!rejectionRequestContext.ComponentId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ComponentId", rejectionRequestContext.ComponentId));
            if (!string.IsNullOrEmpty(rejectionRequestContext.MetalType))
                parameters.Add(new Parameter("@MetalType", rejectionRequestContext.MetalType));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ItemWiseStagewiseRejectionReport", parameters);
        }
        public DataSet GetProcessWiseRejectionReport(RejectionRequestContext rejectionRequestContext)
        {

            // Uses casting, customer, casting name and metal as optional filters, but sends no
            // furnace, shift or operator, and returns a DataSet from ProcessWiseRejectionReport.
            var parameters = new List<Parameter>();

            if (!rejectionRequestContext.CastingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingID", rejectionRequestContext.CastingId));

            if (!rejectionRequestContext.CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", rejectionRequestContext.CustomerId));

            if (!string.IsNullOrWhiteSpace(rejectionRequestContext.CastingName))
                parameters.Add(new Parameter("@CastingName", rejectionRequestContext.CastingName));

            if (rejectionRequestContext.MetalId != 0)
                parameters.Add(new Parameter("@MetalID", rejectionRequestContext.MetalId));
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
            parameters.Add(new Parameter("@EntityId", rejectionRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", rejectionRequestContext.PlantidString));
            if (!rejectionRequestContext.ComponentId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ComponentId", rejectionRequestContext.ComponentId));
            if (!string.IsNullOrEmpty(rejectionRequestContext.MetalType))
                parameters.Add(new Parameter("@MetalType", rejectionRequestContext.MetalType));

            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "ProcessWiseRejectionReport", parameters);
        }

        /// <summary>
        /// opertortype picks both the procedure and the filter set. When it is 1, optional metal,
        /// casting name and casting id filters are added and OperatorRejectionReport runs. For any
        /// other value those three arguments are ignored, and ReportMolderWiseRejection runs with
        /// only the dates, operator, date mode, entity and plant.
        /// </summary>
        public DataSet GetMolderWiseRejectionReport(DateTime startDate, DateTime endDate, int operatorId, bool isProductionDate, int entityId, string plantId, int opertortype, Guid castingId, string castingName, int metalId)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            // A zero operator id leaves @OperatorId out; the dates and isProductionDate are always
            // sent.
            if (operatorId != 0)
                parameters.Add(new Parameter("@OperatorId", operatorId));
            parameters.Add(new Parameter("@IsProductionDate", isProductionDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // Example: opertortype 2 with metalId 5 sends no @MetalId, because this block is
            // skipped.
            if (opertortype == 1)
            {
                if (metalId != 0)
                    parameters.Add(new Parameter("@MetalId", metalId));
                if (!string.IsNullOrWhiteSpace(castingName))
                    parameters.Add(new Parameter("@CastingName", castingName));
                if (castingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", castingId));
            }

            // This repeats the test above to select the procedure, so the casting filters and
            // OperatorRejectionReport always go together.
            if (opertortype == 1)

                return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "OperatorRejectionReport", parameters);
            else
                return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "ReportMolderWiseRejection", parameters);
        }

        /// <summary>
        /// This method is to get all rejection Report in Rejection grid
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns>herein expecting a datatable</returns>
        public DataTable GetAllRejectionReport(int entityId)
        {
            // Calls the Reports procedure with @Parameter 53 and the entity id only.
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 53));
            parameters.Add(new Parameter("@EntityId", entityId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Reports", parameters);

        }

        /// <summary>
        /// This method will show the rejections which is done in model consolidation and stage type as R. 
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="castingId"></param>
        /// <param name="metalId"></param>
        /// <param name="isProductionDate"></param>
        /// <param name="entityId"></param>
        public DataSet GetMonthWiseInhouseRejectionAndReasonReport(DateTime startDate, DateTime endDate, Guid castingId, int metalId, string metalGroup, bool isProductionDate, int entityId, int batchId, string heatCode, string PlantId, Guid componentId)
        {
            // Sends @Parameter 1 to RejectionSummary.
            // GetMonthWiseMachiningRejectionAndReasonReport sends the same inputs with @Parameter
            // 2, so the two differ only in that value. Casting, metal, metal group and component
            // are optional. The dates, date mode, entity, heat code, batch id and plant string are
            // always sent.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", castingId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalId", metalId));
            // metalGroup goes out under @MetalType and is tested with IsNullOrEmpty, so text that
            // is blank but not empty is still sent.
            if (!string.IsNullOrEmpty(metalGroup))
                parameters.Add(new Parameter("@MetalType", metalGroup));
            parameters.Add(new Parameter("@IsProductionDate", isProductionDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            // HeatCode and BatchId are sent whatever their value, a zero batch id included, unlike
            // the optional filters around them.
            parameters.Add(new Parameter("@HeatCode", heatCode));
            parameters.Add(new Parameter("@BatchId", batchId));
            parameters.Add(new Parameter("@PlantIdString", PlantId));
            if (!componentId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ComponentId", componentId));
            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "RejectionSummary", parameters);
        }

        /// <summary>
        /// This method will show the rejections according to the month wise. 
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="castingId"></param>
        /// <param name="metalId"></param>
        /// <param name="isProductionDate"></param>
        /// <param name="entityId"></param>
        public DataSet GetMonthWiseMachiningRejectionAndReasonReport(DateTime startDate, DateTime endDate, Guid castingId, int metalId, string metalGroup, bool isProductionDate, int entityId, int batchId, string heatCode, string PlantId, Guid componentId)
        {
            // @Parameter 2 is the only thing that sets this call apart from the in-house method,
            // so keep the two parameter lists matched when you change either one.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", castingId));
            if (metalId != 0)
                parameters.Add(new Parameter("@MetalId", metalId));
            if (!string.IsNullOrEmpty(metalGroup))
                parameters.Add(new Parameter("@MetalType", metalGroup));
            parameters.Add(new Parameter("@IsProductionDate", isProductionDate));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@HeatCode", heatCode));
            parameters.Add(new Parameter("@BatchId", batchId));
            parameters.Add(new Parameter("@PlantIdString", PlantId));
            if (!componentId.IsNullOrEmpty())
                parameters.Add(new Parameter("@ComponentId", componentId));
            // Returns every result table from RejectionSummary as a DataSet.
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "RejectionSummary", parameters);

        }
    }
}
