/*
 * Serves the process-perform register by building parameter lists from a
 * MachineShopReworkRequestContext for several stored procedures. The view is selected by the
 * IsMachineShop, IsRework and IsLoadForging flags together with MachineShopType.
 * Process_Perform_Register handles the register itself, with @Parameter 1 for a page, 2 for the
 * row count and 3 for the download. Process_Perform, HeatSwap and MSProcessPerform return transfer
 * and heat details for a single record, and EditLogProcessPerform returns its edit history. Unlike
 * the other two repositories, an empty plant string is left out instead of being sent as -1, and
 * the page, count and download filter blocks differ slightly from one another.
 */
using CommonUtilities;
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;

namespace DAL
{
    class MachineShopReworkRegisterRepository : BaseRepository
    {
        public MachineShopReworkRegisterRepository(DbContext dbContext)
           : base(dbContext)
        {
        }

        /// <summary>
        /// Page of rows (selector 1). Guid ids equal to Guid.Empty, numeric ids equal to 0, and a
        /// null or empty HeatID are all left out. The dates, entity, paging values, IsMachineShop,
        /// IsLoadForging and MachineShopType are always sent. HeatID is a string here, not a number
        /// as in the heat-treatment register.
        /// </summary>
        public async Task<DataTable> GetDataMsRework(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.CastingID != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.CastingID));
                // MetalID, OperatorID and BatchId use 0 to mean not chosen. For example,
                // OperatorID 0 sends no @OperatorID, while OperatorID 5 sends @OperatorID = 5.
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (obj.OperatorID != 0)
                    parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
                if (obj.HeatID != null && obj.HeatID != string.Empty)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.BatchId != 0)
                    parameters.Add(new Parameter("@BatchId", obj.BatchId));
                // The plant string is compared with "" and simply omitted when empty, so the
                // procedure receives no @PlantIdString rather than -1.
                if (obj.PlantIdString != "")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                // @IsRework is added only when the flag is true. Since a false value sends
                // nothing, false and absent look the same to the procedure.
                if (obj.IsRework)
                    parameters.Add(new Parameter("@IsRework", true)); 
                parameters.Add(new Parameter("@IsMachineShop", obj.IsMachineShop));
                parameters.Add(new Parameter("@IsLoadForging", obj.IsLoadForging));
                parameters.Add(new Parameter("@MachineShopType", obj.MachineShopType));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public async Task<int> GetTotalrecords(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.CastingID != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.CastingID));
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (obj.OperatorID != 0)
                    parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
                if (obj.HeatID != null && obj.HeatID != string.Empty)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                parameters.Add(new Parameter("@BatchId", obj.BatchId));
                if (obj.PlantIdString != "")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                if (obj.IsRework)
                    parameters.Add(new Parameter("@IsRework", 1));
                parameters.Add(new Parameter("@IsMachineShop", obj.IsMachineShop));
                parameters.Add(new Parameter("@IsLoadForging", obj.IsLoadForging));
                parameters.Add(new Parameter("@MachineShopType", obj.MachineShopType));

                // The ReturnValue direction makes this parameter, named @RETURN_VALUE here,
                // receive the procedure's return code, which carries the count back.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Process_Perform_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetProcessPerformDataForDownload(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                if (obj.CastingID != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.CastingID));
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (obj.OperatorID != 0)
                    parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
                if (obj.HeatID != null && obj.HeatID != string.Empty)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.PlantIdString != "")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                parameters.Add(new Parameter("@IsLoadForging", obj.IsLoadForging));
                if (obj.IsRework)
                    parameters.Add(new Parameter("@IsRework", 1));
                parameters.Add(new Parameter("@IsMachineShop", obj.IsMachineShop));
                parameters.Add(new Parameter("@WithHeatDetails", obj.WithHeatDetails));
                if (obj.BatchId != 0)
                    parameters.Add(new Parameter("@BatchId", obj.BatchId));
                parameters.Add(new Parameter("@MachineShopType", obj.MachineShopType));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Transfer-stock detail (selector 6 on Process_Perform), returned as a DataSet so that
        /// several result sets can come back together. When ProcessPerformID is Guid.Empty, only
        /// the selector is sent.
        /// </summary>
        public async Task<DataSet> ProcessPerformTransferStock(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                if (obj.ProcessPerformID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessPerformID", obj.ProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetHeatSwapDetail(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@ProcessTransferID", obj.Transfer_ID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatSwap", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Heat detail for one process-perform record (selector 4 on Process_Perform).
        /// ProcessPerformID is sent even when empty, unlike in ProcessPerformTransferStock.
        /// </summary>
        public async Task<DataTable> GetProcessPerformHeatDetail(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@ProcessPerformID", obj.ProcessPerformID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Heat codes for a machine-shop record (selector 13 on MSProcessPerform), keyed by
        /// MSProcessPerformID rather than ProcessPerformID.
        /// </summary>
        public async Task<DataTable> GetProcessPerformHeatCode(MachineShopReworkRequestContext obj)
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
        /// Edit history for one record. The entity and record id are always sent, while PageType is
        /// added only when it is neither null nor empty.
        /// </summary>
        public async Task<DataTable> GeteditlogProcessPerform(MachineShopReworkRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@ProcessPerformID", obj.ProcessPerformID));
                if (obj.PageType != null && obj.PageType != string.Empty)
                    parameters.Add(new Parameter("@PageType", obj.PageType));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogProcessPerform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
