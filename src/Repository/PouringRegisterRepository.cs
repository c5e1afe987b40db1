/*
 * Runs stored procedures for the pouring register: paged listing and count, stock and heat-code
 * checks, deletion, edit logs, casting and helper lookups, and heat-code lists. Each method copies
 * fields from a PouringRegisterRequestContext into named parameters and runs the procedure through
 * the inherited dbContext. Table results come back as a DataTable. Checks, counts and the delete
 * return an int read from the procedure's RETURN status through a ReturnValue parameter. The paged
 * fetch and the count send the same optional filters, so both describe the same set of rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;

namespace DAL
{
    /// <summary>
    /// Has no state of its own beyond the base class's dbContext; methods do not depend on each
    /// other or on call order.
    /// </summary>
    class PouringRegisterRepository : BaseRepository
    {
        public PouringRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        /// <summary>
        /// Returns one page of the pouring register with selector 1 of Pouring_Register. Paging
        /// values, dates, PageType and the entity id are always sent. Each filter below is added
        /// only when it holds a value.
        /// </summary>
        public async Task<DataTable> FetchProductionDetailsSandAsync(PouringRegisterRequestContext obj)//FetchProductionDetailsSand

        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",1),

        new Parameter("@PageNumber", obj.PageNumber),
        new Parameter("@PageSize", obj.PageSize),
        new Parameter("@InitialLoad", obj.InitialLoad),

        new Parameter("@DateFrom", obj.DateFrom),
        new Parameter("@DateTo", obj.DateTo),
        new Parameter("@PageType", obj.PageType),
        new Parameter("@EntityId", obj.EntityId)

    };

            // Guid.Empty for the pattern and casting ids, and 0 for OperatorID and HeatNo, mean no
            // filter; those parameters are then left off.
            if (obj.PatternID != Guid.Empty)
                parameters.Add(new Parameter("@PatternID", obj.PatternID));

            if (obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));

            if (obj.OperatorID != 0)
                parameters.Add(new Parameter("@OperatorID", obj.OperatorID));

            if (!string.IsNullOrWhiteSpace(obj.Casting_Name))
                parameters.Add(new Parameter("@CastingName", obj.Casting_Name));

            if (!string.IsNullOrWhiteSpace(obj.HeatCode))
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));

            if (obj.HeatNo != 0)
                parameters.Add(new Parameter("@HeatNo", obj.HeatNo));

            // Whitespace counts as empty here, so " " sends the integer fallback -1. The die
            // register passes " " through unchanged.
            if (!string.IsNullOrWhiteSpace(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Pouring_Register",
                      parameters: parameters
                    );
        }
        /// <summary>
        /// Counts the pouring register rows with selector 2. It uses the same optional filters as
        /// FetchProductionDetailsSandAsync but no paging values. It also sends AssemblyNotFetch,
        /// which the page query does not.
        /// </summary>
        public async Task<int> FetchTotalProductionRecordsSandAsync(PouringRegisterRequestContext obj)//FetchTotalProductionRecordsSand
        {
            List<Parameter> parameters = new List<Parameter> { new Parameter("@Parameter", 2),

        new Parameter("@DateFrom", obj.DateFrom),
        new Parameter("@DateTo", obj.DateTo),
        new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch),
        new Parameter("@PageType", obj.PageType),
        new Parameter("@EntityId", obj.EntityId)

    };

            if (obj.PatternID != Guid.Empty)
                parameters.Add(new Parameter("@PatternID", obj.PatternID));

            if (obj.CastingID != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingID));

            if (obj.OperatorID != 0)
                parameters.Add(new Parameter("@OperatorID", obj.OperatorID));

            if (!string.IsNullOrWhiteSpace(obj.Casting_Name))
                parameters.Add(new Parameter("@CastingName", obj.Casting_Name));

            if (!string.IsNullOrWhiteSpace(obj.HeatCode))
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));

            if (obj.HeatNo != 0)
                parameters.Add(new Parameter("@HeatNo", obj.HeatNo));

            if (!string.IsNullOrWhiteSpace(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            // In ADO.NET, a ReturnValue-direction parameter receives the procedure's RETURN
            // integer, which GetResultFromReturnParameterAsync returns as the count.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "Pouring_Register",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Checks a batch with selector 7 of Manage_PouringEntry. The answer is only the
        /// procedure's integer RETURN status, so callers must read it by the procedure's return
        /// codes.
        /// </summary>
        public async Task<int> CheckMoldingHeatCodeExistsAsync(PouringRegisterRequestContext obj)//CheckMoldingHeatCodeExists
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",7),
        new Parameter("@batchid", obj.Batch_Id)
    };

            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "Manage_PouringEntry",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);
        }

        public async Task<int> CheckStockAsync(PouringRegisterRequestContext obj) //CheckStock
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",31),
        new Parameter("@batchid", obj.Batch_Id),

        new Parameter("@isHeatwise", obj.IsHeatwise),
        new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable),
        new Parameter("@IsAssembly", obj.IsAssembly),
        new Parameter("@PlantId", obj.PlantId),
        new Parameter("@EntityId", obj.EntityId),
    };

            Parameter returnParameter = new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue,
                DbType = DbType.Int32,
            };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "Production",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);
        }

        public async Task<int> CheckOnFloorStockDeleteAsync(PouringRegisterRequestContext obj) //CheckOnFloorStockDelete
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",93),
        new Parameter("@batchid", obj.Batch_Id),
        new Parameter("@EntityId", obj.EntityId),
        new Parameter("@stockqty", obj.stockqty),
        new Parameter("@chargingQnty", obj.TotalChargingQnty),
    };

            // PurchaseItemID is optional and is added only when it is not Guid.Empty.
            if (obj.PurchaseItemID != Guid.Empty)
            {
                parameters.Add(new Parameter("@PurchaseItemID", obj.PurchaseItemID));
            }
            Parameter returnParameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue,
            };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "Production",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);
        }

        public async Task<int> DeleteProductionSandAsync(PouringRegisterRequestContext obj)//production delete
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",3),
        new Parameter("@PageType", obj.PageType),
        new Parameter("@batchid", obj.Batch_Id),
        new Parameter("@DeletedBY", obj.DeletedBY),
        new Parameter("@DeletedOn", obj.DeletedOn),
        new Parameter("@isHeatwise", obj.IsHeatwise),
        new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable),
        new Parameter("@IsMolding", obj.IsMolding),
        new Parameter("@IsMoldingAndProduction", obj.IsMoldingAndProduction),
        new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise),
        new Parameter("@ConsumptionMethod", obj.ConsumptionMethod),
        new Parameter("@SinglePeiceCastingTraceability", obj.SinglePieceCastingTraceability),
        new Parameter("@OrderWisePouring", obj.OrderWisePouring),
        new Parameter("@EntityId", obj.EntityId),
        new Parameter("@ProcessEntryStartFromMolding", obj.ProcessEntryStartFromMolding),
        new Parameter("@MoldProduction", obj.MOLDANDPRODUCTION),
        new Parameter("@IsCastLyt", obj.ICASTLYT)
       
    };

            // The delete's outcome is the procedure's RETURN status, delivered through this
            // parameter as the method's int.
            Parameter returnParameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue,
            };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "Manage_PouringEntry",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the edit history of one batch from EditLogPouringEntry, using only the entity
        /// and batch ids.
        /// </summary>
        public async Task<DataTable> FetchEditLogPouringEntryAsync(PouringRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@EntityID",obj.EntityId),
                new Parameter("@BatchID",obj.Batch_Id)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(commandType: CommandType.StoredProcedure,
              commandText: "EditLogPouringEntry", parameters: parameters);

        }

        /// <summary>
        /// Returns the casting rows for a batch and production record with selector 44 of
        /// Production. The die counterpart, FetchProductionCastingDetailsAsync, uses
        /// ManageDieProduction instead.
        /// </summary>
        public async Task<DataTable> FetchProductionCastingDetailsSandAsync(PouringRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",44),
        new Parameter("@batchid", obj.Batch_Id),
        new Parameter("@ProductionID", obj.Production_Id)
    };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production",
                      parameters: parameters
                    );
        }
        /// <summary>
        /// Sends selector 76 of Production with the customer code and KnockoutID, and returns the
        /// procedure's result table.
        /// </summary>
        public async Task<DataTable> UpdateCustomerCodeAsync(PouringRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter",76),
                new Parameter("@CustomerCode", obj.CustomerCode),
                 new Parameter("@KNOCKOUTID",obj.KnockoutID)

            };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production",
                      parameters: parameters
                   );
        }
        /// <summary>
        /// Lists helpers for one KnockoutID with selector 6 of Manage_PouringEntry.
        /// </summary>
        public async Task<DataTable> FetchHelperListAsync(PouringRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
        {
              new Parameter("@Parameter",6),
              new Parameter("@KNOCKOUTID",obj.KnockoutID),

        };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Manage_PouringEntry",
                      parameters: parameters
                    );
        }

        /// <summary>
        /// Lists heat codes for an entity and date range from HeatCode_PouringRegister, filtered by
        /// IsPouring. No selector is sent.
        /// </summary>
        public async Task<DataTable> GetHeatCodePouringRegister(PouringRegisterRequestContext obj)
           {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@EntityID", obj.EntityId),
                new Parameter("@FromDate", obj.DateFrom),
                new Parameter("@ToDate", obj.DateTo),
                new Parameter("@IsPouring", obj.IsPouring),
            };

            return await dbContext.GetTabularResultAsync<DataTable>(
              commandType: CommandType.StoredProcedure,
              commandText: "HeatCode_PouringRegister",
              parameters: parameters
            );
        }

        /// <summary>
        /// Builds the same four parameters as GetHeatCodePouringRegister through successive Add
        /// calls and calls the same procedure.
        /// </summary>
        public async Task<DataTable> GetHeatCode_PouringRegisterAsync(PouringRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityID", obj.EntityId));
            paremeters.Add(new Parameter("@FromDate", obj.DateFrom));
            paremeters.Add(new Parameter("@ToDate", obj.DateTo));
            paremeters.Add(new Parameter("@IsPouring", obj.IsPouring));

            return await dbContext.GetTabularResultAsync<DataTable>(
              commandType: CommandType.StoredProcedure,
              commandText: "HeatCode_PouringRegister",
              parameters: paremeters
            );


        }

    }
}
