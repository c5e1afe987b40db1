/*
 * Sends die-production, pouring and casting requests to stored procedures through the inherited
 * dbContext, and returns their tables, data sets or integer return codes. Each method builds a
 * List<Parameter>, usually starting with an integer @Parameter value; several methods call the
 * same procedure with different numbers. Optional inputs are added only when they hold non-default
 * values, and the list is then handed to a single dbContext call. Methods returning int append a
 * ReturnValue parameter last, so the procedure's status comes back as their result. The two entry
 * methods taking PouringRequestContext serialize DataTables to XML strings before the call, and
 * they stamp CreatedON on the caller's object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
using Dapper;
namespace DAL
{
    /// <summary>
    /// Holds no fields of its own. Each method reads what it needs from the request object passed
    /// in and reaches the database only through the dbContext handed to the base class.
    /// </summary>
    internal class DieProductionRepository : BaseRepository
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DieProductionRepository(DbContext dbContext) : base(dbContext)
        {

        }
        #region Async
        /// <summary>
        /// GetCastingCavityDetailsfromDieID
        /// </summary>
        /// <param name="obj"> obj </param>
        /// <returns> Task </returns>
        public async Task<DataTable> GetCastingCavityDetailsfromDieID(DieProductionRequestContext obj)
        {
            // The catch only rethrows with throw;, which keeps the original stack trace, so any
            // database or null-reference exception reaches the caller unchanged. The same pattern
            // repeats in the wrapped methods below.
            try
            {
                var parameters = new List<Parameter>();
                // The @Parameter integer is passed through as-is. Keep it in step with the
                // procedure, since methods here call one procedure name with different values:
                // ManageDieProduction gets 1, 2, 7, 8, 9 and 10.
                parameters.Add(new Parameter("@Parameter", 24));
                parameters.Add(new Parameter("@DieID", obj.DieID));
                // MetalId is sent under the name @Grade_ID, so the two names carry the same value
                // on either side of the call.
                parameters.Add(new Parameter("@Grade_ID", obj.MetalId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Die_Master", parameters);
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// SaveProduction
        /// </summary>
        /// <param name="obj"> obj </param>
        /// <returns> Task </returns>
        public async Task<int> SaveProduction(DieProductionRequestContext obj, bool IsInwardBatchWise, bool IsConsumptionMethod, bool OrderWisePouring, bool SinglePeiceCastingTraceability, bool IsHeatwise)
        {
            try
            {
                // Builds the full save request from obj plus five feature flags passed separately
                // by the caller. Unlike InsertProductionEntry, the XML blocks arrive here already
                // as strings.
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@BatchTable", obj.BatchTable));
                parameters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
                // The timestamp comes from the local clock at call time, not from obj, so two
                // saves of the same request carry different @CreatedON values.
                parameters.Add(new Parameter("@CreatedON", DateTime.Now));
                parameters.Add(new Parameter("@OurEntryNo", obj.OurEntryNo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));

                parameters.Add(new Parameter("@PlantId", obj.PlantId));

                parameters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingEntry));
                parameters.Add(new Parameter("@totallossKG", obj.totallossKG));
                parameters.Add(new Parameter("@totallossPER", obj.totallossPER));
                parameters.Add(new Parameter("@batchno", obj.batchno));
                parameters.Add(new Parameter("@batchid", obj.batchid));
                // The flags are sent as given, whether true or false; only the three string blocks
                // below are conditional.
                parameters.Add(new Parameter("@IsInwardBatchWise", IsInwardBatchWise));


                parameters.Add(new Parameter("@ConsumptionMethod", IsConsumptionMethod));
                parameters.Add(new Parameter("@OrderWisePouring", OrderWisePouring));
                parameters.Add(new Parameter("@SinglePeiceCastingTraceability", SinglePeiceCastingTraceability));
                parameters.Add(new Parameter("@IsHeatwise", IsHeatwise));

                // Each block is added only when its string is non-empty; null and "" both leave
                // the parameter out of the call. RREntry_Table goes to @RR, and TimeDetails goes
                // to @XMLMaintenance.
                if (!string.IsNullOrEmpty(obj.HeatCodeDetails))
                {
                    parameters.Add(new Parameter("@HeatCodeDetails", obj.HeatCodeDetails));
                }
                if (!string.IsNullOrEmpty(obj.RREntry_Table))
                {
                    parameters.Add(new Parameter("@RR", obj.RREntry_Table));
                }
                if (!string.IsNullOrEmpty(obj.TimeDetails))
                {
                    parameters.Add(new Parameter("@XMLMaintenance", obj.TimeDetails));
                }
                // Appended after all inputs. Its ReturnValue direction makes it a slot for the
                // procedure's integer return status, not an input, and the awaited dbContext
                // result becomes the method's int result.
                var returnParameter = new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                // ConfigureAwait(false) lets the continuation resume without the caller's
                // synchronization context; nothing after the await depends on that context.
                return await dbContext.GetResultFromReturnParameterAsync("ManageDieProduction", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// CheckStockbyCastingId
        /// </summary>
        /// <param name="obj"> obj </param>
        /// <returns> Task </returns>
        public async Task<int> CheckStockByCastingId(DieProductionRequestContext obj, bool IsHeatwise, bool IsCastCodeEnable)
        {
            try
            {
                var parameters = new List<Parameter>();
                // Both flags come from the caller's arguments and are always sent.
                // CheckStockEditProductionAsync instead takes them from obj and adds @CastingID
                // only when it is set.
                parameters.Add(new Parameter("@Parameter", 8));
                parameters.Add(new Parameter("@batchid", obj.batchid));
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
                parameters.Add(new Parameter("@IsHeatwise", IsHeatwise));
                parameters.Add(new Parameter("@IsCastCodeEnable", IsCastCodeEnable));
                var returnParameter = new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("ManageDieProduction", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// ProductionCastingEditData
        /// </summary>
        /// <param name="obj"> obj </param>
        /// <returns> Task </returns>
        public async Task<DataTable> GetProductionCastingEditData(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                // Sends only batchid, even when it is zero or negative; FetchReasonDetails below
                // differs only in sending 10 instead of 7.
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@batchid", obj.batchid));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageDieProduction", parameters);
            }
            catch (Exception) { throw; }
        }
        
        public async Task<DataTable> FetchReasonDetails(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 10));
                parameters.Add(new Parameter("@batchid", obj.batchid));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageDieProduction", parameters);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// GetCustomerOrderdetailsPouringForMelting
        /// </summary>
        /// <param name="obj"> obj </param>
        /// <returns> Task </returns>
        public async Task<DataTable> GetCustomerOrderdetailsPouringForMelting(DieProductionRequestContext obj, bool PrintOrderNo)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 28));
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
                // Each filter from here on is added only when it differs from its default: a
                // positive batchid, a non-empty Guid or string, a non-zero number, or a non-null
                // reference. A request with only CastingId set therefore sends just @Parameter,
                // @CastingID and @PrintOrderNo.
                if (obj.batchid > 0) parameters.Add(new Parameter("@batchid", obj.batchid));
                if (obj.PlanMasterID > 0) parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
                if (obj.ProcessID != Guid.Empty) parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (!string.IsNullOrEmpty(obj.ProdBatchType)) parameters.Add(new Parameter("@ProdBatch_Type", obj.ProdBatchType));
                if (obj.MetalId != 0) parameters.Add(new Parameter("@MetalId", obj.MetalId));
                if (obj.IsCustomerRejection != 0) parameters.Add(new Parameter("@IsCustomerRejection", obj.IsCustomerRejection));

                if (obj.HeatCodeID != 0) parameters.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
                if (obj.ReferanceId != null) parameters.Add(new Parameter("@ReferanceId", obj.ReferanceId));

                // Only a true value is sent; false leaves @IsReworkFromCustomer out rather than
                // sending false.
                if (obj.IsReworkFromCustomer == true) parameters.Add(new Parameter("@IsReworkFromCustomer", obj.IsReworkFromCustomer));

                // PrintOrderNo comes from the caller, not obj, and is always sent.
                parameters.Add(new Parameter("@PrintOrderNo", PrintOrderNo));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// ProductionEditData
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// /*Production Screen*/
        public async Task<DataTable> ProductionEditData(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                // The Production procedure is called with 33 here and with 94, 3, 50 and 74
                // elsewhere in this class.
                parameters.Add(new Parameter("@Parameter", 33));
                parameters.Add(new Parameter("@batchid", obj.batchid));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// HeatCodeHistory
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// /*Production Screen*/
        public async Task<DataTable> HeatCodeHistory(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 94));
                // batchid, castingid and ProcessID are optional, while @IsDieProduction is always
                // sent from obj.ISDIEPRODUCTION.
                if (obj.batchid > 0) parameters.Add(new Parameter("@batchid", obj.batchid));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@castingid", obj.CastingId));
                if (obj.ProcessID != Guid.Empty) parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                parameters.Add(new Parameter("@IsDieProduction", obj.ISDIEPRODUCTION));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// GetTimeofbatch
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// /*Production Screen*/
        public async Task<DataSet> GetTImeOfbatch(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 9));
                parameters.Add(new Parameter("@BatchID", obj.batchid));
                // Requests a DataSet rather than a DataTable, so callers read the result as a set
                // of tables.
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "ManageDieProduction", parameters);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// GetIsTestBarByCastingId
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// /*Pouring Screen*/
        public async Task<DataTable> GetIsTestBarByCastingId(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 135));
                // Without a CastingId, only @Parameter is sent.
                if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// FetchBOQByCastingID
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// /*Pouring Screen*/
        public async Task<DataTable> FetchBOQByCastingID(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 12));
                // Sending @CastingIdString depends on the Guid CastingId, while the value sent is
                // the separate string property, so setting only the string sends nothing.
                // @EntityId is always sent.
                if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingIdString", obj.CastingIdString));
                if (obj.PlantId != 0) parameters.Add(new Parameter("@PlantId", obj.PlantId));
                if (obj.batchid > 0) parameters.Add(new Parameter("@BatchiD", obj.batchid));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BOQ", parameters);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// FetchCoreByCastingID
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// /*Pouring Screen*/
        public async Task<DataTable> FetchCoreByCastingID(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                // Calling ToString() on a string returns the same text, so this test is just
                // non-null and non-empty.
                if (obj.CastingIdString != null && obj.CastingIdString.ToString() != "")
                {
                    // Drops the first character and keeps the rest. A string of length 5 yields
                    // its last 4 characters, and a one-character string yields an empty string,
                    // which is still sent.
                    string TmpCasting = obj.CastingIdString.Substring(1, obj.CastingIdString.Length - 1);
                    parameters.Add(new Parameter("@CastingIdString", TmpCasting));
                }
                if (obj.PlantId != 0) parameters.Add(new Parameter("@PlantId", obj.PlantId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// FetchConsumptionBatchDetail
        /// </summary>
        /// <param name="obj"> obj </param>
        /// <returns> Task </returns>
        public async Task<DataTable> FetchConsumptionBatchDetail(DieProductionRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                // Fetch_ConsumptionBatchDetail gets no @Parameter. Every identifier is optional
                // except @EntityId, so with none set the call carries only the entity.
                if (obj.ConsumptionID != 0) parameters.Add(new Parameter("@ConsumptionID", obj.ConsumptionID));
                if (obj.ReferenceID != Guid.Empty) parameters.Add(new Parameter("@ReferenceID", obj.ReferenceID));
                if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if ((obj.PlantId != 0)) parameters.Add(new Parameter("@PlantId", obj.PlantId));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_ConsumptionBatchDetail", parameters);
            }
            catch (Exception) { throw; }
        }

        public async Task<string> FetchBatchNoAsync(DieProductionRequestContext obj)
        {
            var parameters = new List<Parameter>{ new Parameter("@Parameter", 50),
                                                            new Parameter("@batchid", obj.batchid)};
            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);
            return await dbContext.GetAsync<string>("Production", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchDiecodeFromMachineIdAsync(DieProductionRequestContext obj)
        {
            var parameters = new List<Parameter>{ new Parameter("@Parameter", 3)};
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // When PlantIdString is null or empty, the integer -1 is sent in its place. The
            // procedure therefore always receives @PlantIdString, sometimes as a number instead of
            // text.
            if (!string.IsNullOrEmpty(obj.PlantIdString)) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }
        public async Task<DataTable> FetchCoreDetailAsync(DieProductionRequestContext obj)
        {
            // PourEntry with 7 is a different request from ManageDieProduction with 7; the number
            // only has meaning together with the procedure name.
            var parameters = new List<Parameter>{ new Parameter("@Parameter", 7), new Parameter("@batchid", obj.batchid)};
            if (obj.PatternId != Guid.Empty)
            {
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            }
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }
        
        public async Task<int> CheckStockEditProductionAsync(DieProductionRequestContext obj)
        {
            // The heat-wise and cast-code flags come from obj here and are always sent; @CastingID
            // is added only for a non-empty Guid.
            var parameters = new List<Parameter>{ new Parameter("@Parameter", 74), new Parameter("@batchid", obj.batchid), new Parameter("@isHeatwise", obj.IsHeatwise), new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable)};
            if (obj.CastingId!=Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
            }
            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);
            // Unlike the earlier int calls there is no ConfigureAwait(false), so the continuation
            // resumes on the caller's captured context if one exists.
            return await dbContext.GetResultFromReturnParameterAsync("Production", parameters, CommandType.StoredProcedure);
        }
        #endregion
        #region Sync
        /// <summary>
        /// InsertProductionEntry
        /// </summary>
        public async Task<int> InsertProductionEntry(PouringRequestContext obj, DataTable RR, DataTable dtBOQ, DataTable DtTimeDetail, DataTable dtHeatCodeDetails)
        {
            // The method has no await. The synchronous dbContext call below runs on the caller's
            // thread, and the returned task is already complete when the method returns, despite
            // the async signature.
            var parameters = new List<Parameter>();
            // Overwrites CreatedON on the caller's object, so the caller sees the new timestamp
            // after the call.
            obj.CreatedON = System.DateTime.Now;
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@IsHeatwise", obj.IsHeatwise));
            parameters.Add(new Parameter("@BatchTable", obj.BatchTable));
            parameters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
            parameters.Add(new Parameter("@CreatedON", obj.CreatedON));
            parameters.Add(new Parameter("@OurEntryNo", obj.OurEntryNo));
            parameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
            parameters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            parameters.Add(new Parameter("@OrderWisePouring", obj.OrderWisePouring));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", obj.SinglePieceCastingTraceability));

            string XML_RR = "";
            using (var sw = new System.IO.StringWriter())
            {
                // RR is serialized unconditionally, so it must not be null. Setting TableName
                // changes the caller's table, but DataTable.WriteXml needs a named table, and the
                // name also becomes the element names in the XML the procedure reads.
                RR.TableName = "RRTable"; RR.WriteXml(sw);
                XML_RR = sw.ToString();
                parameters.Add(new Parameter("@RR", XML_RR));
            }
            string XML_HeatCode = "";
            // Heat-code details are optional: a null or empty table sends no @HeatCodeDetails.
            if (dtHeatCodeDetails != null && dtHeatCodeDetails.Rows.Count > 0)
            {
                using (var sw = new System.IO.StringWriter())
                {
                    dtHeatCodeDetails.TableName = "HeatCodeDetails"; dtHeatCodeDetails.WriteXml(sw);
                    XML_HeatCode = sw.ToString();
                    parameters.Add(new Parameter("@HeatCodeDetails", XML_HeatCode));
                }
            }

            parameters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingEntry));
            parameters.Add(new Parameter("@totallossKG", obj.TotallossKG));
            parameters.Add(new Parameter("@totallossPER", obj.TotallossPER));
            // Batch number and id come from the Insert-specific properties of obj; the update
            // sends neither.
            parameters.Add(new Parameter("@batchno", obj.BatchNoInsert));
            parameters.Add(new Parameter("@batchid", obj.BatchIdInsert));
            // Time details follow the same rule as heat codes. They go out under @XMLMaintenance,
            // with XMLMaintenance as the table name.
            if (DtTimeDetail != null && DtTimeDetail.Rows.Count > 0)
            {
                string XMLMaintenance = "";
                using (var stringWriter = new System.IO.StringWriter())
                {
                    DtTimeDetail.TableName = "XMLMaintenance"; DtTimeDetail.WriteXml(stringWriter);
                    XMLMaintenance = stringWriter.ToString();
                }
                parameters.Add(new Parameter("@XMLMaintenance", XMLMaintenance));
            }

            // Formatted before the return slot is added, so the text lists only the input
            // parameters.
            string parameterString = GetParameterString(parameters);
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            // The synchronous GetResultFromReturnParameter blocks the calling thread for the whole
            // database round trip.
            return dbContext.GetResultFromReturnParameter("ManageDieProduction", parameters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// UpdateProductionEntry
        /// </summary>
        /// 
        public async Task<int> UpdateProductionEntry(PouringRequestContext obj, DataTable RR, DataTable dtBOQ, DataTable DtTimeDetail, DataTable dtHeatCodeDetails)
        {
            var parameters = new List<Parameter>();
            // CreatedON is re-stamped with the current time on every update as well, overwriting
            // the caller's value.
            obj.CreatedON = System.DateTime.Now;
            // Sends 2 where the insert sends 1 and adds the Modified values from obj. It leaves
            // out the totals and the batch number and id that the insert sends.
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@IsHeatwise", obj.IsHeatwise));
            parameters.Add(new Parameter("@BatchTable", obj.BatchTable));
            parameters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
            parameters.Add(new Parameter("@CreatedON", obj.CreatedON));
            parameters.Add(new Parameter("@ModifiedBy", obj.ModifiedBy));
            parameters.Add(new Parameter("@ModifiedOn", obj.ModifiedOn));
            parameters.Add(new Parameter("@OurEntryNo", obj.OurEntryNo));
            parameters.Add(new Parameter("@ModifiedDateTime", obj.ModifiedDateTime));
            parameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
            parameters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            parameters.Add(new Parameter("@OrderWisePouring", obj.OrderWisePouring));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", obj.SinglePieceCastingTraceability));

            string XML_RR = "";
            using (var sw = new System.IO.StringWriter())
            {
                // Same serialization as the insert: RR must be non-null, and its table name is
                // changed on the caller's object.
                RR.TableName = "RRTable"; RR.WriteXml(sw);
                XML_RR = sw.ToString();
                parameters.Add(new Parameter("@RR", XML_RR));
            }
            string XML_HeatCode = "";
            if (dtHeatCodeDetails != null && dtHeatCodeDetails.Rows.Count > 0)
            {
                using (var sw = new System.IO.StringWriter())
                {
                    dtHeatCodeDetails.TableName = "HeatCodeDetails"; dtHeatCodeDetails.WriteXml(sw);
                    XML_HeatCode = sw.ToString();
                    parameters.Add(new Parameter("@HeatCodeDetails", XML_HeatCode));
                }
            }
            if (DtTimeDetail != null && DtTimeDetail.Rows.Count > 0)
            {
                string XMLMaintenance = "";
                using (var stringWriter = new System.IO.StringWriter())
                {
                    DtTimeDetail.TableName = "XMLMaintenance"; DtTimeDetail.WriteXml(stringWriter);
                    XMLMaintenance = stringWriter.ToString();
                }
                parameters.Add(new Parameter("@XMLMaintenance", XMLMaintenance));
            }
            string parameterString = GetParameterString(parameters);
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            // Runs synchronously like the insert, so the task returned by this async method is
            // already complete on return.
            return dbContext.GetResultFromReturnParameter("ManageDieProduction", parameters, CommandType.StoredProcedure);
        }

        public static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            // Iterate through the parameter collection.
            foreach (Parameter parameter in parameters)
            {
                // Get the parameter name and value.
                sb.AppendLine(string.Format("{0}: {1}", parameter.ParameterName, parameter.Value));
            }
            return sb.ToString();
        }
        #endregion
    }
}
