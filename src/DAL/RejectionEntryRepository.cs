/*
 * Builds parameter lists for rejection-entry screens and passes them to stored procedures through
 * the DbContext inherited from BaseRepository. Each method returns either a DataTable of rows or
 * an integer read back through a return-value parameter. Every method stands alone: it reads the
 * fields it needs from one RejectionEntryContext, sends a fixed @Parameter value or one the caller
 * supplies, and adds optional filters only when they hold a non-empty Guid, a non-zero number or a
 * non-empty string. Production, Casting_Master, Machine_Master and ManageRejection are each called
 * by more than one method, which differ in the @Parameter value and filters they send. Nothing is
 * stored between calls.
 */
using DAL.Models;
using DAL.Models.Request;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Each method takes a RejectionEntryContext and uses only the fields it needs, so the caller
    /// must fill in just those fields.
    /// </summary>
    class RejectionEntryRepository : BaseRepository
    {
        public RejectionEntryRepository(DbContext dbContext) : base(dbContext)
        {

        }
        #region FetchRejection    
        /// <summary>
        /// Sends the production date range and the heat, cast-code, entity, plant, challan,
        /// print-order and page fields on every call, even when a field is null or has its default
        /// value. Only the casting, batch and process ids are optional.
        /// </summary>
        public async Task<DataTable> FetchRejectionAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 26));
            parameters.Add(new Parameter("@Productionfrom", context.PRODUCTIONFROM));
            parameters.Add(new Parameter("@Productionto", context.PRODUCTIONTO));
            parameters.Add(new Parameter("@isHeatwise", context.ISHEATWISE));
            parameters.Add(new Parameter("@IsCastCodeEnable", context.ISCASTCODEENABLE));
            parameters.Add(new Parameter("@rejloadflag", context.REJLOADFLAG));

            parameters.Add(new Parameter("@Cast_Code", context.CASTCODE));
            parameters.Add(new Parameter("@HeatCode", context.HEATCODE));
            parameters.Add(new Parameter("@EntityId", context.ENTITYID));
            parameters.Add(new Parameter("@PlantId", context.PLANTID));
            parameters.Add(new Parameter("@ChallanNo", context.CHALLANNO));
            parameters.Add(new Parameter("@PrintOrderNo", context.PRINTORDERNO));
            parameters.Add(new Parameter("@IsMachineShop", context.ISINTMACHINESHOP));
            parameters.Add(new Parameter("@PageType", context.PAGETYPE));
            // An empty Guid, or a batch id of zero or less, leaves that parameter out, so the
            // procedure gets no value for it rather than a blank one. This method adds the batch
            // only when it is above 0, while other methods here add it whenever it is non-zero.
            if (context.CASTINGID != System.Guid.Empty) parameters.Add(new Parameter("@CastingID", context.CASTINGID));
            if (context.BATCHID > 0) parameters.Add(new Parameter("@batchid", context.BATCHID));
            if (context.PROCESSID != System.Guid.Empty) parameters.Add(new Parameter("@Process_ID", context.PROCESSID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }
        #endregion

        #region FetchDieAllDetailsById    
        /// <summary>
        /// Looks up one die in Die_Retification. DIEID is sent even when it is Guid.Empty.
        /// </summary>
        public async Task<DataTable> FetchDieAllDetailsByIdAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 6),
                new Parameter("@DieId", context.DIEID),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Die_Retification", parameters);
        }
        #endregion

        #region FetchCastingRecord    
        public async Task<DataTable> FetchCastingRecordAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 80),
                new Parameter("@DieId", context.DIEID),
            };
            // A plant id of 0 counts as not given and is left out. EntityId is always sent.
            if (context.PLANTID != 0) parameters.Add(new Parameter("@PlantId", context.PLANTID));
            parameters.Add(new Parameter("@EntityId", context.ENTITYID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }
        #endregion

        #region FetchCastingNameRejection    
        public async Task<DataTable> FetchCastingNameRejectionAsync(RejectionEntryContext context)
        {

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 49),
                new Parameter("@EntityId", context.ENTITYID),
                new Parameter("@PlantIdString", context.PLANTIDSTRING),
            };
            // Each optional filter is added only when set. For example, with DIEID empty,
            // CASTINGNAME "Hub", DIENAME null and BATCHID 0, the call sends @Parameter, @EntityId,
            // @PlantIdString and @CastingName, and nothing else.
            if (context.DIEID != System.Guid.Empty) parameters.Add(new Parameter("@DieID", context.DIEID));
            if (!string.IsNullOrEmpty(context.CASTINGNAME)) parameters.Add(new Parameter("@CastingName", context.CASTINGNAME));
            if (!string.IsNullOrEmpty(context.DIENAME)) parameters.Add(new Parameter("@DieName", context.DIENAME));
            if (context.BATCHID != 0) parameters.Add(new Parameter("@batchid", context.BATCHID));
            if (context.CASTINGID != System.Guid.Empty) parameters.Add(new Parameter("@CastingID", context.CASTINGID));
            if (!string.IsNullOrEmpty(context.CASTCODE)) parameters.Add(new Parameter("@Cast_Code", context.CASTCODE));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }
        #endregion

        #region FetchDiedetail    
        /// <summary>
        /// Returns die details for one casting. CASTINGID is sent even when it is Guid.Empty.
        /// </summary>
        public async Task<DataTable> FetchDieDetailAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 81),
                new Parameter("@CastingId", context.CASTINGID),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }
        #endregion

        #region FetchCastingCodeRejection    
        public async Task<DataTable> FetchCastingCodeRejectionAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 27),
                new Parameter("@EntityId", context.ENTITYID),
                new Parameter("@PlantIdString", context.PLANTIDSTRING),
                new Parameter("@IsHeatwise", context.ISHEATWISE),
            };
            if (context.DIEID != System.Guid.Empty) parameters.Add(new Parameter("@DieID", context.DIEID));
            if (!string.IsNullOrEmpty(context.CASTINGNAME)) parameters.Add(new Parameter("@CastingName", context.CASTINGNAME));
            if (!string.IsNullOrEmpty(context.DIENAME)) parameters.Add(new Parameter("@DieName", context.DIENAME));
            if (context.BATCHID != 0) parameters.Add(new Parameter("@batchid", context.BATCHID));
            if (!string.IsNullOrEmpty(context.CASTCODE)) parameters.Add(new Parameter("@Cast_Code", context.CASTCODE));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }
        #endregion

        #region FetchMachineOperatorByProcess    
        public async Task<DataTable> FetchMachineOperatorByProcessAsync(RejectionEntryContext context)
        {

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", context.PARAMETER),
                new Parameter("@ProductionBatchId", context.BATCHID),
                new Parameter("@EntityId", context.ENTITYID),
                new Parameter("@HeatCodeId", context.HEATCODEID),
            };
            // Process and casting are sent only when they are not Guid.Empty.
            if (context.PROCESSID != System.Guid.Empty) parameters.Add(new Parameter("@ProcessId", context.PROCESSID));
            if (context.CASTINGID != System.Guid.Empty) parameters.Add(new Parameter("@CastingId", context.CASTINGID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Machine_Master", parameters);
        }
        #endregion

        #region FetchMachineRecordByProcess    
        /// <summary>
        /// Sends the same parameters as FetchMachineOperatorByProcessAsync to the same procedure.
        /// Only the order of the list differs, so any difference in the rows must come from the
        /// caller's PARAMETER value.
        /// </summary>
        public async Task<DataTable> FetchMachineRecordByProcessAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", context.PARAMETER),
                new Parameter("@ProductionBatchId", context.BATCHID),
                 new Parameter("@HeatCodeId", context.HEATCODEID),
                  new Parameter("@EntityId", context.ENTITYID),
            };
            if (context.PROCESSID != System.Guid.Empty) parameters.Add(new Parameter("@ProcessId", context.PROCESSID));
            if (context.CASTINGID != System.Guid.Empty) parameters.Add(new Parameter("@CastingId", context.CASTINGID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Machine_Master", parameters);
        }
        #endregion

        #region GetCastCode
        /// <summary>
        /// CASTINGID takes priority over CASTINGNAME: at most one of the two is sent.
        /// </summary>
        public async Task<DataTable> FetchCastCodeAsync(RejectionEntryContext context)
        {

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
            };
            // Example: if CASTINGID is set, @CastingID is sent and the name is ignored even if it
            // has text. If CASTINGID is empty and CASTINGNAME is "Hub", @CastingName is sent. If
            // the id is empty and the name is null or "", only @Parameter 1 reaches SP_Cast.
            if (context.CASTINGID != System.Guid.Empty) parameters.Add(new Parameter("@CastingID", context.CASTINGID));
            else if (context.CASTINGNAME != null && context.CASTINGNAME != "") parameters.Add(new Parameter("@CastingName", context.CASTINGNAME));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Cast", parameters);
        }
        #endregion

        #region ShowAllProcessNameList    


        /// <summary>
        /// Lists processes from InHouseProcess_stockTransfer. IsMachineShop is always sent.
        /// </summary>
        public async Task<DataTable> ShowAllProcessNameAsync(RejectionEntryContext context)
        {

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 28),
                new Parameter("@IsMachineShop", context.ISMACHINESHOP),
            };

            // A value of 0 leaves @IsStockTransReq out. Any other value, including a negative one,
            // is sent as it is.
            if (context.ISPROCESSPERFORMORSTOCKTRANSFER != 0) parameters.Add(new Parameter("@IsStockTransReq", context.ISPROCESSPERFORMORSTOCKTRANSFER));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "InHouseProcess_stockTransfer", parameters);
        }
        #endregion

        #region GetPatternOrDie    
        /// <summary>
        /// Asks MoldingEntry about one casting and returns the integer that
        /// GetResultFromReturnParameterAsync reads back.
        /// </summary>
        public async Task<int> IsPatternOrDie(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 151));
            parameters.Add(new Parameter("@CastingId", context.CASTINGID));
            string Parameter;
            Parameter = GetParameterString(parameters);

            // With Direction set to ReturnValue, this parameter carries the procedure's integer
            // return code back rather than sending a value in. It is added after the input
            // parameters are built.
            DAL.Models.Parameter returnParameter = new DAL.Models.Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("MoldingEntry", parameters, CommandType.StoredProcedure);

        }

        #endregion

        #region InsertRejection    
        /// <summary>
        /// Saves rejection rows in one call to SP_ONHold. The whole DTREJECTION table is sent as a
        /// single XML string instead of one call per row, and the procedure's integer result is
        /// returned.
        /// </summary>
        public async Task<int> InsertRejectionAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@IsCastCodeEnable", context.ISCASTCODEENABLE),
                new Parameter("@CreatedBY", context.CREATEDBY),
                new Parameter("@CreatedON", context.CREATEDON),
                new Parameter("@EntityId", context.ENTITYID),
                new Parameter("@RejectionDate", context.REJECTIONDATE),
                new Parameter("@PageType", context.PAGETYPE),
                new Parameter("@ICASTLYT", context.ICASTLYT)
            };
            // A null table or a table with no rows means @RejectionTable is not sent at all. The
            // header fields above are still sent.
            if (context.DTREJECTION != null && context.DTREJECTION.Rows.Count > 0)
            {
                using (var sw = new StringWriter())
                {
                    // DataTable.WriteXml needs a table name and uses it for each row element. This
                    // line also renames the caller's own table, and the new name stays after the
                    // call. Example: a table with 3 rows becomes XML holding 3 RejectionMaster
                    // elements.
                    context.DTREJECTION.TableName = "RejectionMaster";
                    context.DTREJECTION.WriteXml(sw);
                    var result = sw.ToString();
                    parameters.Add(new Parameter("@RejectionTable", result));
                }
            }
            DAL.Models.Parameter returnParameter = new DAL.Models.Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue,
            };
            parameters.Add(returnParameter); 
            // The value returned here comes from the @RETURN_VALUE parameter added just above.
            return await dbContext.GetResultFromReturnParameterAsync("SP_ONHold", parameters, CommandType.StoredProcedure);

        }
        #endregion

        #region FetchCastCodeListOfBatch    
        /// <summary>
        /// Sends batch, casting, metal and process ids on every call, with no checks for zero or
        /// empty values.
        /// </summary>
        public async Task<DataTable> FetchCastCodeListOfBatchAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 54),
                new Parameter("@batchid", context.BATCHID),
                new Parameter("@CastingID", context.CASTINGID),
                new Parameter("@MetalID", context.METALID),
                new Parameter("@Process_ID", context.PROCESSID),
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }
        #endregion

        #region CheckStage    
        /// <summary>
        /// Asks ManageRejection about one rejection id and returns the integer read through the
        /// return-value parameter.
        /// </summary>
        public async Task<int> CheckStageAsync(RejectionEntryContext context)
        {

            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 35),
                new Parameter("@RejectionID", context.REJECTIONID),
            };
            DAL.Models.Parameter returnParam = new DAL.Models.Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParam);
            return await dbContext.GetResultFromReturnParameterAsync("ManageRejection", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region DeleteRejection    
        /// <summary>
        /// Passes every field of the rejection to SP_ONHOLDREJ_DELETE, with nothing left out. A
        /// field the caller did not fill in goes through with its default value. DELETEDBY and
        /// ICASTLYT are also sent.
        /// </summary>
        public async Task<int> DeleteRejectionAsync(RejectionEntryContext context)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@PARAMETER", 1),
                new Parameter("@REJECTIONID", context.REJECTIONID),
                new Parameter("@REJECTIONQTY", context.REJECTQTY),
                new Parameter("@PARTID", context.PARTID),
                new Parameter("@REJECTIONDATE", context.REJECTIONDATE),
                new Parameter("@METAL_ID", context.METALID),
                new Parameter("@KNOCKOUTID", context.KNOCKOUTID),
                new Parameter("@PID", context.PROCESSID),
                new Parameter("@CREATEDBY", context.CREATEDBY),
                new Parameter("@BATCHID", context.BATCHID),
                new Parameter("@CREATEDON", context.CREATEDON),
                new Parameter("@ENTITYID", context.ENTITYID),
                new Parameter("@PLANTID", context.PLANTID),
                new Parameter("@JOID", context.JOID),
                new Parameter("@ISHEATWISE", context.ISHEATWISE),
                new Parameter("@DELETEDBY", context.DELETEDBY),
                new Parameter("@ICASTLYT", context.ICASTLYT)
            };
            Parameter returnParam = new Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue,

            };

            parameters.Add(returnParam);
            return await dbContext.GetResultFromReturnParameterAsync("SP_ONHOLDREJ_DELETE", parameters, CommandType.StoredProcedure);
        }

        #endregion

        #region CheckOnHoldRejctionFromInhouse    
        public async Task<int> CheckOnHoldRejctionFromInhouse(RejectionEntryContext context)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 46));
            paremeters.Add(new Parameter("@REJECTIONID", context.REJECTIONID));            
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("ManageRejection", paremeters, CommandType.StoredProcedure);
        }
        #endregion

        /// <summary>
        /// Turns a parameter list into text with one "name: value" line per parameter, in list
        /// order. An empty list gives an empty string.
        /// </summary>
        public static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder str = new StringBuilder();

            foreach (Parameter param in parameters)
            {
                // A null Value prints as nothing after the colon. Example: @Parameter with value
                // 151 becomes the line "@Parameter: 151".
                str.AppendLine(string.Format("{0}: {1}", param.ParameterName, param.Value));
            }


            return str.ToString();
        }

    }
}
