/*
 * Data-access methods for assembly reports, machine-shop stock and consumption, furnace summaries
 * and a material production report, each running one named stored procedure through the dbContext
 * member. Every method follows the same path: build a list of Parameter objects, add the required
 * ones, add optional filters only when the caller's value differs from a sentinel (Guid.Empty, 0
 * or an empty string), then pass the list to dbContext. Several methods call the same procedure
 * and differ only in the integer sent as the selector parameter. Results come back as a DataTable,
 * a scalar or the procedure's integer return value, through either synchronous or awaited
 * dbContext calls.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DatabaseContext = DAL.DbContext;
using DAL.Models.Request;

namespace DAL
{
    internal partial class ProductionRepository : BaseRepository
    { 
        public DataTable AssemblyReport(bool isBatchwise, int  parameter ,int entityId, DateTime dateFrom, DateTime dateTo, Guid assemblyId, string itemName, string assemblyHeatCode, int assemblyheatNo, string itemHeatCode, int itemheatNo, Guid customerId)
        {
            List<Parameter> parameters = new List<Parameter>();

            // The caller's parameter value is passed through as the selector, which lets the same
            // procedure serve the fixed selectors 2 to 5 used by the Fetch_ methods below.
            parameters.Add(new Parameter("@isBatchwise", isBatchwise));
            parameters.Add(new Parameter("@parameter", parameter));

            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@DateFrom", dateFrom));
            parameters.Add(new Parameter("@DateTo", dateTo));
           
            // customerId is received last in the signature but added in this position. Parameters
            // are passed by name, so the order of the Add calls does not line up with the
            // signature.
            if (assemblyId != Guid.Empty)
                parameters.Add(new Parameter("@AssemblyId", assemblyId));

            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@customerID", customerId));

            // The string filters are compared with string.Empty by equality. A null or
            // whitespace-only value does not match and is therefore still added to the list.
            if (itemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", itemName));

            if (assemblyHeatCode != string.Empty)
                parameters.Add(new Parameter("@assemblyHeatCode", assemblyHeatCode));

            if (assemblyheatNo != 0)
                parameters.Add(new Parameter("@assemblyheatNo", assemblyheatNo));

            if (itemHeatCode != string.Empty)
                parameters.Add(new Parameter("@itemHeatCode", itemHeatCode));

            if (itemheatNo != 0)
                parameters.Add(new Parameter("@itemheatNo", itemheatNo));
            

           return   dbContext.GetTabularResult<DataTable>
                       (CommandType.StoredProcedure, "AssemblyReport", parameters);

        }

        /// <summary>
        /// Calls the same AssemblyReport procedure with the fixed selector 2 and only the entity
        /// id, without dates or filters. This presumably feeds a heat-code lookup list.
        /// </summary>
        public DataTable Fetch_AssemblyHeatCode(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            
            parameters.Add(new Parameter("@parameter", 2));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>
                        (CommandType.StoredProcedure, "AssemblyReport", parameters);
        }

        /// <summary>
        /// Same pattern as the method above, using selector 3.
        /// </summary>
        public DataTable Fetch_AssemblyHeatNO(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@parameter", 3));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>
                        (CommandType.StoredProcedure, "AssemblyReport", parameters);
        }

        /// <summary>
        /// Same pattern, using selector 4.
        /// </summary>
        public DataTable Fetch_AssemblyItemHeatCode(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@parameter", 4));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>
                        (CommandType.StoredProcedure, "AssemblyReport", parameters);
        }
        /// <summary>
        /// Same pattern, using selector 5.
        /// </summary>
        public DataTable Fetch_AssemblyItemHeatNO(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@parameter", 5));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>
                        (CommandType.StoredProcedure, "AssemblyReport", parameters);
        }
        #region HeatNofromProcessPerform
        /// <summary>
        /// Runs HeatCode_ProcessPerform_Register with the fixed selector 1 for the given entity.
        /// </summary>
        public DataTable GetHeatNo_ProcessPerform_Report(int EntityID)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", EntityID));
            parameters.Add(new Parameter("@Parameter", 1));
            return dbContext.GetTabularResult<DataTable>
                        (CommandType.StoredProcedure, "HeatCode_ProcessPerform_Register", parameters);
        }

        #endregion

        /// <summary>
        /// Fetches batch-wise stock for an item from Fetch_ItemwiseBatchwiseStock, taking every
        /// input from the GetMachineShopEntry request. The six values in the initializer, together
        /// with ConsumptionId, EntityId, IssueOtherPurpose, ProductionBatchId and IsType, are
        /// always sent. The remaining values are added only when they are non-default.
        /// </summary>
        public async Task<DataTable> GetItemwiseBatchwiseStock(GetMachineShopEntry obj)
        {
            var paremeters = new List<Parameter>
            {
                new Parameter ("@purchaseItemId",obj.purchaseItemId),
                new Parameter ("@PageName",obj.PageName),
                new Parameter ("@IssueId",obj.IssueId),
                new Parameter ("@IsIssueAsConsumed",obj.IsIssueAsConsumed),
                new Parameter ("@IsSampleSeries",obj.IsSampleSeries),
                new Parameter ("@IsEditMode",obj.IsEditMode)
            };
            // IssueTransId is optional, but ConsumptionId on the next line is sent
            // unconditionally, even when it holds its default value.
            if (obj.IssueTransId != Guid.Empty)
                paremeters.Add(new Parameter("@IssueTransId", obj.IssueTransId));
            paremeters.Add(new Parameter("@ConsumptionId", obj.ConsumptionId));

            if (obj.ReturnId != Guid.Empty)
                paremeters.Add(new Parameter("@ReturnId", obj.ReturnId));
            // PageType is compared with "" by equality, so a null PageType passes this check and
            // is sent.
            if (obj.PageType != "")
                paremeters.Add(new Parameter("@PageType", obj.PageType));
            if (obj.PlantId != 0)
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));

            if (obj.PlanMasterId != 0)
                paremeters.Add(new Parameter("@PlanMasterId", obj.PlanMasterId));
            // The lowercase name @batchid is used exactly as written here.
            if (obj.Batchid != 0)
                paremeters.Add(new Parameter("@batchid", obj.Batchid));

            paremeters.Add(new Parameter("@EntityId", obj.EntityID));
            paremeters.Add(new Parameter("@IssueOtherPurpose", obj.IssueOtherPurpose));
            paremeters.Add(new Parameter("@ProductionBatchId", obj.ProductionBatchId));
            if (obj.MoldTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@MoldTypeId", obj.MoldTypeId));
            }
            // The request's ISTYPE property is sent as @IsType.
            paremeters.Add(new Parameter("@IsType", obj.ISTYPE));

            return await dbContext.GetTabularResultAsync<DataTable>
                        (CommandType.StoredProcedure, "Fetch_ItemwiseBatchwiseStock", paremeters);
        }





        /// <summary>
        /// Returns a single double from the PourEntry procedure, using selector 16, for the given
        /// furnace and entity. The value comes from ExecuteScalarAsync. How a missing or null
        /// result is converted depends on dbContext.
        /// </summary>
        public async Task<double> GetMultiplicationFactorofHeat(GetMachineShopEntry obj)
        {
            var paremeters = new List<Parameter>
            {
                new Parameter ("@Parameter", 16),
                new Parameter ("@Furnaceid",obj.Furnaceid),
                new Parameter ("@EntityID",obj.EntityID)
            };


            return await dbContext.ExecuteScalarAsync<double>
                        (CommandType.StoredProcedure, "PourEntry", paremeters);
        }



        public DataTable GetFurnaceSummaryData(int furnaceId, int entityId, DateTime productiondateFrom, DateTime productionDateTo)

        {
            List<Parameter> parameters = new List<Parameter>();

            if (furnaceId != 0)
                parameters.Add(new Parameter("@FurnaceId", furnaceId));
            parameters.Add(new Parameter("@EntityId", entityId));

            parameters.Add(new Parameter("@startDate", productiondateFrom));
            parameters.Add(new Parameter("@endDate", productionDateTo));

            return dbContext.GetTabularResult<DataTable>
                        (CommandType.StoredProcedure, "SP_FurnaceReport", parameters);

        }
        public async Task<DataTable> CastingWiseConsumption(DateTime DateFrom, DateTime DateTo, int entityId, string plantId, Guid castingId,bool isHeatWise, string castingName)
        {
           List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@DateTo", DateTo));
            parameters.Add(new Parameter("@DateFrom", DateFrom));
            // The casting filter relies on the IsNullOrEmpty extension imported for Guid. The name
            // filter uses string.IsNullOrWhiteSpace, so unlike AssemblyReport, a name made only of
            // spaces is left out here.
            if (!castingId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CastingId", castingId));

            if (!string.IsNullOrWhiteSpace(castingName))
                parameters.Add(new Parameter("@CastingName", castingName));

            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@IsSummary", isHeatWise));

            return await dbContext.GetTabularResultAsync<DataTable>
                        (CommandType.StoredProcedure, "Fetch_CastingWiseConsumption", parameters);
        }

        /// <summary>
        /// Gets the consumption batch detail.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetMSConsumptionBatchDet(GetMachineShopEntry obj)
        {
            // Calls Fetch_MSConsumptionBatchDetail with the fixed selector 1. The item and entity
            // are always sent.
            var paremeters = new List<Parameter>
            {
                new Parameter ("@PurchaseItemId",obj.purchaseItemId),
                new Parameter ("@ParaMeter",1),
                new Parameter ("@EntityId",obj.EntityID)
            };
            // A PlantId of 0 means no plant filter. ConsumptionId, on the line below, is always
            // sent.
            if (obj.PlantId != 0)
                paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            paremeters.Add(new Parameter("@ConsumptionId", obj.ConsumptionId));
            return await dbContext.GetTabularResultAsync<DataTable>
                        (CommandType.StoredProcedure, "Fetch_MSConsumptionBatchDetail", paremeters);
        }
        /// <summary>
        /// To get consumption item list
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetConsumptionItemList(GetMachineShopEntry obj)
        {
            // Calls ItemConsumeDetail with selector 7. The casting id is sent even when it is
            // empty, while the metal, process and cycle filters are sent only when they are
            // non-default. isForBoxPacking is always sent.
            var paremeters = new List<Parameter>
                {
                    new Parameter ("@Parameter",7),
                    new Parameter ("@EntityId",obj.EntityID),
                    new Parameter ("@CastingID",obj.Casting_ID),                   
                };
            if (obj.Metal_ID != 0)
                paremeters.Add(new Parameter("@MetalID", obj.Metal_ID));
            if (obj.Process_ID != Guid.Empty)
                paremeters.Add(new Parameter("@ProcessId", obj.Process_ID));
            paremeters.Add(new Parameter("@isForBoxPacking", obj.isForBoxPacking));
            if (obj.CycleID != 0)
                paremeters.Add(new Parameter("@CycleID", obj.CycleID));

            return await dbContext.GetTabularResultAsync<DataTable>
                        (CommandType.StoredProcedure, "ItemConsumeDetail", paremeters);
        }

        /// <summary>
        /// To get consumption item name code
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetConsumptionItemNameCode(GetMachineShopEntry obj)
        {
            // Runs the same ItemConsumeDetail procedure with selector 9, passing only the entity
            // and the IsNonConsumable flag from the request.
            var paremeters = new List<Parameter>
                {
                    new Parameter ("@Parameter",9),
                    new Parameter ("@EntityId",obj.EntityID),
                    new Parameter ("@IsNonConsumable",obj.IsNonConsumable)
                };

            return await dbContext.GetTabularResultAsync<DataTable>
                        (CommandType.StoredProcedure, "ItemConsumeDetail", paremeters);
        }
        /// <summary>
        /// To get HeatNo from HeatCode
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <param name="ProcessID"></param>
        /// <param name="HeatCode"></param>
        /// <returns></returns>
        public async Task<DataTable> GetheatNoFromHeatCode(long entityId, string plantId, Guid ProcessID, string HeatCode)
        {
            // Runs InHouseProcess_stockTransfer with selector 52 for the entity and the plant-id
            // string.
            var paremeters = new List<Parameter>
                {
                    new Parameter("Parameter",52),
                    new Parameter ("@EntityId",entityId),
                    new Parameter ("@PlantIdString",plantId),                  
                };
            if(ProcessID != Guid.Empty)
                paremeters.Add(new Parameter("@ProcessID", ProcessID));
            // Unlike the plain equality checks elsewhere in this class, both null and empty heat
            // codes are left out here.
            if (HeatCode != null && HeatCode != string.Empty)
                paremeters.Add(new Parameter("@HeatCode", HeatCode));
            return await dbContext.GetTabularResultAsync<DataTable>
                        (CommandType.StoredProcedure, "InHouseProcess_stockTransfer", paremeters);
        }

        /// <summary>
        /// To Fetch Update User Name from UserID
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> FetchUserNameasync(MachineShopReworkRequestContext obj)
        {
            // Runs Sp_UserMaster with selector 18 and the request's UserId.
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 18),
                new Parameter("@UserId", obj.UserId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>
                                             (CommandType.StoredProcedure, "Sp_UserMaster", parameters);
        }
        /// <summary>
        /// To Check process type
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> CheckProcessTypeasync(MachineShopReworkRequestContext obj)
        {
            // Runs Process_Master with selector 41 for the request's ProcessID.
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 41));
            parameters.Add(new Parameter("@ProcessId", obj.ProcessID));

            return await dbContext.GetTabularResultAsync<DataTable>
                                             (CommandType.StoredProcedure, "Process_Master", parameters);
        }
        /// <summary>
        /// To get consumption detail
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetConsumptionAsync(MachineShopReworkRequestContext obj)
        {
            // Unlike its siblings, this method takes the ItemConsumeDetail selector from the
            // request instead of a fixed value, and sends no entity id. Each of the four filters
            // is added only when it is non-default.
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", obj.Parameter)
            };

            if (obj.ProcessPerformID != Guid.Empty)
                parameters.Add(new Parameter("@ProcessPerformID", obj.ProcessPerformID));
            if (obj.DispatchId != 0)
                parameters.Add(new Parameter("@dispatchId", obj.DispatchId));
            if (obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));
            if (obj.MetalID != 0)
                parameters.Add(new Parameter("@MetalID", obj.MetalID));

            return await dbContext.GetTabularResultAsync<DataTable>
                                      (CommandType.StoredProcedure, "ItemConsumeDetail", parameters);
        }
        /// <summary>
        /// To Check stock for delete and delete processperform
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<int> CheckStockForDeleteAndDeleteProcessPerformAsync(MachineShopReworkRequestContext obj)

        {
            // Runs InHouseProcess_stockTransfer with selector 47 and returns the procedure's
            // integer return value instead of rows. @CreatedOn is stamped with the application
            // server's local time from DateTime.Now.
            var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 47),
                    new Parameter("@ProcessPerformID", obj.ProcessPerformID),
                    new Parameter("@EntityId", obj.EntityID),
                    new Parameter("@UserID", obj.UserId),
                    new Parameter("@CreatedOn", DateTime.Now),
                    new Parameter("@InspAgainstFinalRej",obj.InspAgainstFinalRej),
                    new Parameter("@PageType",obj.PageName == "InspWithRej"? 1: 0),
                    new Parameter("@PlantId", obj.PlantId),
                    new Parameter("@Toollifeflg",obj.Toollifeflg),
                    new Parameter("@ConsumptionMethod", obj.IsConsumptionMethod),
                    new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise)
                };
            // A ReturnValue-direction parameter typed as Int32 receives the procedure's RETURN
            // status. It must be added to the list before the call so that
            // GetResultFromReturnParameterAsync has a slot from which to read the integer it
            // returns.
            var returnParameter = new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue,
                DbType = DbType.Int32
            };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("InHouseProcess_stockTransfer",
                                                          parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Runs Process_Perform with selector 7 to load the record for one ProcessPerformID.
        /// </summary>
        public async Task<DataTable> GetProcessPerformEditData(MachineShopRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",7),
                    new Parameter("@ProcessPerformID",obj.ProcessPerformID)
                };
                return await dbContext.GetTabularResultAsync<DataTable>
                                          (CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {

                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the same failure they would see without the try block.
                throw;
            }
        }

        /// <summary>
        /// Synchronously runs CheckBoq for a batch and returns the procedure's return value. The
        /// molding entry id is sent only when it is not Guid.Empty.
        /// </summary>
        public int CheckBoq(long batchId, Guid moldingEntryMasterId)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@BatchId", batchId));

            if (moldingEntryMasterId != Guid.Empty)
                parameters.Add(new Parameter("@MoldingEntryMasterid", moldingEntryMasterId));
            // Unlike the return parameter in CheckStockForDeleteAndDeleteProcessPerformAsync, this
            // one is named @ReturnValue and sets no DbType.
            var ReturnParameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(ReturnParameter);

            int result = dbContext.GetResultFromReturnParameter("CheckBoq", parameters, CommandType.StoredProcedure);
            return result;
        }

        /// <summary>
        /// Runs MaterialProductionConsumptionReport. The entity, date range, plant-id string and
        /// production type are always sent. The item and BOM filters are added only when they are
        /// not Guid.Empty.
        /// </summary>
        public async Task<DataTable> GetMaterialProductionConsumptionReport(MaterialProductionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {           
                new Parameter("@EntityId", obj.EntityId),
                new Parameter("@FromDate", obj.FromDate),
                new Parameter("@ToDate", obj.ToDate),
                new Parameter("@plantIdString", obj.PlantIdString),
                new Parameter("@Productiontype", obj.ProductionType)

            };
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.BOMId != Guid.Empty)
                parameters.Add(new Parameter("@BOMId", obj.BOMId));
            // OperatorID and ShiftId are sent unconditionally, so their default values reach the
            // procedure unchanged rather than being dropped like the filters above.
            parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
            parameters.Add(new Parameter("@ShiftId", obj.ShiftId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MaterialProductionConsumptionReport", parameters);
        }
    }

    
}
