/*
 * Runs stored procedures for the die production register and returns their results. Each method
 * builds a named parameter list from a ProductionRegisterRequestContext and runs the procedure
 * through the dbContext inherited from BaseRepository. Listings and lookups come back as a
 * DataTable; the count and the delete return an int. Several methods call the same procedure and
 * differ only in the integer @Parameter value, which picks the branch inside that procedure.
 * Optional filters are sent only when they hold a value. No method keeps state between calls, so
 * they can be called in any order.
 */
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Has no fields of its own; every method reads only its request object and the shared
    /// dbContext from the base class.
    /// </summary>
    class ProductionRegisterRepository : BaseRepository
    {
        public ProductionRegisterRepository(DbContext dbContext):base(dbContext) 
        {

        }

        /// <summary>
        /// Looks up die codes for one entity with selector 19 of the Production procedure.
        /// FetchDieNameProductionAsync sends the same inputs and differs only by selector 20.
        /// </summary>
        public async Task<DataTable> FetchDieCodeProductionAsync(ProductionRegisterRequestContext obj)//FetchDieCodeProduction
        {
            List<Parameter> parameters = new List<Parameter>
        {
            new Parameter("@Parameter",19),
            new Parameter("@EntityId", obj.EntityId)
        };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production",
                      parameters: parameters
                    );
        }

        public async Task<DataTable> FetchDieNameProductionAsync(ProductionRegisterRequestContext obj)//FetchDieNameProduction
        {
            List<Parameter> parameters = new List<Parameter>
        {
            new Parameter("@Parameter",20),
            new Parameter("@EntityId", obj.EntityId)
        };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production",
                      parameters: parameters
                    );
        }
        public async Task<DataTable> GetCastingCodeAsync(ProductionRegisterRequestContext obj)//GetCastingCode
        {
            List<Parameter> parameters = new List<Parameter>
        {
            new Parameter("@entityId", obj.EntityId),
            new Parameter("@PlantIdString", obj.PlantId),
            new Parameter("@IsTestBarNotRequired", obj.isTestBarNotRequired),
            new Parameter("@ViewPartNo", obj.viewPartNo),
            new Parameter("@IsAllLoad", obj.isallLoad),
            new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch)

        };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Fetch_castingCode_castingName",
                      parameters: parameters
                    );
        }

        /// <summary>
        /// Lists batch numbers with selector 77 of Production. It filters only by the IsPouring
        /// flag and sends no entity id.
        /// </summary>
        public async Task<DataTable> FetchBatchNoDataAsync(ProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
              new Parameter("@Parameter",77),
              new Parameter("@IsPouring",obj.IsPouring)
        };

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production",
                      parameters: parameters
                    );
        }

        /// <summary>
        /// Returns the casting rows for one batch and production record with selector 6 of
        /// ManageDieProduction.
        /// </summary>
        public async Task<DataTable> FetchProductionCastingDetailsAsync(ProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter",6),
                new Parameter("@batchid",obj.BatchId),
                new Parameter("@ProductionID",obj.ProductionId)
            };

            // UniqueId is optional. Null, empty or whitespace-only values are left off, not sent
            // as empty strings.
            if(!string.IsNullOrWhiteSpace(obj.UniqueId))
            {
                parameters.Add(new Parameter("@UniqueId", obj.UniqueId));
            }

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "ManageDieProduction",
                      parameters: parameters
                    );
        }

        /// <summary>
        /// Returns one page of the die production register with selector 1 of
        /// Production_Die_Register. Paging values, InitialLoad and the entity id are always sent,
        /// and each filter below is added only when set. FetchTotalProductionRecordsAsync (selector
        /// 2) and FetchProductionDetailsDieExcelAsync (selector 3) build the same filter set. A
        /// filter added here must be added there as well, or the page, its total and the export
        /// will not match.
        /// </summary>
        public async Task<DataTable> FetchProductionDetailsAsync(ProductionRegisterRequestContext obj)//FetchProductionDetails
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",1),

        new Parameter("@PageNumber", obj.PageNumber),
        new Parameter("@PageSize", obj.PageSize),
        new Parameter("@InitialLoad", obj.InitialLoad),
        new Parameter("@EntityId", obj.EntityId)
    };

            // Guid.Empty means no filter, so the parameter is left off; the same holds for the
            // casting and machine ids below.
            if (obj.DieId != Guid.Empty)
                parameters.Add(new Parameter("@DieID", obj.DieId));

            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));

            if (obj.MachineId != Guid.Empty)
                parameters.Add(new Parameter("@MachineID", obj.MachineId));

            if (!string.IsNullOrWhiteSpace(obj.CastingName))
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (!string.IsNullOrWhiteSpace(obj.DieName))
                parameters.Add(new Parameter("@DieName", obj.DieName));

            // Only a positive batch id filters. A value of 0 or less counts as no batch.
            if (obj.BatchId > 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));

            // When PlantIdString is null or empty, the integer -1 is sent instead. Only emptiness
            // is checked here, so " " is passed as is. The pouring register maps " " to -1.
            if (!string.IsNullOrEmpty(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            // The date bounds are sent every time, unlike the optional filters above.
            parameters.Add(new Parameter("@Productionfrom", obj.DateFrom));
            parameters.Add(new Parameter("@Productionto", obj.DateTo));

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production_Die_Register",
                      parameters: parameters
                    );
        }

        /// <summary>
        /// Counts the rows matching the register filters, for use with the paged query. It sends
        /// the same filters without PageNumber, PageSize or InitialLoad and picks selector 2.
        /// </summary>
        public async Task<int> FetchTotalProductionRecordsAsync(ProductionRegisterRequestContext obj)//FetchTotalProductionRecords
        {
            List<Parameter> parameters = new List<Parameter>();


            if (obj.DieId != Guid.Empty)
                parameters.Add(new Parameter("@DieID", obj.DieId));

            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));

            if (obj.MachineId != Guid.Empty)
                parameters.Add(new Parameter("@MachineID", obj.MachineId));

            if (obj.BatchId > 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));

            if (!string.IsNullOrWhiteSpace(obj.CastingName))
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (!string.IsNullOrWhiteSpace(obj.DieName))
                parameters.Add(new Parameter("@DieName", obj.DieName));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (!string.IsNullOrEmpty(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            parameters.Add(new Parameter("@Productionfrom", obj.DateFrom));
            parameters.Add(new Parameter("@Productionto", obj.DateTo));
            parameters.Add(new Parameter("@Parameter", 2));
            // In ADO.NET, a parameter with ReturnValue direction receives the integer from the
            // procedure's RETURN statement. The count must therefore come back that way, not as a
            // result set. GetResultFromReturnParameterAsync supplies it as this method's int.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "Production_Die_Register",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);

        }
        /// <summary>
        /// Unpaged variant for the Excel export. It uses selector 3 with the same filters and date
        /// range as the paged query but sends no paging values.
        /// </summary>
        public async Task<DataTable> FetchProductionDetailsDieExcelAsync(ProductionRegisterRequestContext obj)//FetchProductionDetailsDieExcel
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",3),
        new Parameter("@EntityId", obj.EntityId)
    };

            if (obj.DieId != Guid.Empty)
                parameters.Add(new Parameter("@DieID", obj.DieId));

            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));

            if (obj.MachineId != Guid.Empty)
                parameters.Add(new Parameter("@MachineID", obj.MachineId));

            if (obj.BatchId > 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));

            if (!string.IsNullOrWhiteSpace(obj.CastingName))
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (!string.IsNullOrWhiteSpace(obj.DieName))
                parameters.Add(new Parameter("@DieName", obj.DieName));

            if (!string.IsNullOrEmpty(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            parameters.Add(new Parameter("@Productionfrom", obj.DateFrom));
            parameters.Add(new Parameter("@Productionto", obj.DateTo));

            return await dbContext.GetTabularResultAsync<DataTable>(
                      commandType: CommandType.StoredProcedure,
                      commandText: "Production_Die_Register",
                      parameters: parameters
                    );

        }
        public async Task<int> DeleteProductionAsync(ProductionRegisterRequestContext obj)//production delete
        {
            List<Parameter> parameters = new List<Parameter>
    {
        new Parameter("@Parameter",4),
        new Parameter("@IsHeatwise", obj.IsHeatwise),
        new Parameter("@batchid", obj.BatchId),
        new Parameter("@DeletedBY", obj.DeletedBy),
        new Parameter("@DeletedOn", obj.DeletedOn),
        new Parameter("@EntityId", obj.EntityId),
        new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise),
        new Parameter("@ConsumptionMethod", obj.ConsumptionMethod),
        new Parameter("@SinglePeiceCastingTraceability", obj.SinglePieceCastingTraceability),
        new Parameter("@OrderWisePouring", obj.OrderWisePouring)
    };

            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync(
                                        commandText: "ManageDieProduction",
                                        parameters: parameters,
                                        commandType: CommandType.StoredProcedure);


        }

        /// <summary>
        /// Returns the edit history of one batch from EditLogProductionEntry. There is no selector,
        /// only the entity and batch ids.
        /// </summary>
        public async Task<DataTable> FetchEditLogProductionEntryAsync(ProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@EntityID",obj.EntityId),
                new Parameter("@BatchID",obj.BatchId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(commandType: CommandType.StoredProcedure,
              commandText: "EditLogProductionEntry", parameters: parameters);

        }

        /// <summary>
        /// Returns the cavity rows for a batch with selector 5 of ManageDieProduction.
        /// </summary>
        public async Task<DataTable> FetchProductionCavityDetailsAsync(ProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter> { 
                new Parameter ("@Parameter" ,5),
                new Parameter ("@batchid",obj.BatchId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(commandType: CommandType.StoredProcedure,
              commandText: "ManageDieProduction", parameters: parameters);

        }

        /// <summary>
        /// Lists die codes for a metal with selector 44 of the PourEntry procedure. Both PlantId
        /// and PlantIdString are sent, with the same -1 fallback as the register queries. A MetalId
        /// of 0 means no metal filter, so it is left off.
        /// </summary>
        public async Task<DataTable> FetchDieCodeFromMetalAsync(ProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 44),
                new Parameter("@EntityId",obj.EntityId),
                new Parameter("@PlantId", obj.PlantId)

            };


            if (obj.MetalId != 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId ));

            if (!string.IsNullOrEmpty(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(commandType: CommandType.StoredProcedure,
    commandText: "PourEntry", parameters: parameters);

        }

        /// <summary>
        /// Die-name counterpart of FetchDieCodeFromMetalAsync, using selector 43. The same MetalId
        /// and PlantIdString rules apply.
        /// </summary>
        public async Task<DataTable> FetchDieNameFromMetalAsync(ProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                new Parameter("@Parameter",43 ),
                new Parameter("@EntityId",obj.EntityId),
                new Parameter("@PlantId", obj.PlantId)
            };

            if (obj.MetalId != 0)
                parameters.Add(new Parameter("@MetalId",obj.MetalId ));

            if (!string.IsNullOrEmpty(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));  
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(commandType: CommandType.StoredProcedure,
    commandText: "PourEntry", parameters: parameters);

        }
    }
}
