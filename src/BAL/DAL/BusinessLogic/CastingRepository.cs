/*
 * Wraps the stored procedures behind the casting module so the layers above never touch SQL
 * directly. Nearly every method builds a fresh list of Parameter objects and hands it, with a
 * procedure name, to the inherited dbContext. Synchronous methods get back a DataTable or DataSet,
 * and asynchronous ones get a sequence of T or a single T. Optional filters are left out of the
 * call when they hold an "empty" marker: Guid.Empty, zero, or a null or blank string. Several
 * procedures serve many methods, and each caller sends its own @Parameter or @P_Parameter number.
 * The class keeps no state beyond dbContext, and only BulkInsertCastingMetals opens its own
 * SqlConnection.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using CommonUtilities;
using System.Data.SqlClient;
using System.Dynamic;

namespace DAL
{
    /// <summary>
    /// Class will deal with Database repository level of Casting Module
    /// </summary> 
    internal class CastingRepository : BaseRepository
    {
        /// <summary>
        /// Initialize Casting Database Repository
        /// </summary>
        /// <param name="dbContext"> Database Context</param> 
        public CastingRepository(DbContext dbContext) : base(dbContext) { }

        /// <summary>
        /// Casting Name for casting page
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <param name="viewPartNo">View Part No Variable</param>
        /// <param name="isForging">Is Forging Variable</param>
        /// <param name="isallLoad">IS All Load</param>
        /// <returns></returns>
        public DataTable GetCastingName(CastingRequestContext castingRequestContext, int viewPartNo, int isForging, int isallLoad)
        {
            // Builds the argument list for FetchCastingName. Most values come from the request
            // context, but view-part-number, forging and all-load come from the three int
            // arguments. The customer, casting and supplier ids are optional: a Guid.Empty leaves
            // that filter out of the call. For example, a context with CustomerId empty and
            // CastingId set sends @castingId but no @CustomerID. Every other value is sent as is,
            // and the table comes straight back from GetTabularResult.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            // The plant string goes out under @PlantIdString without any blank check here. Other
            // methods, such as GetCastingCodeFromCastingName, leave it out when it is blank.
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsTestBarNotRequired", castingRequestContext.isTestBarNotRequired));
            // Guid.Empty is the "not chosen" marker for the three id filters in this method. An
            // empty id is left out of the call rather than sent.
            if (castingRequestContext.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", castingRequestContext.CustomerId));
            if (castingRequestContext.CastingId != Guid.Empty) parameters.Add(new Parameter("@castingId", castingRequestContext.CastingId));
            parameters.Add(new Parameter("@IsCastingInwardCasting", castingRequestContext.IsCastingInwardCasting));
            if (castingRequestContext.SupplierID != Guid.Empty) parameters.Add(new Parameter("@SupplierID", castingRequestContext.SupplierID));
            // These three values come from the method arguments, not from the context fields of
            // the same meaning. GetCastingNameAsync reads ViewPartNo, IsForging and isallLoad from
            // the context instead, so callers of the two versions fill different places.
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            parameters.Add(new Parameter("@IsForging", isForging));
            parameters.Add(new Parameter("@IsAllLoad", isallLoad));
            parameters.Add(new Parameter("@IsOnlyRouteCasting", castingRequestContext.IsOnlyRouteCasting));
            parameters.Add(new Parameter("@AssemblyNotFetch", castingRequestContext.AssemblyNotFetch));


            // The same procedure and parameter names are used by GetCastingNameAsync. A change to
            // one list usually has to be mirrored in the other so both versions return the same
            // shape.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCastingName", parameters);
        }

        /// <summary>
        /// Casting Name for casting page asynchronously
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingNameAsync<T>(CastingRequestContext castingRequestContext) where T : class
        {
            // Async twin of GetCastingName with the same parameter names and the same Guid.Empty
            // skipping. It differs only in where three values come from: ViewPartNo, IsForging and
            // isallLoad are read from the context. The rows are returned through GetAllAsync as a
            // sequence of the caller's type T rather than as a DataTable.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsTestBarNotRequired", castingRequestContext.isTestBarNotRequired));
            if (castingRequestContext.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", castingRequestContext.CustomerId));
            if (castingRequestContext.CastingId != Guid.Empty) parameters.Add(new Parameter("@castingId", castingRequestContext.CastingId));
            parameters.Add(new Parameter("@IsCastingInwardCasting", castingRequestContext.IsCastingInwardCasting));
            if (castingRequestContext.SupplierID != Guid.Empty) parameters.Add(new Parameter("@SupplierID", castingRequestContext.SupplierID));
            // View-part-number, forging and all-load are context properties here. A caller moving
            // from the synchronous version must set them on the context instead of passing them as
            // arguments.
            parameters.Add(new Parameter("@ViewPartNo", castingRequestContext.ViewPartNo));
            parameters.Add(new Parameter("@IsForging", castingRequestContext.IsForging));
            parameters.Add(new Parameter("@IsAllLoad", castingRequestContext.isallLoad));
            parameters.Add(new Parameter("@IsOnlyRouteCasting", castingRequestContext.IsOnlyRouteCasting));
            parameters.Add(new Parameter("@AssemblyNotFetch", castingRequestContext.AssemblyNotFetch));


            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // captured context. That is fine because nothing after the await touches context-bound
            // state.
            return await dbContext.GetAllAsync<T>("FetchCastingName", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }


        /// <summary>
        /// Fetch Casting Code
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <param name="viewPartNo">View Part No</param>
        /// <returns></returns>
        public DataTable GetCastingCode(CastingRequestContext castingRequestContext, int viewPartNo)
        {
            // Sends six values to Fetch_castingCode_castingName with no optional filters. Every
            // value is sent even when it is zero or blank. Unlike GetCastingNameCastingCodeAsync,
            // this version sends no @IsForging and no customer filter.
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsTestBarNotRequired", castingRequestContext.isTestBarNotRequired));
            // viewPartNo comes from the argument, while all-load and assembly-not-fetch come from
            // the context. The sources are mixed, so both have to be set by the caller.
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            parameters.Add(new Parameter("@IsAllLoad", castingRequestContext.isallLoad));
            parameters.Add(new Parameter("@AssemblyNotFetch", castingRequestContext.AssemblyNotFetch));

            // Same procedure as GetCastingNameCastingCodeAsync. The two lists differ, so the
            // procedure sees different inputs depending on which version is called.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_castingCode_castingName", parameters);
        }

        /// <summary>
        /// Fetch Casting Code asynchronously
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingNameCastingCodeAsync<T>(CastingRequestContext castingRequestContext) where T : class
        {
            // Async counterpart of GetCastingCode. It reads every value from the context and adds
            // two more: @IsForging is always sent, and @CustomerId is sent only when CustomerId is
            // not Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsTestBarNotRequired", castingRequestContext.isTestBarNotRequired));
            parameters.Add(new Parameter("@ViewPartNo", castingRequestContext.ViewPartNo));
            parameters.Add(new Parameter("@IsForging", castingRequestContext.IsForging));
            parameters.Add(new Parameter("@AssemblyNotFetch", castingRequestContext.AssemblyNotFetch));
            parameters.Add(new Parameter("@IsAllLoad", castingRequestContext.isallLoad));
            // The customer filter is added last and only for a non-empty id. A context with no
            // customer therefore produces the same seven parameters that are always sent.
            if (castingRequestContext.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", castingRequestContext.CustomerId));

            return await dbContext.GetAllAsync<T>("Fetch_castingCode_castingName", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }


        /// <summary>
        /// Fetch Casting code from casting name
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <param name="viewPartNo">View Part No</param>
        /// <returns></returns>
        public DataTable GetCastingCodeFromCastingName(CastingRequestContext castingRequestContext, int viewPartNo)
        {
            // Calls the shared Casting_Master procedure with selector 27 and three optional
            // filters. The casting name is skipped when it is null, empty or whitespace, the plant
            // string when it is blank, and the customer when it is Guid.Empty. For example,
            // CastingName "  ", PlantId "" and an empty CustomerId leave only @Parameter,
            // @EntityId and @ViewPartNo.
            List<Parameter> parameters = new List<Parameter>();
            // Casting_Master is called by many methods in this class, each with its own @Parameter
            // number. This method and its async twin always send 27.
            parameters.Add(new Parameter("@Parameter", 27));
            // IsNullOrWhiteSpace treats a name made only of spaces as missing, so such a name
            // never reaches the procedure as a filter.
            if (!string.IsNullOrWhiteSpace(castingRequestContext.CastingName)) parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            if (!string.IsNullOrWhiteSpace(castingRequestContext.PlantId)) parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            if (castingRequestContext.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", castingRequestContext.CustomerId));

            // Returns whatever table Casting_Master yields for selector 27 with the filters chosen
            // above. Nothing is checked or reshaped here.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }


        /// <summary>
        /// Fetch Casting code from casting name
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingCodeFromCastingNameAsync<T>(CastingRequestContext castingRequestContext, int viewPartNo) where T : class
        {
            // Async version of GetCastingCodeFromCastingName that sends more values. @IsForging
            // and @AssemblyNotFetch are added only when non-zero, and @IsAllLoad is always sent.
            // viewPartNo is still taken from the argument, not the context.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 27));
            if (!string.IsNullOrWhiteSpace(castingRequestContext.CastingName)) parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            // This plant check only looks for null or exact empty, so a whitespace-only PlantId
            // such as "  " is sent here. The synchronous version uses IsNullOrWhiteSpace and would
            // leave it out.
            if (castingRequestContext.PlantId != null && castingRequestContext.PlantId != string.Empty) parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            // Zero stands for "not set" for both IsForging and AssemblyNotFetch in this method. A
            // zero value is never sent, so the procedure receives no value at all.
            if (castingRequestContext.IsForging != 0) parameters.Add(new Parameter("@IsForging", castingRequestContext.IsForging));
            parameters.Add(new Parameter("@IsAllLoad", castingRequestContext.isallLoad));
            if (castingRequestContext.AssemblyNotFetch != 0) parameters.Add(new Parameter("@AssemblyNotFetch", castingRequestContext.AssemblyNotFetch));
            if (castingRequestContext.CustomerId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CustomerID", castingRequestContext.CustomerId));
            }



            // The Casting_Master result for selector 27 comes back through GetAllAsync as a
            // sequence of T, awaited without resuming on the caller's context.
            return await dbContext.GetAllAsync<T>("Casting_Master", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }



        /// <summary>
        /// Fetch Casting details with parts
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public DataTable GetCastingDetailsWithParts(CastingRequestContext castingRequestContext)
        {
            // Sends the casting-with-part-number lookup to FetchCastingCodeWithPartNo. Entity,
            // plant, test-bar flag, inward-casting flag and route-only flag are always sent.
            // Customer, casting name and supplier are added only when filled in.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsTestBarNotRequired", castingRequestContext.isTestBarNotRequired));
            if (castingRequestContext.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", castingRequestContext.CustomerId));
            // The name filter uses the lowercase @castingName spelling and is skipped for
            // whitespace-only input, so "  " means "no name filter".
            if (!string.IsNullOrWhiteSpace(castingRequestContext.CastingName)) parameters.Add(new Parameter("@castingName", castingRequestContext.CastingName));
            parameters.Add(new Parameter("@IsCastingInwardCasting", castingRequestContext.IsCastingInwardCasting));
            parameters.Add(new Parameter("@IsOnlyRouteCasting", castingRequestContext.IsOnlyRouteCasting));
            if (castingRequestContext.SupplierID != Guid.Empty) parameters.Add(new Parameter("@SupplierID", castingRequestContext.SupplierID));


            // The table comes back unchanged. GetCastingDetailsWithPartsAsync uses the same
            // procedure and the same parameter rules.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCastingCodeWithPartNo", parameters);
        }



        /// <summary>
        /// Fetch Casting details with parts asynchronously
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingDetailsWithPartsAsync<T>(CastingRequestContext castingRequestContext) where T : class
        {
            // Async twin of GetCastingDetailsWithParts, with an identical parameter list and
            // identical skipping rules, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsTestBarNotRequired", castingRequestContext.isTestBarNotRequired));
            if (castingRequestContext.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", castingRequestContext.CustomerId));
            if (!string.IsNullOrWhiteSpace(castingRequestContext.CastingName)) parameters.Add(new Parameter("@castingName", castingRequestContext.CastingName));
            parameters.Add(new Parameter("@IsCastingInwardCasting", castingRequestContext.IsCastingInwardCasting));
            parameters.Add(new Parameter("@IsOnlyRouteCasting", castingRequestContext.IsOnlyRouteCasting));
            if (castingRequestContext.SupplierID != Guid.Empty) parameters.Add(new Parameter("@SupplierID", castingRequestContext.SupplierID));
            
            // Awaited with ConfigureAwait(false), so the continuation does not resume on the
            // caller's captured context.
            return await dbContext.GetAllAsync<T>("FetchCastingCodeWithPartNo", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }



        /// <summary>
        /// Fetch Castings
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="castingName">Casting Name</param>        
        /// <param name="customerId">Customer Id</param>
        /// <param name="metalId">Metal Id</param>        
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="toDate">To date</param>
        /// <returns>Returns Datatable that contain all rates as per specified critaria</returns>
        public DataTable GetCastingRateHistory(Guid castingId, string castingName, Guid customerId, int metalId, int entityId, string plantId, DateTime fromDate, DateTime toDate)
        {
            // Builds the rate-history query for GetCastingRateHistory. @CastingID is sent even
            // when it is Guid.Empty. GetCastingRateHistoryViewReport, by contrast, leaves an empty
            // casting id out. Customer and name are optional, and metal id 0 is treated as "all
            // metals" by leaving @MetalId out.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CastingID", castingId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // The date range is passed through as given, in whatever order the caller supplies it,
            // along with entity and plant.
            parameters.Add(new Parameter("@FromDate", fromDate));
            parameters.Add(new Parameter("@ToDate", toDate));
            // The rows come back as a DataTable from the GetCastingRateHistory procedure.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GetCastingRateHistory", parameters);
        }


        /// <summary>
        /// Fetch Castings
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="customerId">Customer Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="toDate">To Date</param>
        /// <returns>Returns Datatable that contain all rates as per specified critaria</returns>
        public DataTable GetCastingRateHistorySub(Guid castingId, Guid customerId, int metalId, DateTime fromDate, DateTime toDate)
        {
            // Calls Sp_FGRate with selector 9. Casting and customer are optional and are left out
            // when they equal Guid.Empty. The metal id is always sent, including 0, unlike
            // GetCastingRateHistory, which drops a zero metal id.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", castingId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", customerId));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@FromDate", fromDate));
            parameters.Add(new Parameter("@ToDate", toDate));

            // Sp_FGRate is shared: GetCastingRate sends selector 6 and GetPendingCastingRateList
            // sends 22 to the same procedure.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_FGRate", parameters);
        }

        /// <summary>
        /// Fetch Castings
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="castingName">Casting Name</param>        
        /// <param name="customerId">Customer Id</param>
        /// <param name="metalId">Metal Id</param>        
        /// <param name="showHistory">Show History</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="toDate">To Date</param>
        /// <returns>Returns Datatable that contain all rates as per specified critaria</returns>
        public DataTable GetCastingRateHistoryViewReport(Guid castingId, string castingName, Guid customerId, int metalId,
            bool showHistory, int entityId, string plantId, DateTime fromDate, DateTime toDate)
        {
            // Report version of the rate history, sent to FgRateReport with no selector number.
            // Every id filter is optional here, including the casting id. showHistory is always
            // sent as a bool, so false is passed explicitly rather than omitted.
            List<Parameter> parameters = new List<Parameter>();
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", castingId));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", customerId));
            if (!string.IsNullOrWhiteSpace(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@ShowHistory", showHistory));
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@FromDate", fromDate));
            parameters.Add(new Parameter("@ToDate", toDate));
            // Entity, plant and both dates are always included. The procedure gets the full range
            // even when no id filter is set.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FgRateReport", parameters);
        }


        /// <summary>
        /// Fetch Castings
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <param name="viewPartNo">View Part No</param>
        /// <returns></returns>
        public DataTable GetCastingCodeOfCore(CastingRequestContext castingRequestContext, int viewPartNo)
        {
            // Passes every value from the context unconditionally to CoreStockReport. The selector
            // itself comes from context.Parameter, so the caller decides which branch of the
            // procedure runs. A null CastingName or an empty CastingId is still sent rather than
            // skipped.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", castingRequestContext.Parameter));
            parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
            parameters.Add(new Parameter("@CastingId", castingRequestContext.CastingId));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            // viewPartNo is the only value taken from a method argument. All the others are read
            // from the context.
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CoreStockReport", parameters);
        }

        /// <summary>
        /// Get Castings Supplier wise
        /// </summary>
        /// <param name="supplierId">Supplier Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingFromSupplierId(Guid supplierId, int entityId, string plantId)
        {
            // Sends selector 22 to Rate_Contract. An empty supplier id is left out, while entity
            // and plant string are always sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            if (supplierId != Guid.Empty) parameters.Add(new Parameter("@SupplierID", supplierId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameters);
        }

        /// <summary>
        /// Fetch process wise Pending Castings
        /// </summary>
        /// <param name="parameter">Parameter Value</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetProcessWisePendingCastingStock(int parameter, string plantId)
        {
            // Unlike most methods here, the selector value is not fixed: the caller's parameter
            // argument is sent as @Parameter to ProcessWisePendingCastingStock, with only the
            // plant string alongside it.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", parameter));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProcessWisePendingCastingStock", parameters);
        }


        /// <summary>
        /// Fetch Casting Wise GST Details
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="customerid">Customer Id</param>
        /// <returns></returns>
        public DataTable GetCastingGstDetails(Guid castingId, Guid customerid)
        {
            // Calls Casting_Master with selector 88. The casting id is always sent, while the
            // customer is added only when it is not Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 88));
            parameters.Add(new Parameter("@castingId", castingId));
            if (customerid != Guid.Empty) parameters.Add(new Parameter("@CustomerId", customerid));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Get Casting Details From casting Id
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <returns></returns>
        public DataTable GetCastingDetailsFromCastingId(Guid castingId, int entityId)
        {
            // Uses Order_Master rather than Casting_Master, with selector 4, and sends casting id
            // and entity id unconditionally.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@castingId", castingId));
            parameters.Add(new Parameter("@entityId", entityId));       
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }

        /// <summary>
        /// Get Casting Weight
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="condOfsupply">Cond Of supply</param>
        /// <returns></returns>
        public DataTable GetCastingWeight(Guid castingId, int metalId, int condOfsupply)
        {
            // Maps the condition-of-supply code onto the selector. 2 sends 2, 3 sends 3, and every
            // other value, for example 0, 1, 5 or -1, sends 4. The selector therefore equals the
            // argument only for 2 and 3.
            List<Parameter> parameters = new List<Parameter>();
            if (condOfsupply == 2)
                parameters.Add(new Parameter("@Parameter", 2));
            else if (condOfsupply == 3)
                parameters.Add(new Parameter("@Parameter", 3));
            else
                parameters.Add(new Parameter("@Parameter", 4));
            // Casting id and metal id are always sent, whatever the selector turned out to be.
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            // The table comes back from FetchCastingWeight for the chosen branch.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCastingWeight", parameters);
        }

        /// <summary>
        /// Get Casting Rate
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="condOfSupply">Cond Of SUpply</param>
        /// <returns></returns>
        public DataTable GetCastingRate(Guid customerId, Guid castingId, int metalId, int condOfSupply)
        {
            // Sends selector 6 to Sp_FGRate. All four values are sent unconditionally, so an empty
            // customer id is passed as is. Unlike GetCastingWeight, condOfSupply is not remapped;
            // it goes out directly as @P_CastingCondOfSupply.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@customerId", customerId));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@P_CastingCondOfSupply", condOfSupply));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_FGRate", parameters);
        }

        /// <summary>
        /// Check whether Part or Costing and return Part Parent
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public Guid CheckPartAndReturnPart(Guid castingId)
        {
            // Two-step lookup. First CheckPartOrCasting is asked about the id through its return
            // value. Only when that returns 0 is FetchCastingFrompartId queried, and its first
            // row's ParentID replaces the id. Any non-zero result leaves the id untouched.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CastingId", castingId));
            // A ReturnValue-direction parameter carries the procedure's RETURN code back.
            // GetResultFromReturnParameter reads it as the int result.
            Parameter param = new Parameter();
            param.ParameterName = "@ReturnValue";
            param.Direction = ParameterDirection.ReturnValue;
            parameters.Add(param);

            // Only a result of exactly 0 triggers the parent lookup. Any other return code means
            // the input id is returned unchanged.
            int result = dbContext.GetResultFromReturnParameter("CheckPartOrCasting", parameters, CommandType.StoredProcedure);
            if (result == 0)
            {
                // The list is cleared so the second procedure does not also receive @CastingId and
                // the return-value parameter from the first call.
                parameters.Clear();
                parameters.Add(new Parameter("@PartId", castingId));
                // The same id is now sent as @PartId to find the casting it belongs to.
                DataTable resultTable = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCastingFrompartId", parameters);
                // If the CommonUtilities IsNullOrEmpty extension reports the table empty, no
                // parent is found and the original id is returned.
                if (!resultTable.IsNullOrEmpty())
                {
                    // Only the first row is used; any further rows are ignored. ParentID is turned
                    // into text and parsed. A DBNull becomes an empty string, which Guid.Parse
                    // rejects with a FormatException.
                    castingId = Guid.Parse(resultTable.Rows[0]["ParentID"].ToString());
                }
            }
            // Returns either the original id or the parent found above. For example, a part id P
            // that returns 0 and whose first row has ParentID C gives back C.
            return castingId;
        }

        /// <summary>
        /// To Load StockBreakUp
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="EntityId">Entity Id</param>
        /// <param name="Plant">Plant Id</param>
        /// <returns></returns>
        public DataTable GetStockBreakUp(Guid castingId, int EntityId,string Plant)
        {
            // Sends selector 32 to Casting_Master with casting, entity and plant. @FGMetalStock is
            // always fixed at 1, and the caller cannot change it.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 32));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@EntityId", EntityId));
            parameters.Add(new Parameter("@PlantIdString", Plant));
            parameters.Add(new Parameter("@FGMetalStock", 1));     

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// To Load InhouseCasting Stock
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public DataTable GetInhouseCastingStock(Guid castingId)
        {
            // Sends selector 68 to Casting_Master with only the casting id, so no entity or plant
            // narrows the result here.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 68));
            parameters.Add(new Parameter("@CastingId", castingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Fetch Casting Wise Grade Property
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public DataTable GetCastingWiseGradeProperty(CastingRequestContext castingRequestContext)
        {
            // Sends selector 2 to CastingWise_GradeProprty with three optional filters. The
            // casting id is skipped when the IsNullOrEmpty extension reports it empty, the name
            // when it is blank, and the entity id when it is 0. With none of them set, only the
            // selector is sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (!castingRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingRequestContext.CastingId));
            if (!string.IsNullOrWhiteSpace(castingRequestContext.CastingName)) parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
           // Zero is the "no entity" marker here. A request with EntityId 0 sends no entity filter
           // at all.
           if (castingRequestContext.EntityId!=0) parameters.Add(new Parameter("@entityId", castingRequestContext.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingWise_GradeProprty", parameters);
        }


        /// <summary>
        /// To Load Casting Code
        /// </summary> 
        /// <param name="isFromRegister">Is from Register</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingCodeOfRejection(bool isFromRegister, int entityId, string plantId)
        {
            // Sends selector 34 to SP_JobOut for rejection casting codes.
            // GetCastingNameOfRejection sends the same three values with selector 33, so the
            // selector is the only difference between the two.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 34));
            parameters.Add(new Parameter("@IsFromRegister", isFromRegister));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameters);
        }

        /// <summary>
        /// To Load CastingName
        /// </summary>
        /// <param name="isFromRegister">Is from Register </param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingNameOfRejection(bool isFromRegister, int entityId, string plantId)
        {
            // Name counterpart of GetCastingCodeOfRejection: same procedure and arguments, with
            // selector 33 instead of 34.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 33));
            parameters.Add(new Parameter("@IsFromRegister", isFromRegister));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameters);
        }

        /// <summary>
        /// Fetch Rejection for Dispatch Advice
        /// </summary>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingNameCodeForDispatchAdvice(int entityId, string plantId)
        {
            // Calls CastingCodeName_filter_DispatchAdvice with entity and plant only. That
            // procedure takes no selector number from this class.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingCodeName_filter_DispatchAdvice", parameters);
        }

        /// <summary>
        /// Fetch Casting Code for Dispatch
        /// </summary>
        /// <param name="isExport">Is Export</param>
        /// <param name="pageName">Page Name</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingCodeForDispatch(bool isExport, string pageName, int entityId, string plantId)
        {
            // Sends selector 8 to the Dispatch procedure for casting codes.
            // GetCastingNameForDispatch sends 9 with otherwise identical values. The page name
            // goes out as @ps_PageName without a null check.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        /// <summary>
        /// Fetch Casting Code for Sales Register
        /// </summary>
        /// <param name="isExport">Is Export</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingCodeForRegister(bool isExport, int entityId, string plantId)
        {
            // Sends selector 1 to GetCastingItemForSalesRegister for codes.
            // GetCastingNameForRegister uses 2 with the same export flag, entity and plant.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GetCastingItemForSalesRegister", parameters);
        }

        /// <summary>
        /// Fetch Casting Name for Sales Register
        /// </summary>
        /// <param name="isExport">Is Export</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingNameForRegister(bool isExport, int entityId, string plantId)
        {
            // Name counterpart of GetCastingCodeForRegister, differing only in selector 2.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "GetCastingItemForSalesRegister", parameters);
        }


        /// <summary>
        /// Fetch Casting Code for Dispatch Asynchronously
        /// </summary>
        /// <param name="isExport">Is Export</param>
        /// <param name="pageName">Page Name</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingCodeForDispatchAsync<T>(bool isExport, string pageName, int entityId, string plantId) where T : class
        {
            // Async twin of GetCastingCodeForDispatch with the same selector 8 and values,
            // returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("Dispatch", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetch Casting Name
        /// </summary>
        /// <param name="isExport">Is Export</param>
        /// <param name="pageName">Page Name</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable GetCastingNameForDispatch(bool isExport, string pageName, int entityId, string plantId)
        {
            // Sends selector 9 to Dispatch for casting names, with the same values as the code
            // lookup that uses 8.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        /// <summary>
        /// Fetch Casting Name Asynchronously
        /// </summary>
        /// <param name="isExport">Is Export</param>
        /// <param name="pageName">Page Name</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingNameForDispatchAsync<T>(bool isExport, string pageName, int entityId, string plantId) where T : class
        {
            // Async twin of GetCastingNameForDispatch, selector 9, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@isExport", isExport));
            parameters.Add(new Parameter("@ps_PageName", pageName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("Dispatch", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }


        /// <summary>
        /// Fetch Casting wise All Metals
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public DataTable GetCastingWiseMetal(Guid castingId)
        {
            // Sends selector 62 to Casting_Master. An empty casting id is left out, and no entity
            // or plant is sent in this synchronous version.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 62));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Fetch Casting wise All Metals
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="EntityID">Entity ID</param>
        /// <param name="PlantID">Plant ID</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingWiseMetalAsync<T>(Guid castingId, long EntityID, string PlantID) where T : class
        {
            // Async version of the selector 62 call that also sends entity and plant. The plant
            // goes out as @PlantId rather than the @PlantIdString used by most methods here.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 62));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@EntityID", EntityID));
            parameters.Add(new Parameter("@PlantId", PlantID));
            return await dbContext.GetAllAsync<T>("Casting_Master", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }



        /// <summary>
        /// Get Casting Weights of the Casting wise
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <returns></returns>
        public DataTable GetCastingWiseWeightDetail(Guid castingId, Int64 metalId)
        {
            // Sends selector 1 to FetchPartDwgNoWeight. Casting and metal id are always sent, so a
            // metal id of 0 is passed as is rather than skipped.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@CastingID", castingId));
            parameters.Add(new Parameter("@MetalID", metalId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchPartDwgNoWeight", parameters);
        }

        /// <summary>
        /// Get Casting Weights of the Casting wise
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingWiseWeightDetailAsync<T>(Guid castingId, Int64 metalId) where T : class
        {
            // Async twin of GetCastingWiseWeightDetail with identical values, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@CastingID", castingId));
            parameters.Add(new Parameter("@MetalID", metalId));
            return await dbContext.GetAllAsync<T>("FetchPartDwgNoWeight", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// To Get Images
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        public DataTable GetImages(Guid id)
        {
            // Sends selector 1 to FetchImages with the given id as @CastingId. The id is sent even
            // when it is Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@CastingId", id));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchImages", parameters);
        }

        /// <summary>
        /// To Get Images Asynchronously
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetImagesAsync<T>(Guid id) where T : class
        {
            // Async twin of GetImages returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@CastingId", id));
            return await dbContext.GetAllAsync<T>("FetchImages", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetching Castings
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable FatchCastingName(Guid castingId, long entityId,string plantId)
        {
            // Sends selector 3 to ProductionReport with entity and plant string. Those are the
            // only values in the list besides the selector.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", parameters);
        }

        /// <summary>
        /// Fetching Castings Asynchronously
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> FatchCastingNameAsync<T>(Guid castingId, long entityId, string plantId) where T : class
        {
            // Async twin of FatchCastingName with the same three values, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("ProductionReport", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetching Castings
        /// </summary>
        /// <param name="castingName">Casting Name</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable FatchCastingCode(string castingName, long entityId,string plantId)
        {
            // Sends selector 3 to Casting_Master, which is a different procedure from the
            // ProductionReport call that also uses 3. IsNullOrEmpty skips only null or "" names,
            // so a whitespace name is sent. The plant goes out as @PlantId.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (!string.IsNullOrEmpty(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantId", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Fetching Castings asynchronously
        /// </summary>
        /// <param name="castingName">Casting Name</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> FatchCastingCodeAsync<T>(string castingName, long entityId,string plantId) where T : class
        {
            // Async twin of FatchCastingCode with the same skipping rules, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (!string.IsNullOrEmpty(castingName)) parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantId", plantId));
            return await dbContext.GetAllAsync<T>("Casting_Master", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetch Casting Stock
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public DataTable FetchCastingStock(Guid castingId)
        {
            // Sends selector 2 to InHouseProcess_stockTransfer. An empty casting id is left out,
            // so the procedure is called with the selector alone.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", castingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
        }

        /// <summary>
        /// Fetch Casting Stock (Asynchronously)
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public async Task<T> FetchCastingStockAsync<T>(Guid castingId) where T : class
        {
            // Async version that awaits GetAsync<T> and returns a single T, not a sequence. The
            // caller's type parameter therefore describes one result object.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", castingId));
            return await dbContext.GetAsync<T>("InHouseProcess_stockTransfer", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Fetching Casting Code From Casting Name
        /// </summary>
        /// <param name="castingName">Casting Name</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable FetchCastingCodeFromMetal(string castingName, long metalId, long entityId,string plantId)
        {
            // Sends selector 10 to PourEntry. Metal id 0 is skipped, entity is always sent, and
            // the casting name is sent only when it is neither "" nor null. The plant is sent
            // twice, under @PlantIdString and @PlantId.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            // An empty plant string becomes the int -1 under @PlantIdString. A null plant is not
            // equal to string.Empty, so null passes through as is. For example, "" sends -1 and
            // "5" sends "5".
            if (plantId != string.Empty) parameters.Add(new Parameter("@PlantIdString", plantId));
            else parameters.Add(new Parameter("@PlantIdString", -1));
            // Same test as string.IsNullOrEmpty, so a whitespace-only name still reaches the
            // procedure.
            if (castingName != "" && castingName != null) parameters.Add(new Parameter("@castingname", castingName));
            // @PlantId always gets the raw plant string, even when @PlantIdString was given -1
            // above. The procedure can therefore receive -1 and "" together.
            parameters.Add(new Parameter("@PlantId", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        /// <summary>
        /// Fetching Casting Code From Casting Name asynchronously
        /// </summary>
        /// <param name="castingName">Casting Name</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> FetchCastingCodeFromMetalAsync<T>(string castingName, long metalId, long entityId,string plantId) where T : class
        {
            // Async twin of FetchCastingCodeFromMetal with the same -1 substitution and name rule,
            // returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            // An empty plant string is replaced by -1 exactly as in the synchronous version.
            if (plantId != string.Empty) parameters.Add(new Parameter("@PlantIdString", plantId));
            else parameters.Add(new Parameter("@PlantIdString", -1));
            if (castingName != "" && castingName != null) parameters.Add(new Parameter("@castingname", castingName));
            parameters.Add(new Parameter("@PlantId", plantId));
            return await dbContext.GetAllAsync<T>("PourEntry", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetching Casting Name From Metal
        /// </summary>
        /// <param name="metalId">Metal Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public DataTable FetchCastingNameFromMetal(long metalId, long entityId, string plantId)
        {
            // Sends selector 9 to PourEntry. It uses the same metal and plant handling as
            // FetchCastingCodeFromMetal, including the -1 substitution for an empty plant, but has
            // no casting-name filter.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (plantId != string.Empty) parameters.Add(new Parameter("@PlantIdString", plantId));
            else parameters.Add(new Parameter("@PlantIdString", -1));
            parameters.Add(new Parameter("@PlantId", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        /// <summary>
        /// Fetching Casting Name From Metal asynchronously
        /// </summary>
        /// <param name="metalId">Metal Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> FetchCastingNameFromMetalAsync<T>(long metalId, long entityId, string plantId) where T : class
        {
            // Async twin of FetchCastingNameFromMetal, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (metalId != 0) parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (plantId != string.Empty) parameters.Add(new Parameter("@PlantIdString", plantId));
            else parameters.Add(new Parameter("@PlantIdString", -1));
            parameters.Add(new Parameter("@PlantId", plantId));
            return await dbContext.GetAllAsync<T>("PourEntry", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetching Liningno
        /// </summary>
        /// <param name="furnaceId">Furnace Id</param>
        /// <returns></returns>
        public DataTable GetFurnaceWiseLiningNo(long furnaceId)
        {
            // Sends selector 11 to PourEntry with only the furnace id, which goes out as
            // @Furnaceid.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@Furnaceid", furnaceId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        /// <summary>
        /// Fetching POSeries
        /// </summary>
        /// <param name="dispatchId">Dispatch Id</param>
        /// <param name="seriesType">Series Type</param>
        /// <param name="isRejection">Is Rejection</param>
        /// <param name="isExport">Is Export</param>
        /// <param name="isCasting">Is Casting</param>
        /// <param name="plantId">Plant Id</param>
        /// <param name="isMatInwForJobWork">Is Material Inward For Job work</param>
        /// <param name="isSRNDetailWiseSeries">Is SRN Detail Wise Series</param>
        /// <param name="isInwardForPlant">Is Inward For Plant</param>
        /// <param name="EntityId">Entity Id</param>
        /// <param name="pi_PlantID">Plant Id</param>
        /// <param name="isPOImport">Is POI Mport</param>
        /// <param name="isReturnAgainstTransfer">Is Return Against Transfer</param>
        /// <param name="IsSeriesActive">Is Series Active</param>
        /// <returns></returns>
        public DataTable GetPOSeries(int dispatchId, int seriesType, int isRejection, int isExport, int isCasting, string plantId, int isMatInwForJobWork, bool isSRNDetailWiseSeries, bool isInwardForPlant, int EntityId, int pi_PlantID, bool isPOImport, bool isReturnAgainstTransfer, bool IsSeriesActive)
        {
            // Sends selector 80 to Dispatch with fourteen caller values. Most are sent
            // unconditionally, whatever their value.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 80));
            parameters.Add(new Parameter("@Dispatch_id", dispatchId));
            parameters.Add(new Parameter("@SeriesType", seriesType));
            parameters.Add(new Parameter("@IsRejection", isRejection));
            parameters.Add(new Parameter("@IsExport", isExport));
            parameters.Add(new Parameter("@IsCasting", isCasting));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // Three flags, SRN-detail, inward-for-plant and PO-import, are sent only when true. A
            // false value is omitted rather than sent. IsReturnAgainstTransfer and IsSeriesActive,
            // by contrast, are always sent, true or false.
            if (isSRNDetailWiseSeries) parameters.Add(new Parameter("@SRNDetail", isSRNDetailWiseSeries));
            if (isInwardForPlant) parameters.Add(new Parameter("@IsInwardForPlant", isInwardForPlant));
            parameters.Add(new Parameter("@IsMatInwForJobWork", isMatInwForJobWork));
            parameters.Add(new Parameter("@EntityId", EntityId));
            // Two plant values travel together: the plant string under @PlantIdString and the int
            // pi_PlantID under @pi_PlantID.
            parameters.Add(new Parameter("@pi_PlantID", pi_PlantID));
            if (isPOImport) parameters.Add(new Parameter("@IsPOImport", isPOImport));
            parameters.Add(new Parameter("@IsReturnAgainstTransfer", isReturnAgainstTransfer));
            parameters.Add(new Parameter("@IsSeriesActive", IsSeriesActive));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        /// <summary>
        /// Get Metal List for pattern wise in pouring
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <param name="assemblyNotFetch">assemblyNotFetch</param>
        /// <returns></returns>
        public DataTable GetAllMetalList(long entityId, int assemblyNotFetch)
        {
            // Sends selector 63 to Casting_Master with entity and the assembly-not-fetch flag,
            // always including the flag even when it is 0.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 63));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@AssemblyNotFetch", assemblyNotFetch));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Get Casting Grade Process Stock
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="processId">processId</param>
        /// <returns></returns>
        public DataTable FetchCastingGradeProcessStock(Guid castingId, long metalId, Guid processId)
        {
            // Sends selector 3 to InHouseProcess_stockTransfer. Metal id is always sent, while
            // casting and process ids are left out when they equal Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalID", metalId));
            if (processId != Guid.Empty) parameters.Add(new Parameter("@ProcessID", processId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
        }

        /// <summary>
        /// Fetch Casting Grade Process Stock Asynchronously
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="processId">Process Id</param>
        /// <returns></returns>
        public async Task<T> FetchCastingGradeProcessStockAsync<T>(Guid castingId, long metalId, Guid processId) where T : class
        {
            // Async version of the selector 3 call returning a single T through GetAsync, with the
            // same skipping rules.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalID", metalId));
            if (processId != Guid.Empty) parameters.Add(new Parameter("@ProcessID", processId));
            return await dbContext.GetAsync<T>("InHouseProcess_stockTransfer", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// To get order details
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="printOrderNo">printOrderNo</param>
        /// <returns></returns>
        public DataTable GetAllOrderDetails(Guid castingId, long metalId, bool printOrderNo)
        {
            // Sends selector 10 to SP_RTMaster. The printOrderNo bool is always passed, so false
            // is sent explicitly.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@PrintOrderNo", printOrderNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RTMaster", parameters);
        }

        /// <summary>
        /// Get Drawind No
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <returns></returns>
        public DataTable GetDrawingNo(Guid castingId, long metalId)
        {
            // Sends selector 4 to CastingDimParameter with casting and metal. GetCastingParameter
            // uses the same procedure with selector 1 and casting id only.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingDimParameter", parameters);
        }

        /// <summary>
        /// Get Casting parameter
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <returns></returns>
        public DataTable GetCastingParameter(Guid castingId)
        {
            // Sends selector 1 to CastingDimParameter with just the casting id.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@CastingId", castingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingDimParameter", parameters);
        }

        /// <summary>
        /// Chek Route Card Exist 
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <returns></returns>
        public string CheckRouteCardExistforCasting(Guid castingId, long metalId)
        {
            // Sends selector 29 to InHouseProcess_stockTransfer with a ReturnValue parameter.
            // GetResultFromReturnParameterString hands the result back as a string.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 29));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            // The return-value parameter has no value of its own. It only receives the procedure's
            // RETURN code after execution.
            Parameter param = new Parameter();
            param.ParameterName = "@ReturnValue";
            param.Direction = ParameterDirection.ReturnValue;
            parameters.Add(param);
            // Returns the string result of the call. The procedure's other outputs are not read
            // here.
            return dbContext.GetResultFromReturnParameterString("InHouseProcess_stockTransfer", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Check Route Card Exist for Casting Asynchronously
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <returns></returns>
        public async Task<string> CheckRouteCardExistforCastingAsync(Guid castingId, long metalId)
        {
            // Async counterpart that sends the same selector, ids and return-value parameter. It
            // returns whatever GetAsync<string> yields for that call.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 29));
            parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            Parameter param = new Parameter();
            param.ParameterName = "@ReturnValue";
            param.Direction = ParameterDirection.ReturnValue;
            parameters.Add(param);
            return await dbContext.GetAsync<string>("InHouseProcess_stockTransfer", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }


        /// <summary>
        /// Is Route Card for Avaliable
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="processId">processId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="isoCode">isoCode</param>
        /// <returns></returns>
        public DataTable IsRouteCardAvaible(Guid castingId, Guid processId, long metalId, string isoCode)
        {
            // Sends selector 8 to SP_CastingDimInsp. The casting and process ids go out as quoted
            // strings rather than as Guid values, and metal and ISO code are always sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            // The Guid is concatenated between apostrophes. Its default "D" text, 36 lowercase
            // characters with hyphens, becomes a 38-character string starting and ending with an
            // apostrophe. The casting id is always sent this way.
            parameters.Add(new Parameter("@CastingIdString", @"'" + castingId + "'"));
            // An empty process id is left out entirely instead of being sent as a quoted string.
            if (processId != Guid.Empty)
                parameters.Add(new Parameter("@ProcessIdString", @"'" + processId + "'"));
            parameters.Add(new Parameter("@MetalId", metalId));
            parameters.Add(new Parameter("@ISOCode", isoCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_CastingDimInsp", parameters);
        }


        /// <summary>
        /// Get Route Card Wise Castingname
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="menuId">menuId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public DataTable GetRouteCardWiseCastingName(Guid castingId, long menuId, long entityId,string plantId)
        {
            // App_ManageCastingDetail takes @P_-prefixed names for its own inputs. Selector 12 is
            // sent with menu id, entity and plant, and the casting id is added only when it is not
            // Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 12));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Get Route Card Wise Castingname
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="menuId">menuId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetRouteCardWiseCastingNameAsync<T>(Guid castingId, long menuId, long entityId, string plantId) where T : class
        {
            // Async twin of GetRouteCardWiseCastingName with the same values, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 12));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Get Route Card Wise Casting Code
        /// </summary>
        /// <param name="castingName">castingName</param>
        /// <param name="menuId">menuId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public DataTable GetRouteCardWiseCastingCode(string castingName, long menuId, long entityId,string plantId)
        {
            // Sends selector 13 to App_ManageCastingDetail. The casting name is skipped when the
            // string IsNullOrEmpty extension reports it empty, and menu, entity and plant are
            // always sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 13));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            if (!castingName.IsNullOrEmpty()) parameters.Add(new Parameter("@P_CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Get Route Card Wise Casting Code
        /// </summary>
        /// <param name="castingName">castingName</param>
        /// <param name="menuId">menuId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetRouteCardWiseCastingCodeAsync<T>(string castingName, long menuId, long entityId, string plantId) where T : class
        {
            // Async twin of GetRouteCardWiseCastingCode, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 13));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            if (!castingName.IsNullOrEmpty()) parameters.Add(new Parameter("@P_CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Get Casting Wise Part Detail
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="menuId">menuId</param>
        /// <returns></returns>
        public DataTable GetCastingWisePartDetail(Guid castingId, long metalId, long menuId)
        {
            // Sends selector 10 to App_ManageCastingDetail with casting, metal and menu, all
            // unconditionally, so empty or zero values are passed through.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 10));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }


        /// <summary>
        /// Get Casting Wise Part Detail
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="menuId">menuId</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetCastingWisePartDetailAsync<T>(Guid castingId, long metalId, long menuId) where T : class
        {
            // Async twin of GetCastingWisePartDetail, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 10));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Get Machine Shop Casting Name
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="machineId">machineId</param>
        /// <param name="processId">processId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public DataTable GetMachineShopCastingName(Guid castingId, Guid machineId, Guid processId, long entityId,string plantId)
        {
            // Sends selector 14 to App_ManageCastingDetail. Machine and casting ids are optional,
            // but the process id is always sent here, even as Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 14));
            // Unconditional here; GetMachineShopCastingNameAsync adds @P_ProcessID only for a
            // non-empty process id. The two versions can therefore send different parameter sets
            // for the same input.
            parameters.Add(new Parameter("@P_ProcessID", processId));
            if (machineId != Guid.Empty) parameters.Add(new Parameter("@P_MachineId", machineId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }


        /// <summary>
        /// Get Machine Shop Casting Name
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="machineId">machineId</param>
        /// <param name="processId">processId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetMachineShopCastingNameAsync<T>(Guid castingId, Guid machineId, Guid processId, long entityId, string plantId) where T : class
        {
            // Async version of GetMachineShopCastingName, where all three ids are optional,
            // returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 14));
            if (processId != Guid.Empty) parameters.Add(new Parameter("@P_ProcessID", processId));
            if (machineId != Guid.Empty) parameters.Add(new Parameter("@P_MachineId", machineId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }


        /// <summary>
        /// Get Machine Shop Casting Code
        /// </summary>
        /// <param name="castingName">castingName</param>
        /// <param name="machineId">machineId</param>
        /// <param name="processId">processId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public DataTable GetMachineShopCastingCode(string castingName, Guid machineId, Guid processId, long entityId,string plantId)
        {
            // Sends selector 15 to App_ManageCastingDetail. The process id is always sent, the
            // machine id only when it is not Guid.Empty, and the name only when IsNullOrEmpty
            // reports it filled.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 15));
            parameters.Add(new Parameter("@P_ProcessID", processId));
            if (machineId != Guid.Empty) parameters.Add(new Parameter("@P_MachineId", machineId));
            if (!castingName.IsNullOrEmpty()) parameters.Add(new Parameter("@P_CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Get Machine Shop Casting Code
        /// </summary>
        /// <param name="castingName">castingName</param>
        /// <param name="machineId">machineId</param>
        /// <param name="processId">processId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantId">plantId</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetMachineShopCastingCodeAsync<T>(string castingName, Guid machineId, Guid processId, long entityId, string plantId) where T : class
        {
            // Async twin of GetMachineShopCastingCode with the same rules. Here, too, the process
            // id is unconditional.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 15));
            parameters.Add(new Parameter("@P_ProcessID", processId));
            if (machineId != Guid.Empty) parameters.Add(new Parameter("@P_MachineId", machineId));
            if (!castingName.IsNullOrEmpty()) parameters.Add(new Parameter("@P_CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Get Furnace List
        /// </summary>
        /// <returns></returns>
        public DataTable GetFurnaceList()
        {
            // Sends selector 1 to App_ManageFurnace with no filters. The result has no entity or
            // plant restriction from this side.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageFurnace", parameters);
        }

        /// <summary>
        /// Get Prev Process Wise Stock Count
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="prevProcess">prevProcess</param>
        /// <returns></returns>
        public DataTable GetPrevProcessWiseStockCount(Guid castingId, long metalId, Guid prevProcess)
        {
            // Sends selector 6 to App_ManageCastingDetail with casting, metal and previous-process
            // id, always all three.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 6));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_PrevProcess", prevProcess));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Get Prev Process Wise Stock Count Asynchronously
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="prevProcess">Prev Process Id</param>
        /// <returns></returns>
        public async Task<T> GetPrevProcessWiseStockCountAsync<T>(Guid castingId, long metalId, Guid prevProcess) where T : class
        {
            // Async version returning a single T through GetAsync, with the same four values.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 6));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_PrevProcess", prevProcess));
            return await dbContext.GetAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Get Heatwise Entry By Process
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="processId">processId</param>
        /// <param name="prevProcessIds">prevProcessIds</param>
        /// <param name="transferQty">transferQty</param>
        /// <param name="cce">cce</param>
        /// <param name="invMethod">invMethod</param>
        /// <param name="owp">owp</param>
        /// <param name="isCastingDim">isCastingDim</param>
        /// <param name="customerOrderId">customerOrderId</param>
        /// <returns></returns>
        public DataTable GetHeatWiseEntryByProcess(Guid castingId, long metalId, Guid processId, string prevProcessIds, long transferQty, int cce, int invMethod, int owp, int isCastingDim, Guid customerOrderId)
        {
            // Sends selector 19 to App_ManageCastingDetail with eleven values, all
            // unconditionally. In this version cce and owp are ints, and no entity or plant is
            // sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 19));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_ProcessID", processId));
            // The previous process ids go out as one string under @StrProcessIDs. Any joining or
            // format is up to the caller.
            parameters.Add(new Parameter("@StrProcessIDs", prevProcessIds));
            parameters.Add(new Parameter("@P_TransferQty", transferQty));
            parameters.Add(new Parameter("@CCE", cce));
            parameters.Add(new Parameter("@invMethod", invMethod));
            parameters.Add(new Parameter("@OWP", owp));
            parameters.Add(new Parameter("@IsCastingDim", isCastingDim));
            parameters.Add(new Parameter("@P_CustomerOrderId", customerOrderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Get Heatwise Entry By Process Asynchronously
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="processId">Process Id</param>
        /// <param name="prevProcessIds">Prev Process ids</param>
        /// <param name="transferQty">Transfer Quantity</param>
        /// <param name="cce">CCE</param>
        /// <param name="invMethod">Inv Method Type</param>
        /// <param name="owp">OWP</param>
        /// <param name="isCastingDim">Is Casting Daim</param>
        /// <param name="customerOrderId">Customer Order Id</param>
        /// <param name="entityID">Entity Id</param>
        /// <param name="plantID">Plant Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetHeatWiseEntryByProcessAsync<T>(Guid castingId, long metalId, Guid processId, string prevProcessIds, long transferQty, bool cce, int invMethod, bool owp, int isCastingDim, Guid customerOrderId, long entityID, string plantID) where T : class
        {
            // Async version of selector 19. cce and owp are bools here instead of ints, and
            // EntityID and PlantIdString are added to the eleven values of the synchronous
            // version.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 19));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            parameters.Add(new Parameter("@P_ProcessID", processId));
            parameters.Add(new Parameter("@StrProcessIDs", prevProcessIds));
            parameters.Add(new Parameter("@P_TransferQty", transferQty));
            parameters.Add(new Parameter("@CCE", cce));
            parameters.Add(new Parameter("@invMethod", invMethod));
            parameters.Add(new Parameter("@OWP", owp));
            parameters.Add(new Parameter("@EntityID", entityID));
            parameters.Add(new Parameter("@PlantIdString", plantID));
            parameters.Add(new Parameter("@IsCastingDim", isCastingDim));
            parameters.Add(new Parameter("@P_CustomerOrderId", customerOrderId));
            return await dbContext.GetAllAsync<T>("App_ManageCastingDetail", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Fetch Next Process Name
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <param name="metalId">metalId</param>
        /// <param name="processId">processId</param>
        /// <param name="menuId">menuId</param>
        /// <returns></returns>
        public DataTable FetchNextPocessName(Guid castingId, long metalId, Guid processId, long menuId)
        {
            // Sends selector 16 to App_ManageCastingDetail. A menu id of 0 and an empty process id
            // are left out, while casting and metal are always sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 16));
            parameters.Add(new Parameter("@P_CastingId", castingId));
            parameters.Add(new Parameter("@P_MetalID", metalId));
            if (menuId != 0) parameters.Add(new Parameter("@P_MenuId", menuId));
            if (processId != Guid.Empty) parameters.Add(new Parameter("@P_ProcessID", processId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Insert Inhouse ProcessPerform
        /// </summary>
        /// <param name="insertInHouseProcess">insertInHouseProcess</param>
        /// <param name="xmlBatch">xmlBatch</param>
        /// <returns>Result</returns>
        public int InsertInhouseProcessPerform(InsertInhouseProcess insertInHouseProcess, string xmlBatch)
        {
            // Writes one process-perform record through App_ManageCastingDetail with selector 11.
            // The procedure's RETURN code is read back as the method's int result.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 11));
            parameters.Add(new Parameter("@P_MenuId", insertInHouseProcess.MenuId));
            parameters.Add(new Parameter("@P_PartId", insertInHouseProcess.PartId));
            parameters.Add(new Parameter("@P_PrevProcess", insertInHouseProcess.PrevProcess));
            parameters.Add(new Parameter("@P_MetalID", insertInHouseProcess.MetalID));
            parameters.Add(new Parameter("@P_TransferQty", insertInHouseProcess.TransferQty));
            // The three time values go through Convert.ToDateTime before sending. A DateTime
            // passes through, a string is parsed with the current culture, and a null becomes
            // DateTime.MinValue.
            parameters.Add(new Parameter("@P_ProcessTransfer_Date", Convert.ToDateTime(insertInHouseProcess.ProcessTransfer_Date)));
            parameters.Add(new Parameter("@P_StartTime", Convert.ToDateTime(insertInHouseProcess.StartTime)));
            parameters.Add(new Parameter("@P_EndTime", Convert.ToDateTime(insertInHouseProcess.EndTime)));
            parameters.Add(new Parameter("@P_Weight", insertInHouseProcess.Weight));
            parameters.Add(new Parameter("@P_ContractorID", insertInHouseProcess.ContractorID));
            parameters.Add(new Parameter("@P_UserID", insertInHouseProcess.UserID));
            parameters.Add(new Parameter("@P_EntityID", insertInHouseProcess.EntityID));
            // The machine id is optional. Guid.Empty means no machine and leaves the parameter
            // out.
            if (insertInHouseProcess.MachineId != Guid.Empty)
                parameters.Add(new Parameter("@P_MachineId", insertInHouseProcess.MachineId));
            // The convert part id goes out as @P_ConvertpartID, the caps spelling used by this
            // procedure.
            parameters.Add(new Parameter("@P_ConvertpartID", insertInHouseProcess.Convert_PartID));
            parameters.Add(new Parameter("@BatchXMl", xmlBatch));
            // Object-initializer form of the return-value parameter that other methods build in
            // three statements. The effect is the same.
            parameters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            // Returns the procedure's RETURN code as reported by GetResultFromReturnParameter.
            return dbContext.GetResultFromReturnParameter("App_ManageCastingDetail", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Insert Inhouse Process Perform Asynchronously
        /// </summary>
        /// <returns></returns>
        public async Task<int> InsertInhouseProcessPerformAsync(InsertInhouseProcess insertInHouseProcess, string xmlBatch, string xmlTime,string xmlConsumption, bool OrderWisePouring, bool IsConsumptionMethod, bool IsInwardBatchWise, bool IsProcessInspection, bool IsProcessTransferModule, int PageType, int IsInspectionSeq,bool InspAgainstFinalRej)
        {
            // Chooses between two procedures by menu id, builds a long parameter list from the
            // process record and the flag arguments, and returns the RETURN code as an int. Any
            // exception from building or executing the call is caught and thrown again to the
            // caller.
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // The procedure name is decided by the branch below, and the empty starting value
                // is always replaced before use.
                string spname = string.Empty;
                // A positive menu id selects ProcessPerform_CastingWise together with five extra
                // flags. Zero or a negative id selects ProcessPerform_BulkUpdate without them. For
                // example, MenuId 5 goes casting-wise and MenuId 0 goes bulk.
                if (insertInHouseProcess.MenuId > 0)
                {
                    spname = "ProcessPerform_CastingWise";
                    // These five flags are added only in the casting-wise branch, so
                    // ProcessPerform_BulkUpdate never receives consumption, batch-wise,
                    // order-wise-pouring, inspection or stock-transfer values.
                    parameters.Add(new Parameter("@ConsumptionMethod", IsConsumptionMethod));
                    parameters.Add(new Parameter("@IsInwardBatchWise", IsInwardBatchWise));
                    parameters.Add(new Parameter("@OrderWisePouring", OrderWisePouring));
                    parameters.Add(new Parameter("@InspectionPermiterFlag", IsProcessInspection));
                    parameters.Add(new Parameter("@IsProcessStockTransfer", IsProcessTransferModule));
                }
                else spname = "ProcessPerform_BulkUpdate";

                // From here on both procedures receive the same parameters, so a name added below
                // must be accepted by both.
                parameters.Add(new Parameter("@CastingID", insertInHouseProcess.CastingID));
                parameters.Add(new Parameter("@PartId", insertInHouseProcess.PartId));
                parameters.Add(new Parameter("@ConvertpartID", insertInHouseProcess.Convert_PartID));
                parameters.Add(new Parameter("@MetalID", insertInHouseProcess.MetalID));
                parameters.Add(new Parameter("@ProcessID", insertInHouseProcess.ProcessId));
                parameters.Add(new Parameter("@ProcessFrom", insertInHouseProcess.ProcessFrom));

                parameters.Add(new Parameter("@ContractorID", insertInHouseProcess.ContractorID));
                parameters.Add(new Parameter("@Transferqty", insertInHouseProcess.TransferQty));
                parameters.Add(new Parameter("@Weight", insertInHouseProcess.Weight));
                // The dates and times are sent as stored on the record, without the
                // Convert.ToDateTime step used by InsertInhouseProcessPerform.
                parameters.Add(new Parameter("@ProcessTransfer_Date", insertInHouseProcess.ProcessTransfer_Date));
                parameters.Add(new Parameter("@ProcessTransferEnd_Date", insertInHouseProcess.ProcessTransfer_End_Date));
                parameters.Add(new Parameter("@StartTime", insertInHouseProcess.StartTime));
                parameters.Add(new Parameter("@EndTime", insertInHouseProcess.EndTime));
                parameters.Add(new Parameter("@UserID", insertInHouseProcess.UserID));
                parameters.Add(new Parameter("@EntityID", insertInHouseProcess.EntityID));
                // The creation stamp uses the local clock (DateTime.Now, not UTC). It is formatted
                // with the pattern month-day-year and 24-hour time and sent as text rather than as
                // a DateTime.
                DateTime currentDate = DateTime.Now;
                string formattedDate = currentDate.ToString("MM-dd-yyyy HH:mm:ss");
                parameters.Add(new Parameter("@Createdon", formattedDate));

                // An empty machine id and a zero shift id are each left out, so the procedure
                // receives no value for them.
                if (insertInHouseProcess.MachineId != Guid.Empty)
                    parameters.Add(new Parameter("@MachineId", insertInHouseProcess.MachineId));
                if (insertInHouseProcess.ShiftId != 0)
                    parameters.Add(new Parameter("@ShiftId", insertInHouseProcess.ShiftId));

                // The tool-life values travel as a group, only when the flag is true. The die id
                // is sent under the name @ItemId.
                if (insertInHouseProcess.Toollifeflg)
                {
                    parameters.Add(new Parameter("@Toollifeflg", insertInHouseProcess.Toollifeflg));
                    parameters.Add(new Parameter("@ItemId", insertInHouseProcess.DieID));
                    parameters.Add(new Parameter("@NoOfShots", insertInHouseProcess.NoOfShots));
                }
                // Batch XML is added only when it has content, and the same applies to the
                // maintenance and consumption XML further down.
                if (!xmlBatch.IsNullOrEmpty())
                    parameters.Add(new Parameter("@BatchXMl", xmlBatch));
                // Target quantity, the final-rejection flag, plant, remarks, inspection sequence
                // and page type are always sent, whatever their values.
                parameters.Add(new Parameter("@TargetQty", insertInHouseProcess.TargetQty));
                parameters.Add(new Parameter("@InspAgainstFinalRej", InspAgainstFinalRej));
                parameters.Add(new Parameter("@PlantId", insertInHouseProcess.PlantId));
                parameters.Add(new Parameter("@ProcessRemarks", insertInHouseProcess.ProcessRemarks));
                parameters.Add(new Parameter("@IsFirstStage", IsInspectionSeq)); //Defect Entry Permit Flag                
                parameters.Add(new Parameter("@PageType", PageType));
                // Maintenance-time XML, when given, is sent as @XMLMaintenance, a name unrelated
                // to the argument's name.
                if (!xmlTime.IsNullOrEmpty()) parameters.Add(new Parameter("@XMLMaintenance", xmlTime));

                if (!xmlConsumption.IsNullOrEmpty()) parameters.Add(new Parameter("@ConsumptionDetails", xmlConsumption));

                // The return-value parameter comes last and carries the procedure's RETURN code
                // back to the caller.
                Parameter param = new Parameter();
                param.ParameterName = "@ReturnValue";
                param.Direction = ParameterDirection.ReturnValue;
                parameters.Add(param);

                // The database call itself is the synchronous GetResultFromReturnParameter, made
                // inside this async method on the procedure chosen at the top.
                return dbContext.GetResultFromReturnParameter(spname, parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Get Employey Name Code According to process.
        /// </summary>
        /// <param name="menuId">menuId</param>
        /// <param name="departmentCode">departmentCode</param>
        /// <param name="employeeType">employeeType</param>
        /// <param name="sysde">sysde</param>
        /// <returns></returns>
        public DataTable GetEmpoyeeNameCodeAccordingtoProcess(long menuId, string departmentCode, int employeeType, bool sysde)
        {
            // Sends selector 8 to App_ManageCastingDetail. The department code is skipped when it
            // is null or exactly "", so " " is sent. The employee type is sent only when it is
            // above 0, and the sysde flag is always sent.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 8));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            if (departmentCode != null && departmentCode != string.Empty)
                parameters.Add(new Parameter("@DepartmentCode", departmentCode));
            if (employeeType > 0)
                parameters.Add(new Parameter("@EmployeeType", employeeType));
            parameters.Add(new Parameter("@SYSDE", sysde));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// To load castings
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <returns></returns>
        public DataSet GetCastings(long entityId)
        {
            // Calls SP_Bulk_Casting_Out with only the entity id and no selector, and returns a
            // DataSet so every result set the procedure yields is kept.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));  
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_Bulk_Casting_Out", parameters);
        }


        /// <summary>
        /// to load metals
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <returns></returns>
        public DataTable GetMetalLookup(long entityId)
        {
            // Same procedure as GetCastings, but with the lowercase @parameter name set to 2. It
            // returns a single DataTable rather than a DataSet.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 2));
            parameters.Add(new Parameter("@entityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Bulk_Casting_Out", parameters);
        }

        /// <summary>
        /// Method validate Pattern Code.
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <param name="patternCode">patternCode</param>
        /// <returns></returns>
        public Guid ValidatePatternCode(long entityId, string patternCode)
        {
            // Looks up a pattern code and returns its id, or Guid.Empty when the result has no
            // PatternId column.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));
            // The code is trimmed before sending, so surrounding spaces do not affect the match. A
            // null patternCode throws NullReferenceException here, before any database call.
            parameters.Add(new Parameter("@patternCode", patternCode.Trim()));
            DataTable dtPattern = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Validate_Pattern_Code", parameters);
            // The outcome is decided by the result's shape, not its row count: a table with a
            // PatternId column counts as a match. With that column present, the first row is read,
            // so a table with the column but no rows makes the Rows indexer throw.
            if (dtPattern.Columns.Contains("PatternId"))
            {
                // Convert.ToString turns DBNull into "", and Guid.Parse then throws
                // FormatException. Otherwise the first row's text is parsed into the returned id.
                string patternId = Convert.ToString(dtPattern.Rows[0]["PatternId"]);
                return Guid.Parse(patternId);
            }
            else
                return Guid.Empty;
        }


        /// <summary>
        /// To get casting deatils.
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <returns></returns>
        public DataSet GetCastingDetails(Guid castingId)
        {
            // Calls SPCastingDetail with the casting id and returns every result set as a DataSet.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CastingId", castingId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SPCastingDetail", parameters);
        }

        /// <summary>
        /// To bulk insert castings.
        /// </summary>
        /// <param name="dtCasting">castingData</param>
        /// <param name="dtMetalDetail">metalData</param>
        /// <returns></returns>
        public async Task<DataTable> BulkInsertCastingMetals(DataTable dtCasting, DataTable dtMetalDetail)
        {

            // Bypasses dbContext and opens its own SqlConnection with the connection string taken
            // from dbContext.GetConnection(). This allows two DataTables to be sent as
            // table-valued parameters to SP_BulkCasting_Metal_In. The first result set comes back
            // as a DataTable.
            SqlConnection con = new SqlConnection();
            con.ConnectionString = dbContext.GetConnection().ConnectionString;
            DataTable dtResult = new DataTable();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da = new SqlDataAdapter();
            try
            {
                // The connection is opened explicitly. SqlDataAdapter.Fill leaves an already open
                // connection open, which is why Close is called afterwards.
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "SP_BulkCasting_Metal_In";
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter castingParam = new SqlParameter();
                castingParam.ParameterName = "@castingData";
                // Structured makes this a table-valued parameter. The DataTable's columns must
                // match the SQL table type the procedure declares, in order and type, or execution
                // fails with a SqlException.
                castingParam.SqlDbType = SqlDbType.Structured;
                castingParam.Value = dtCasting;
                SqlParameter metalParam = new SqlParameter();
                metalParam.ParameterName = "@metalData";
                metalParam.SqlDbType = SqlDbType.Structured;
                // The metal-detail table is sent the same way as @metalData. The two tables travel
                // together in one call.
                metalParam.Value = dtMetalDetail;
                cmd.Parameters.Add(castingParam);
                cmd.Parameters.Add(metalParam);
                da.SelectCommand = cmd;
                // Fill runs the procedure and loads only its first result set into dtResult. Any
                // further result sets are not read.
                da.Fill(dtResult);
                // The parameters are cleared from the command before closing, so no table
                // reference stays attached to it.
                cmd.Parameters.Clear();
                con.Close();
                return dtResult;
            }
            catch (Exception ex)
            {
                // On failure the connection is closed before the exception is thrown again, so the
                // error path does not leave it open.
                con.Close();
                throw ex;
            }

        }

        /// <summary>
        /// To Upload Files
        /// </summary>
        /// <param name="ImagePathId">ImagePathId</param>
        /// <param name="SrNo">SrNo</param>
        /// <param name="Photo">Photo</param>
        /// <param name="Id">Id</param>
        /// <param name="OriginalName">OriginalName</param>
        /// <param name="type">type</param>
        /// <returns></returns>
        public async Task<int> UploadFiles(Guid ImagePathId, int SrNo, string Photo, Guid Id, string OriginalName, int type)
        {

            // Passes all six values, including an empty id if given, to InsertUpdateImagePath
            // through dbContext.InsertAsync. It returns the int that call produces.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ImagePathId", ImagePathId));
            parameters.Add(new Parameter("@SrNo", SrNo));
            parameters.Add(new Parameter("@Photo", Photo));
            parameters.Add(new Parameter("@Id", Id));
            parameters.Add(new Parameter("@OriginalName", OriginalName));
            parameters.Add(new Parameter("@type", type));
            return await dbContext.InsertAsync("InsertUpdateImagePath", parameters, CommandType.StoredProcedure, "").ConfigureAwait(false);

        }

        /// <summary>
        /// To fetch pattern or die
        /// </summary>
        /// <param name="castingId">castingId</param>
        /// <returns></returns>
        public int IsPatternOrDie(Guid castingId )
        {
            // Sends selector 151 to Casting_Master and returns the procedure's RETURN code as an
            // int. The method does not interpret the number.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 151));
            parameters.Add(new Parameter("@CastingId", castingId));
            Parameter param = new Parameter();
            param.ParameterName = "@ReturnValue";
            param.Direction = ParameterDirection.ReturnValue;
            parameters.Add(param);
            return dbContext.GetResultFromReturnParameter("Casting_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Fetch Convert Part Code From Casting,Metal And Process 
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="processId">Process Id</param>
        /// <returns></returns>
        public async Task<IEnumerable<T>> FetchConvertPartCodeFromCastingMetalProcess<T>(Guid castingId, long metalId,Guid processId) where T : class
        {
            // Sends selector 1 to FetchConvertToPartNoFromCastingProcess with casting, metal and
            // process, all unconditionally, returning rows as T.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@CastingID", castingId));
            parameters.Add(new Parameter("@MetalID", metalId));
            parameters.Add(new Parameter("@ProcessID", processId));
            return await dbContext.GetAllAsync<T>("FetchConvertToPartNoFromCastingProcess", parameters, CommandType.StoredProcedure).ConfigureAwait(false); ;
        }

        /// <summary>
        /// To Fetch whether the casting is an assembly
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public int IsCastingAssembly(Guid castingId)
        {
            // Sends selector 154 to Casting_Master and returns the RETURN code unchanged as an
            // int.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 154));
            parameters.Add(new Parameter("@CastingId", castingId));
            Parameter param = new Parameter();
            param.ParameterName = "@ReturnValue";
            param.Direction = ParameterDirection.ReturnValue;
            parameters.Add(param);
            return dbContext.GetResultFromReturnParameter("Casting_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// To Fetch Customer and Casting Details
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns></returns>
        public DataTable GetCustomerwiseCastingDetail(Guid customerId, DateTime startDate, DateTime endDate)
        {
            // Sends the two dates always to CustomerwiseCastingDetail. The customer is optional
            // and is left out when it equals Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (customerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", customerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomerwiseCastingDetail", parameters);
        }

        /// <summary>
        /// Fetch Casting Code. Casting Name for casting page
        /// </summary>
        /// <param name="castingId">Casting Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantIdString">Plant Id String</param>
        /// <param name="metalId">Metal Id</param>
        /// <param name="castingName">Casting Name</param>
        /// <param name="dieId">Dei Id</param>
        /// <param name="planMasterId">Plan Master ID</param>
        /// <param name="isAllLoad">IS All Load</param>
        /// <param name="isForging">Is forging</param>
        /// <param name="isAllCastings">Is All Castings</param>
        /// <returns></returns>
        public DataTable FetchCastingCodeCastingNameTypeWise(Guid castingId, int entityId, string plantIdString, long PlantId, int metalId, string castingName, Guid dieId, long planMasterId, int isAllLoad, int isForging, int isAllCastings, string isType, DateTime? MoldPlanDate, int IsPatternDieorWax,int AssemblyOrCasting)
        {
            // Sends selector 9 to Casting_Master with many optional filters. The rules differ per
            // value, so each one is checked separately below.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (castingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", castingId));
            }
            parameters.Add(new Parameter("@EntityId", entityId));
            // The plant string is sent only when isAllCastings is 0. Any other value, for example
            // 1, drops @PlantIdString so no plant-string filter is passed.
            if (isAllCastings == 0)
            {
                parameters.Add(new Parameter("@PlantIdString", plantIdString));
            }
            // The numeric plant id is always sent as @PlantId, whatever isAllCastings says.
            parameters.Add(new Parameter("@PlantId", PlantId));
            // Only an exact "" is skipped. A null isType is not equal to "" and is therefore sent.
            if (isType != "")
                parameters.Add(new Parameter("@IsType", isType));
            if (metalId != 0)
            {
                parameters.Add(new Parameter("@MetalId", metalId));
            }
            // The casting name is skipped when it is null or "", but a whitespace name is sent.
            if (castingName != null && castingName != "")
                parameters.Add(new Parameter("@CastingName", castingName));

            // planMasterId, isAllLoad and isForging are always sent, including when they are 0.
            parameters.Add(new Parameter("@PlanMasterID", planMasterId));
            if (dieId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", dieId));

            parameters.Add(new Parameter("@IsAllLoad", isAllLoad));

            parameters.Add(new Parameter("@IsForging", isForging));
            // The mold plan date is sent only when it is present and not DateTime.MinValue. Either
            // null or MinValue leaves it out.
            if (MoldPlanDate.HasValue && MoldPlanDate != DateTime.MinValue)
                parameters.Add(new Parameter("@MoldPlanDate", MoldPlanDate));
            // The pattern/die/wax and assembly-or-casting values close the list and are sent
            // unconditionally.
            parameters.Add(new Parameter("@IsPatternDieorWax", IsPatternDieorWax));
            parameters.Add(new Parameter("@AssemblyOrCasting", AssemblyOrCasting));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// To load contract name
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <param name="plantIdString">plantIdString</param>
        /// <returns></returns>
        public DataTable GetContractNameAllDistinct(int entityId, string plantIdString)
        {           
                // Sends selector 7 to the Contract procedure with entity and plant.
                // ContractDetailsForEdit uses selector 6 on the same procedure.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@EntityId", entityId));
                parameters.Add(new Parameter("@plantIdString", plantIdString));
                return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Contract", parameters);            
        }

        /// <summary>
        /// To load contract contrator name
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <param name="plantIdString">plantIdString</param>
        /// <returns></returns>
        public DataTable GetContractorOperator(int entityId, string plantIdString)
        {
            // Sends selector 86 to the Production procedure with entity and plant.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 86));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@plantIdString", plantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }

        /// <summary>
        /// To get core casting name
        /// </summary>
        /// <param name="castingid">castingid</param>
        /// <param name="patternId">patternId</param>
        /// <param name="planMasterId">planMasterId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantIdString">plantIdString</param>
        /// <returns></returns>
        public DataTable GetCoreCastingName(Guid castingid, Guid patternId, long planMasterId, int entityId, string plantIdString, int viewPartNo,string fromPlantId,int isCoreAvailOnly,string toPlantId)
        {
            // Sends selector 14 to CORE_PRODUCTION. Entity, view-part-number and plan master id
            // are always sent, and the plant sent depends on fromPlantId.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@EntityId", entityId));
            // A fromPlantId other than "0" and null replaces plantIdString. For example, "3" sends
            // "3", while "0" or null sends plantIdString. An empty "" is neither, so "" is sent.
            if (fromPlantId != "0" && fromPlantId != null)
            {
                parameters.Add(new Parameter("@plantIdString", fromPlantId));
            }
            else
            {
                parameters.Add(new Parameter("@plantIdString", plantIdString));
            }
            if (castingid != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingid));
            // toPlantId follows the same "0"-or-null rule and is omitted in those cases.
            if (toPlantId != "0" && toPlantId != null)  parameters.Add(new Parameter("@ToPlantId", toPlantId));
            if (patternId != Guid.Empty) parameters.Add(new Parameter("@PatternID", patternId));
            // The core-available flag is sent only when it equals exactly 1. Any other value, such
            // as 0 or 2, leaves it out.
            if (isCoreAvailOnly == 1) parameters.Add(new Parameter("@IsCoreAvailOnly", isCoreAvailOnly));
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            parameters.Add(new Parameter("@PlanMasterID", planMasterId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }


        /// <summary>
        /// To get core casting code
        /// </summary>
        /// <param name="castingName">castingName</param>
        /// <param name="castingid">castingid</param>
        /// <param name="patternId">patternId</param>
        /// <param name="planMasterId">planMasterId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantIdString">plantIdString</param>
        /// <returns></returns>
        public DataTable GetCoreCastingCode(string castingName, Guid castingid, Guid patternId, long planMasterId, int entityId, string plantIdString, int viewPartNo, string fromPlantId, int isCoreAvailOnly, string toPlantId)
        {
            // Sends selector 15 to CORE_PRODUCTION, adding an optional casting name. Otherwise it
            // uses the same plant substitution and filter rules as GetCoreCastingName.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            // The name is sent unless it is "" or null, so a whitespace name is passed.
            if (castingName != "" && castingName != null) parameters.Add(new Parameter("@CastingName", castingName));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (fromPlantId != "0" && fromPlantId != null)
            {
                parameters.Add(new Parameter("@plantIdString", fromPlantId));
            }
            else
            {
                parameters.Add(new Parameter("@plantIdString", plantIdString));
            }
            if (castingid != Guid.Empty) parameters.Add(new Parameter("@CastingId", castingid));
            if (toPlantId != "0" && toPlantId != null) parameters.Add(new Parameter("@ToPlantId", toPlantId));
            if (patternId != Guid.Empty) parameters.Add(new Parameter("@PatternID", patternId));
            if (isCoreAvailOnly == 1) parameters.Add(new Parameter("@IsCoreAvailOnly", isCoreAvailOnly));
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            parameters.Add(new Parameter("@PlanMasterID", planMasterId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        /// <summary>
        /// To Get castingname
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <returns></returns>
        public DataTable GetMoldCastingName(int entityId,int viewPartNo)
        {
            // Sends selector 4 to SP_MoldPlanning with entity and view-part-number.
            // GetMoldPlanningPattern uses selector 5.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@ViewPartNo", viewPartNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MoldPlanning", parameters);
        }

        /// <summary>
        /// To get Mold Planning Pattern
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <returns></returns>
        public DataTable GetMoldPlanningPattern(int entityId)
        {
            // Sends selector 5 to SP_MoldPlanning with entity only.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@entityId", entityId));
            parameters.Add(new Parameter("@Parameter", 5));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_MoldPlanning", parameters);
        }

        /// <summary>
        /// To Get Die Code And Die Name
        /// </summary>
        /// <param name="dieName">dieName</param>
        /// <param name="dieCode">dieCode</param>
        /// <param name="dieId">dieId</param>
        /// <param name="entityId">entityId</param>
        /// <param name="plantIdString">plantIdString</param>
        /// <returns></returns>
        public DataTable GetDieCodeDieName(string dieName, string dieCode, Guid dieId, int entityId, string plantIdString)
        {
            // Sends selector 39 to Die_Master. Name and code are skipped only when null, so an
            // empty string is sent as a value. The die id is skipped when it is Guid.Empty.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 39));
            if (dieName != null) parameters.Add(new Parameter("@DieName", dieName));
            if (dieCode != null) parameters.Add(new Parameter("@DieCode", dieCode));
            if (dieId != Guid.Empty) parameters.Add(new Parameter("@DieId", dieId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Die_Master", parameters);
        }

        /// <summary>
        /// Sends contractor-wise stock breakup filters to ReportContractorWiseAmountBreakup and
        /// returns every result set as a DataSet. Casting, name, customer, contract, contractor and
        /// component are optional. Dates, entity, plant and the day-wise flag are always sent.
        /// </summary>
        public DataSet ContractorwiseCastingStockBreakup(Guid CastingID, string CastingName, Guid CustomerID, Guid ContractMasterId, int ContractorId, DateTime StartDate, DateTime EndDate, int EntityID, string PlantId, bool IsDayWise, Guid componentId)
        {
                List<Parameter> parameters = new List<Parameter>();
                if (CastingID != Guid.Empty) parameters.Add(new Parameter("@CastingID", CastingID));
                if (CastingName != null && CastingName != "") parameters.Add(new Parameter("@CastingName", CastingName));
                if (CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerID", CustomerID));
                if (ContractMasterId != Guid.Empty) parameters.Add(new Parameter("@ContractMasterId", ContractMasterId));
                // A contractor id is sent only when it is positive, so 0 or a negative id means no
                // contractor filter.
                if (ContractorId > 0) parameters.Add(new Parameter("@ContractorId", ContractorId));
                parameters.Add(new Parameter("@StartDate", StartDate));
                parameters.Add(new Parameter("@EndDate", EndDate));
                parameters.Add(new Parameter("@EntityId", EntityID));
                parameters.Add(new Parameter("@PlantIdString", PlantId));
                parameters.Add(new Parameter("@IsDayWise", IsDayWise));                
                // An empty component id leaves the component filter out.
                if (componentId != Guid.Empty) parameters.Add(new Parameter("@ComponentID ", componentId));

                return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "ReportContractorWiseAmountBreakup", parameters);
            
        }

        /// <summary>
        /// Sends selector 6 to the Contract procedure with the contract master id and returns every
        /// result set as a DataSet.
        /// </summary>
        public DataSet ContractDetailsForEdit(Guid ContractMasterID)
        {           
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                parameters.Add(new Parameter("@ContractMasterID", ContractMasterID));
                return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Contract", parameters);            
        }

        /// <summary>
        /// GetDrawingNumber
        /// </summary>
        /// <param name="castingRequestContext">castingRequestContext</param>
        /// <returns></returns>
        public DataTable GetDrawingNumber(CastingRequestContext castingRequestContext)
        {
            // Sends selector 126 to Casting_Master with entity, plant and the forging flag, all
            // from the context.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 126));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@IsForging", castingRequestContext.IsForging));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// GetOtherName
        /// </summary>
        /// <param name="castingRequestContext">castingRequestContext</param>
        /// <returns></returns>
        public DataTable GetOtherName(CastingRequestContext castingRequestContext)
        {
            // Sends selector 127 to Casting_Master with entity, all-load, forging and assembly
            // flags from the context, all unconditionally.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 127));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@IsAllLoad", castingRequestContext.isallLoad));
            parameters.Add(new Parameter("@IsForging", castingRequestContext.IsForging));
            parameters.Add(new Parameter("@IsAssembly", castingRequestContext.IsAssembly));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Check Casting Part further Used 
        /// </summary>
        /// <param name="partId">Part Id</param>
        /// <param name="castingId">Casting Id</param>
        /// <returns></returns>
        public int CheckCastingPartFurtherUsed( Guid partId, Guid castingId)
        {
            // Returns the RETURN code of CheckCastingPartFurtherUsed. Both ids are optional and
            // the casting id goes out as @ParentId. With both empty, only the return-value
            // parameter is sent.
            List<Parameter> parameters = new List<Parameter>();
            if (partId != Guid.Empty) parameters.Add(new Parameter("@PartId", partId));
            if (castingId != Guid.Empty) parameters.Add(new Parameter("@ParentId", castingId));            
            Parameter param = new Parameter();
            param.ParameterName = "@ReturnValue";
            param.Direction = ParameterDirection.ReturnValue;
            parameters.Add(param);
            return dbContext.GetResultFromReturnParameter("CheckCastingPartFurtherUsed", parameters, CommandType.StoredProcedure);
            
        }

        /// <summary>
        /// GetCastingstingNameProcessPerform
        /// </summary>
        /// <param name="castingRequestContext">castingRequestContext</param>
        /// <returns></returns>
        public DataTable GetCastingstingNameProcessPerform(CastingRequestContext castingRequestContext)
        {
            // Sends selector 14 to Casting_Master. The context's plant string goes out as
            // @PlantId, along with view-part-number and the route-only flag.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantId", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@ViewPartNo", castingRequestContext.ViewPartNo));
            parameters.Add(new Parameter("@IsOnlyRouteCasting", castingRequestContext.IsOnlyRouteCasting));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// To Get Pending Casting Rate List
        /// </summary>
        /// <param name="entityId">Entity Id</param>
        /// <returns></returns>
        public DataTable GetPendingCastingRateList(int entityId)
        {
            // Sends selector 22 to Sp_FGRate with the entity id only.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            parameters.Add(new Parameter("@entityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_FGRate", parameters);
        }


        /// <summary>
        /// Fetch Casting code from casting name
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public DataTable GetCastingCodeFromCastingNameWeb(CastingRequestContext castingRequestContext)
        {
            // Sends selector 1 to CastingCodeFromCastingName. It uses the same skipping rules as
            // GetCastingCodeFromCastingName, but view-part-number is read from the context instead
            // of an argument.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (!string.IsNullOrWhiteSpace(castingRequestContext.CastingName))parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@ViewPartNo", castingRequestContext.ViewPartNo));
            if (!string.IsNullOrWhiteSpace(castingRequestContext.PlantId))parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            if (castingRequestContext.CustomerId != Guid.Empty)parameters.Add(new Parameter("@CustomerId", castingRequestContext.CustomerId));
            
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CastingCodeFromCastingName", parameters);
        }

        /// <summary>
        /// Fetch Casting code according to machine route card
        /// </summary>
        /// <param name="castingRequestContext">Casting Request Context</param>
        /// <returns></returns>
        public  async Task< DataSet> GetCastingCodeAccordingtoMachineRouteCard(CastingRequestContext castingRequestContext)
        {
            // Sends process, machine, entity and plant to FetchCastingCodeNameOnlyRouteCard.
            // Process and machine are left out when they equal Guid.Empty, and the full DataSet
            // comes back asynchronously.
            List<Parameter> parameters = new List<Parameter>();
            if (castingRequestContext.ProcessId != Guid.Empty) parameters.Add(new Parameter("@ProcessID", castingRequestContext.ProcessId));
            if (castingRequestContext.MachineId != Guid.Empty) parameters.Add(new Parameter("@MachineId", castingRequestContext.MachineId));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));

            // This await has no ConfigureAwait(false), unlike the other async calls here, so the
            // continuation resumes on the caller's captured context when there is one.
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "FetchCastingCodeNameOnlyRouteCard", parameters);
        }

        /// <summary>
        /// To fetch Casting with pattern Id.
        /// </summary>
        /// <param name="EntityID">Entity ID</param>
        /// <param name="CastingId">Casting ID</param>
        /// <param name="MetalId">Metal ID</param>
        /// <returns></returns>
        public DataTable GetCastingWithPatternDetail(int EntityID, Guid CastingId, int MetalId)
        {
            // Sends selector 37 to the Inquiry procedure with entity, casting and metal, all
            // unconditionally.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 37));
            parameters.Add(new Parameter("@EntityID", EntityID));
            parameters.Add(new Parameter("@CastingId", CastingId));
            parameters.Add(new Parameter("@MetalId", MetalId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
        }

        /// <summary>
        /// Update Inhouse Process Perform
        /// </summary>
        /// <param name="insertInHouseProcess"></param>
        /// <param name="xmlTime"></param>
        /// <param name="xmlConsumption"></param>
        /// <param name="IsConsumptionMethod"></param>
        /// <param name="IsInwardBatchWise"></param>
        /// <param name="processperformId"></param>
        /// <returns></returns>
        public async Task<int> updateInhouseProcessPerformAsync(InsertInhouseProcess insertInHouseProcess,string xmlTime, string xmlConsumption, bool IsConsumptionMethod, bool IsInwardBatchWise, Guid processperformId)
        {
            // Updates an existing process-perform record through InHouseProcess_stockTransfer and
            // returns its RETURN code. Any exception is caught and thrown again to the caller.
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                string spname = "InHouseProcess_stockTransfer";
                // Selector 62 on this procedure means the update branch. The same procedure is
                // called by other methods here with selectors 2, 3 and 29.
                parameters.Add(new Parameter("@Parameter", 62));
                // The record to change is identified by processperformId. The other values are the
                // fields being written to it.
                parameters.Add(new Parameter("@ProcessPerformID", processperformId));
                parameters.Add(new Parameter("@ContractorID", insertInHouseProcess.ContractorID));
                parameters.Add(new Parameter("@ProcessTransfer_Date", insertInHouseProcess.ProcessTransfer_Date));
                parameters.Add(new Parameter("@ProcessTransferEnd_Date", insertInHouseProcess.ProcessTransfer_End_Date));
                parameters.Add(new Parameter("@StartTime", insertInHouseProcess.StartTime));
                parameters.Add(new Parameter("@EndTime", insertInHouseProcess.EndTime));
                parameters.Add(new Parameter("@ProcessRemarks", insertInHouseProcess.ProcessRemarks));

                // An empty machine id and a zero shift id are left out, so those fields are not
                // sent at all.
                if (insertInHouseProcess.MachineId != Guid.Empty)
                    parameters.Add(new Parameter("@MachineId", insertInHouseProcess.MachineId));
                if (insertInHouseProcess.ShiftId != 0)
                    parameters.Add(new Parameter("@ShiftId", insertInHouseProcess.ShiftId));
                // The user id is sent as @ModifiedBy here, whereas the insert path sends it as
                // @UserID.
                parameters.Add(new Parameter("@ModifiedBy", insertInHouseProcess.UserID));

                // Maintenance XML is added only when it is non-empty, and the same holds for
                // consumption XML below.
                if (!xmlTime.IsNullOrEmpty()) parameters.Add(new Parameter("@XMLMaintenance", xmlTime));


                parameters.Add(new Parameter("@TargetQty", insertInHouseProcess.TargetQty));
                parameters.Add(new Parameter("@ConsumptionMethod", IsConsumptionMethod));
                parameters.Add(new Parameter("@IsInwardBatchWise", IsInwardBatchWise));
                if (!xmlConsumption.IsNullOrEmpty()) parameters.Add(new Parameter("@ConsumptionDetails", xmlConsumption));
                parameters.Add(new Parameter("@EntityID", insertInHouseProcess.EntityID));
                parameters.Add(new Parameter("@PlantId", insertInHouseProcess.PlantId));
                // The return-value parameter carries the update procedure's RETURN code back.
                Parameter param = new Parameter();
                param.ParameterName = "@ReturnValue";
                param.Direction = ParameterDirection.ReturnValue;
                parameters.Add(param);

                // The synchronous GetResultFromReturnParameter performs the call and yields the
                // int returned by this async method.
                return dbContext.GetResultFromReturnParameter(spname, parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
