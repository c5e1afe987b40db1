/*
 * Builds stored procedure parameter lists for machine-shop process records and runs them through
 * the inherited dbContext. Results come back as tables, a data set, or an int taken from the
 * procedure's return value. Most calls go to "Machine_Shop_Register" or "MSProcessPerform", and an
 * "@Parameter" number picks the procedure's branch. The list, count and download calls build the
 * same filter set from one MachineShopRequestContext, which keeps a page, its total and the export
 * consistent with each other. Each data method builds a fresh list and makes one database call,
 * and the class keeps no state of its own beyond the base class's dbContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using CommonUtilities;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Each instance only wraps the context passed to BaseRepository, so no value carries over from
    /// one call to the next.
    /// </summary>
    internal class MachineShopRegisterRepository : BaseRepository
    {
        public MachineShopRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// Sends only branch number 3 to MSProcessPerform, so the rows do not depend on any caller
        /// input. Branch numbers belong to each procedure: 3 here is a different branch from the 3
        /// that GetProcessPerformDataForDownload sends to Machine_Shop_Register.
        /// </summary>
        public async Task<DataTable> GetProcessPerformProcess()
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MSProcessPerform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one page of register rows from Machine_Shop_Register branch 1. Entity, paging,
        /// InitialLoad and the date range are always sent. Each other filter is added only when it
        /// holds a real value, so the procedure sees it as absent otherwise. GetTotalrecords and
        /// GetProcessPerformDataForDownload repeat these filter checks and must stay in step with
        /// this list.
        /// </summary>
        public async Task<DataTable> GetProcessPerformDetail(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                // Guid.Empty is treated as "no casting selected", and the parameter is then left
                // out instead of being sent.
                if (obj.castingID != null && obj.castingID != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.castingID));
                //Filter by Metal Id
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                // Both dates are sent even when the caller left them unset, so the procedure
                // always receives a range value.
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));

                if (obj.ProcessID != null && obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                // An operator ID of 0 means no operator filter. The same rule of "0 means unset"
                // applies to MetalID and BatchId.
                if (obj.OperatorID != 0)
                    parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
                if (obj.HeatID != null && obj.HeatID != string.Empty)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                // Null, empty and "0" all count as no plant filter and leave the parameter out.
                // Any other text is passed through unchanged.
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty && obj.PlantIdString != "0")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                if (obj.BatchId != 0)
                    parameters.Add(new Parameter("@BatchId", obj.BatchId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Machine_Shop_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts the rows that match the same filters as GetProcessPerformDetail, using branch 2.
        /// Paging and InitialLoad are not sent because only a total is wanted. The count arrives as
        /// the procedure's return value rather than as a result set.
        /// </summary>
        public async Task<int> GetTotalrecords(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // These checks mirror GetProcessPerformDetail one for one. If a filter is added to
                // or dropped from only one method, the total no longer matches the pages shown.
                if (obj.castingID != null && obj.castingID != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.castingID));
                //Filter by Metal Id
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));

                if (obj.ProcessID != null && obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (obj.OperatorID != 0)
                    parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
                if (obj.HeatID != null && obj.HeatID != string.Empty)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty && obj.PlantIdString != "0")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                if (obj.BatchId != 0)
                    parameters.Add(new Parameter("@BatchId", obj.BatchId));

                // The output slot is appended after every input. GetResultFromReturnParameterAsync
                // reads it back as this method's int.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Machine_Shop_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same entity, paging and filter rules as GetProcessPerformDetail, but selects
        /// branch 3 of the same procedure. PageNumber and PageSize are still sent, so how branch 3
        /// uses them decides how many rows the download receives.
        /// </summary>
        public async Task<DataTable> GetProcessPerformDataForDownload(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.castingID != null && obj.castingID != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.castingID));
                //Filter by Metal Id
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));

                if (obj.ProcessID != null && obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (obj.OperatorID != 0)
                    parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
                if (obj.HeatID != null && obj.HeatID != string.Empty)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty && obj.PlantIdString != "0")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                if (obj.BatchId != 0)
                    parameters.Add(new Parameter("@BatchId", obj.BatchId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Machine_Shop_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads branch 8 of Machine_Shop_Register as a DataSet, so more than one result set can be
        /// returned together. When the perform ID is null or Guid.Empty, only the branch number is
        /// sent.
        /// </summary>
        public async Task<DataSet> MsProcessPerformTransferStock(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                if (obj.MSProcessPerformID != null && obj.MSProcessPerformID != Guid.Empty)
                    parameters.Add(new Parameter("@MSProcessPerformID", obj.MSProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Machine_Shop_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads rows from HeatSwap branch 1 for one process transfer. The transfer ID is sent even
        /// when it is empty.
        /// </summary>
        public async Task<DataTable> GetHeatSwapDetail(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@ProcessTransferID", obj.ProcessTransferID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatSwap", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetProcessPerformHeatDetail(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@ProcessTransferID", obj.ProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// MSProcessPerform branch 13 for a single perform record. The ID is sent without the empty
        /// check that other methods apply.
        /// </summary>
        public async Task<DataTable> GetProcessPerformDetailHeatCode(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 13));
                parameters.Add(new Parameter("@MSProcessPerformID", obj.MSProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MSProcessPerform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Process_Perform branch 9, keyed only by the breakup ID from the request.
        /// </summary>
        public async Task<DataTable> GetProcessPerformHeatRejDetail(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 9));
                parameters.Add(new Parameter("@ProcessPerformBreakupID", obj.ProcessPerformBreakupID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<DataTable> GeteditlogMachineShop(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@MSProcessPerformID", obj.MSProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogMachineShopEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Process_Perform branch 1. IsMachineShop, EntityID and MachineShopType are always sent.
        /// The plant filter follows the same null, empty or "0" rule as the register queries.
        /// </summary>
        public async Task<DataTable> GetProcessPerformProcessDropDown(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@IsMachineShop", obj.IsMachineShop));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty && obj.PlantIdString != "0")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                parameters.Add(new Parameter("@MachineShopType", obj.MachineShopType));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns MSProcessPerform branch 10 rows for one perform ID, which is passed without an
        /// empty check.
        /// </summary>
        public async Task<DataTable> GetMachineShopEditData(MachineShopRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 10));
                parameters.Add(new Parameter("@MSProcessPerformID", obj.MSProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MSProcessPerform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<DataTable> GetConsumption(Guid processPerformId, int paramter, Guid? castingId, int metalId, long dispatchId)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", paramter));
                if (processPerformId != null && processPerformId != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessPerformID", processPerformId));
                if (dispatchId != 0)
                    parameters.Add(new Parameter("@dispatchId", dispatchId));
                if (castingId != null && castingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingID", castingId));
                if (metalId != 0)
                    parameters.Add(new Parameter("@MetalID", metalId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ItemConsumeDetail", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        public async Task<DataTable> FetchProcessPerformData_Change_Time(Guid processPerformId, int MSType, int batchId)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 12));
                if (processPerformId != null && processPerformId != Guid.Empty)
                    parameters.Add(new Parameter("@MSProcessPerformID", processPerformId));
                if (MSType != 0)
                    parameters.Add(new Parameter("@Type", MSType));
                if (batchId != 0)
                    parameters.Add(new Parameter("@ForBatchID", batchId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MSProcessPerform", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Runs MSProcessPerform branch 9 for one perform record. It passes the deleting user,
        /// plant, entity, the consumption-method flag and the batch-wise inward flag, and every
        /// input is sent unconditionally. The int result is the procedure's return code, so callers
        /// must read its meaning against that procedure.
        /// </summary>
        public async Task<int> CheckStockForDeleteAndDeleteProcessPerformAsync(MachineShopReworkRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>(){
                new Parameter("@Parameter",9),
                new Parameter("@MSProcessPerformID", obj.Perform_ID),
                new Parameter("@DeletedBy",obj.UserId),
                new Parameter("@PlantId",obj.PlantId),
                new Parameter("@EntityID",obj.EntityID),
                new Parameter("@ConsumptionMethod",obj.IsConsumptionMethod),
                new Parameter("@IsInwardBatchWise",obj.IsInwardBatchWise)
                };
            // Declares the return slot explicitly as Int32. The other return parameters in this
            // class leave DbType unset.
            Parameter returnParameter = new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue,
                DbType = DbType.Int32
            };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("MSProcessPerform", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Writes an entry through MSProcessPerform branch 11 and returns the procedure's return
        /// value. The call uses the synchronous GetResultFromReturnParameter and nothing is
        /// awaited, so the database work finishes before the Task is handed back. Consumption and
        /// maintenance details travel as XML strings.
        /// </summary>
        public async Task<int> UpdateMachineShopEntryAsync(GetMachineShopEntry getmachineshopentry,string xmlConsumption, string xmlMaintenance,bool IsConsumptionMethod, bool IsInwardBatchWise, bool CCE)
        {
            DataTable Dt_batch = new DataTable();
            DataTable dtConsumption = new DataTable();
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 11));
            paremeters.Add(new Parameter("@MSProcessPerformID", getmachineshopentry.MSProcessPerformID));
            paremeters.Add(new Parameter("@ContractorID", getmachineshopentry.ContractorID));
            paremeters.Add(new Parameter("@ShiftId", getmachineshopentry.ShiftId));
            paremeters.Add(new Parameter("@Transferqty", getmachineshopentry.Transfer_Qty));
            paremeters.Add(new Parameter("@ProcessTransfer_Date", getmachineshopentry.ProcessTransfer_Date));
            paremeters.Add(new Parameter("@ProcessTransfer_EndDate", getmachineshopentry.ProcessTransfer_EndDate));
            paremeters.Add(new Parameter("@StartTime", getmachineshopentry.StartTime));
            paremeters.Add(new Parameter("@EndTime", getmachineshopentry.EndTime));
            paremeters.Add(new Parameter("@Remarks", getmachineshopentry.Remarks));
            // When setup is marked as not required, both setup times are left out.
            // @IsSetupNotRequired, added further down, tells the procedure which case applies.
            if (!getmachineshopentry.IsSetupNotRequired)
            {
                paremeters.Add(new Parameter("@SetupStartTime", getmachineshopentry.SetupStartTime));
                paremeters.Add(new Parameter("@SetupEndTime", getmachineshopentry.SetupEndTime));
            }

            paremeters.Add(new Parameter("@UserID", getmachineshopentry.UserID));
            paremeters.Add(new Parameter("@EntityID", getmachineshopentry.EntityID));
            paremeters.Add(new Parameter("@IsCastCodeEnable", CCE));
            // The creation time is taken from the application server's local clock, not from the
            // database.
            paremeters.Add(new Parameter("@Createdon", DateTime.Now));
            // IsNullOrEmpty here is called as an extension on string. Null or empty XML leaves the
            // parameter absent instead of sending an empty string.
            if (!xmlConsumption.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ConsumptionDetails", xmlConsumption));
            if (!xmlMaintenance.IsNullOrEmpty())
                paremeters.Add(new Parameter("@XMLMaintenance", xmlMaintenance));
            paremeters.Add(new Parameter("@TargetQty", getmachineshopentry.TargetQty));
            paremeters.Add(new Parameter("@IsSetupNotRequired", getmachineshopentry.IsSetupNotRequired));
            paremeters.Add(new Parameter("@PlantId", getmachineshopentry.PlantId));
            paremeters.Add(new Parameter("@ConsumptionMethod", IsConsumptionMethod));
            paremeters.Add(new Parameter("@IsInwardBatchWise", IsInwardBatchWise));
            string ss=GetParameterString(paremeters);
            // The return slot is added last, after the parameter text is built, so it does not
            // appear in that text.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("MSProcessPerform", paremeters, CommandType.StoredProcedure);
        }
        public static string GetParameterString(List<Parameter> parameters)
        {
            System.Text.StringBuilder parameterString = new System.Text.StringBuilder();

            foreach (var parameter in parameters)
            {
                parameterString.AppendLine($"{parameter.ParameterName}: {parameter.Value}");
            }

            return parameterString.ToString();
        }
    }
}
