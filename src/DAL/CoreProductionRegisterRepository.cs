/*
 * Builds stored-procedure parameter lists for core production records and passes them to the
 * shared database context, which runs the procedure and returns either a DataTable or an integer
 * return value. Each method starts with a fixed @Parameter number, then adds values that are
 * always sent, then optional filters that are added only when they hold a real value: non-zero, a
 * non-empty Guid or a non-empty string. Reads go through GetTabularResultAsync. The count, delete,
 * insert and update methods add a ReturnValue-direction parameter and go through
 * GetResultFromReturnParameterAsync instead. One method opens its own SqlConnection from the
 * context's connection string and reads a single column from the first row.
 */
using Dapper;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

using DAL.Models.Request;
using DAL.Models.Request.CoreProduction;
using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// Each method builds a fresh parameter list per call and shares only the context held by the
    /// base class, so the methods do not depend on being called in any order.
    /// </summary>
    internal class CoreProductionRegisterRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to the base class, whose dbContext member every method below uses to
        /// run its procedure.
        /// </summary>
        public CoreProductionRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }


        /// <summary>
        /// Returns one page of register rows from Core_Production_Register. Optional filters are
        /// sent only when set, so an unset filter reaches the procedure as an absent parameter.
        /// Paging, date range, entity and production flag are always sent. GetTotalRecords sends
        /// the same filter set, so its count covers the same rows these pages are cut from.
        /// </summary>
        public async Task<DataTable> GetCoreEntryDetails(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            // This procedure is called with 1 here, 2 in GetTotalRecords and 3 in
            // GetCoreProductionReport, and that number is what tells the three calls apart.
            parameters.Add(new Parameter("@Parameter", 1));
            // Zero or negative ids mean no filter: CoreMakerId 0 sends nothing, while CoreMakerId
            // 4 sends @CoreMakerId = 4. The same rule applies to SandTypeId and ReasonId below.
            if (obj.CoreMakerId > 0)
                parameters.Add(new Parameter("@CoreMakerId", obj.CoreMakerId));
            if (obj.SandTypeId > 0)
                parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
            // An empty Guid counts as unset, so @CoreId is left out rather than sent as all zeros.
            if (obj.CoreId != Guid.Empty)
                parameters.Add(new Parameter("@CoreId", obj.CoreId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            // Both null and empty names are skipped, but a name made only of spaces is still sent.
            if (obj.CastingName != null && obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.PatternID != Guid.Empty)
                parameters.Add(new Parameter("@PatternID", obj.PatternID));
            if (obj.ReasonId > 0)
                parameters.Add(new Parameter("@ReasonId", obj.ReasonId));
            // PageNumber and PageSize are passed without any range check in this method.
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@UsedForProduction", obj.UsedForProduction));
            // An empty plant list becomes -1, so @PlantIdString is always present. A null list is
            // not equal to string.Empty, so it takes the first branch and is handed to Parameter
            // as null.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Production_Register", parameters);
        }

        /// <summary>
        /// Counts the rows matching the same filters as GetCoreEntryDetails. The count comes from
        /// the procedure's return value, not from a result set.
        /// </summary>
        public async Task<int> GetTotalRecords(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            // The filter lines below mirror GetCoreEntryDetails one for one, paging values
            // included. Keeping the two lists identical keeps the total consistent with the pages.
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.CoreMakerId > 0)
                parameters.Add(new Parameter("@CoreMakerId", obj.CoreMakerId));
            if (obj.SandTypeId > 0)
                parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
            if (obj.CoreId != Guid.Empty)
                parameters.Add(new Parameter("@CoreId", obj.CoreId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != null && obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.PatternID != Guid.Empty)
                parameters.Add(new Parameter("@PatternID", obj.PatternID));
            if (obj.ReasonId > 0)
                parameters.Add(new Parameter("@ReasonId", obj.ReasonId));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@UsedForProduction", obj.UsedForProduction));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            // A ReturnValue-direction parameter captures the integer the procedure returns, and
            // GetResultFromReturnParameterAsync hands that integer back as this method's result.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await this.dbContext.GetResultFromReturnParameterAsync("Core_Production_Register", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Looks up pattern and die codes through CORE_PRODUCTION. Customer, casting name and
        /// casting id are optional filters, while entity and plan master id are always sent.
        /// </summary>
        public async Task<DataTable> GetPatternDieCode(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 16));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.CastingName != null && obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // A FromPlantId other than "0" takes precedence over PlantIdString. For example,
            // FromPlantId "3" sends "3", while "0" falls back to PlantIdString, or to -1 when that
            // is empty. A null FromPlantId is not "0", so it also takes the first branch.
            if (obj.FromPlantId != "0")
                parameters.Add(new Parameter("@PlantIdString", obj.FromPlantId));
            else
            {
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
            }
            parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        /// <summary>
        /// Fetches reasons from the Production procedure for one entity, optionally narrowed by
        /// four flags and a process id.
        /// </summary>
        public async Task<DataTable> GetReason(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            // For each of the four flags, 2 means leave the parameter out. Any other value, such
            // as 0 or 1, is sent as given.
            if (obj.Molding != 2)
                parameters.Add(new Parameter("@Molding", obj.Molding));
            if (obj.Core != 2)
                parameters.Add(new Parameter("@Core", obj.Core));
            if (obj.CastRejection != 2)
                parameters.Add(new Parameter("@CastRejection", obj.CastRejection));
            if (obj.Machining != 2)
                parameters.Add(new Parameter("@Machining", obj.Machining));
            if (obj.ProcessID != Guid.Empty)
                parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
            // Unlike the flags above, IsMachiningWithDelay is always sent, whatever its value.
            parameters.Add(new Parameter("@IsMachiningWithDelay", obj.IsMachiningWithDelay));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }

        /// <summary>
        /// Reads helper rows for one core production master from CoreProductionEntry, the procedure
        /// that InsertCoreProduction and UpdateCoreProduction also use. The id is not checked, so
        /// an empty Guid is sent as is.
        /// </summary>
        public async Task<DataTable> GetCoreHelper(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@CoreProductionMasterId", obj.CoreProductionMasterId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CoreProductionEntry", parameters);
        }

        public async Task<DataTable> GetCastingAllDetailsById(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 71));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Report form of GetCoreEntryDetails: the same procedure and filters with selector 3, but
        /// PageNumber, PageSize and InitialLoad are not sent.
        /// </summary>
        public async Task<DataTable> GetCoreProductionReport(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.CoreMakerId > 0)
                parameters.Add(new Parameter("@CoreMakerId", obj.CoreMakerId));
            if (obj.SandTypeId > 0)
                parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
            if (obj.CoreId != Guid.Empty)
                parameters.Add(new Parameter("@CoreId", obj.CoreId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != null && obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.PatternID != Guid.Empty)
                parameters.Add(new Parameter("@PatternID", obj.PatternID));
            if (obj.ReasonId > 0)
                parameters.Add(new Parameter("@ReasonId", obj.ReasonId));           
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@UsedForProduction", obj.UsedForProduction));
            // Same plant fallback as the other register methods: an empty string becomes -1.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Core_Production_Register", parameters);
        }

        /// <summary>
        /// Reads available stock for one core at one plant. Both values are sent unchecked,
        /// including an empty CoreId or a zero PlantId.
        /// </summary>
        public async Task<DataTable> FetchCoreAvailableStock(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@CoreId", obj.CoreId));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        public async Task<int> DeleteCoreProductionDetails(CoreProductionRegisterRequestContext obj,bool IsInwardBatchWise,bool IsConsumptionMethod)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@CoreProductionMasterId", obj.CoreProductionMasterId));
            parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
            parameters.Add(new Parameter("@DeletedBy", obj.DeletedBy));
            // The deletion time is taken from the application's local clock at the moment of the
            // call, not from obj.
            parameters.Add(new Parameter("@DeletedOn", DateTime.Now));
            parameters.Add(new Parameter("@IsInwardBatchWise", IsInwardBatchWise));
            parameters.Add(new Parameter("@ConsumptionMethod", IsConsumptionMethod));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await this.dbContext.GetResultFromReturnParameterAsync("CORE_PRODUCTION", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads entry rows keyed by CoreProductionId, not by the CoreProductionMasterId that the
        /// delete and helper methods use.
        /// </summary>
        public async Task<DataTable> FetchCoreEntryDetails(CoreProductionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@CoreProductionId", obj.CoreProductionId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        public async Task<DataTable> FetchCoreDetails(CoreProductionRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 3),
                    new Parameter("@CoreMasterID", obj.CoreId),
                };
                return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see exactly what the context raised.
                throw;
            }
        }

        /// <summary>
        /// Returns the plan master id linked to a core production master, or 0 when the procedure
        /// returns no row. Unlike the other methods, it does not use the context's helpers; it runs
        /// the procedure over its own SqlConnection built from the context's connection string.
        /// </summary>
        public async Task<int> FetchPlanMasterIdByCoreProduction(CoreProductionRegisterRequestContext obj)
        {
            string con_str = this.dbContext.GetConnection().ConnectionString;
            int planMasterId = 0;

            using (SqlConnection con = new SqlConnection(con_str))
            {
                // The parameters are added with AddWithValue, so their SQL types are inferred from
                // the .NET values.
                using (SqlCommand cmd = new SqlCommand("CORE_PRODUCTION", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Parameter", 22);
                    // With an empty master id this parameter is omitted and only selector 22 is
                    // sent.
                    if (obj.CoreProductionMasterId!=Guid.Empty)
                    {
                        cmd.Parameters.AddWithValue("@CoreProductionMasterId", obj.CoreProductionMasterId);
                    }

                    // The using blocks dispose the reader, command and connection when the method
                    // leaves them, including when an exception is thrown.
                    await con.OpenAsync();
                    using (SqlDataReader objReader = await cmd.ExecuteReaderAsync())
                    {
                        // Only the first row is read, and any further rows are ignored. A DBNull
                        // in PlanMasterId makes Convert.ToInt32 throw InvalidCastException.
                        if (await objReader.ReadAsync())
                        {
                            planMasterId = Convert.ToInt32(objReader["PlanMasterId"]);
                        }
                    }
                }
            }

            return planMasterId;
        }


        /// <summary>
        /// Reads consumption rows for one core production id. A SandProductionModule of 0 leaves
        /// that parameter out; any other value is sent.
        /// </summary>
        public async Task<DataTable> FetchConsumptionDetail(Guid CoreProductionId,int SandProductionModule)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",13),
                new Parameter("@CoreProductionId",CoreProductionId)
            };
            if(SandProductionModule != 0)
            {
                parameters.Add(new Parameter("@SandProductionModule", SandProductionModule));
            }
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }
        /// <summary>
        /// Reads planning details with selector 21. An empty CoreProductionId sends the selector
        /// alone.
        /// </summary>
        public async Task<DataTable> FetchPlanningDetails(Guid CoreProductionId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",21)

            };
            if(CoreProductionId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CoreProductionId", CoreProductionId));
            }
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        /// <summary>
        /// Lists core boxes for an entity. usedForProduction and entityId are always sent, while
        /// pattern and casting are each added only when non-empty, so any combination of the two
        /// can narrow the list.
        /// </summary>
        public async Task<DataTable> FetchAllCoreBox(Guid castingId, Guid patternId,int entityId,int usedForProduction)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",17),
                new Parameter("@UsedForProduction",usedForProduction),
                new Parameter("@EntityID",entityId)
            };
            if(patternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", patternId));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", castingId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);

        }
        /// <summary>
        /// Reads the sand consumption master for one core production master. The module value
        /// follows the same 0-means-omit rule as FetchConsumptionDetail.
        /// </summary>
        public async Task<DataTable> FetchCoreSandConsumptionMaster(Guid CoreProductionMasterId, int SandProductionModule)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",19),
                new Parameter("@CoreProductionMasterId", CoreProductionMasterId),
            };
            if (SandProductionModule != 0)
                parameters.Add(new Parameter("@SandProductionModule", SandProductionModule));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);

        }

        public async Task<DataTable> FetchCoreEntryDetailsByDate(int entityId, DateTime date,string plantId,int IsPOPlantWiseUser)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",4),
                new Parameter("@Date", date),
                new Parameter("@EntityID", entityId),
            };
            if (IsPOPlantWiseUser != 0)
            {
                // The first character is dropped: ",12,14" becomes "12,14", and a one-character
                // string becomes empty. An empty plantId sends -1 instead, and a null plantId
                // reaches Substring and throws.
                if (plantId != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", plantId.Substring(1, plantId.Length - 1)));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
            }
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);            
        }


        /// <summary>
        /// Reads core box details for one core master id, which is sent unchecked.
        /// </summary>
        public async Task<DataTable> FetchCoreBoxDetails(Guid coreMasterId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",18),
                new Parameter("@CoreMasterID", coreMasterId)
            };

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        /// <summary>
        /// Reads a planning record from SP_PlanningReason. All four values are always sent, so
        /// empty Guids and a zero plan id reach the procedure unchanged.
        /// </summary>
        public async Task<DataTable> FetchPlanningRecord(long planMasterId, Guid castingId, Guid coreMasterId, bool printOrderNumber)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",7),
                new Parameter("@PlanMasterID", planMasterId),
                new Parameter("@CastingId", castingId),
                new Parameter("@CoreMasterId", coreMasterId),
                new Parameter("@PrintOrderNo", printOrderNumber)
            };

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_PlanningReason", parameters);
        }

        /// <summary>
        /// Reads on-floor stock through the Material_Issue procedure. It uses selector 19, the same
        /// number FetchCoreSandConsumptionMaster uses, but on a different procedure, so the number
        /// only has meaning within its own procedure.
        /// </summary>
        public async Task<DataTable> FetchOnFloorStock(int entityId, Guid purchaseItemId,int rawBatchId,Guid materialIssueTransId,long plantId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",19),
                new Parameter("@EntityID", entityId),
                new Parameter("@PurchaseItemId", purchaseItemId),

            };
            // A zero batch id, an empty issue id and a zero plant id are each omitted. The plant
            // id is sent under the name @FromPlantId.
            if (rawBatchId != 0)
                parameters.Add(new Parameter("@RawBatchId", rawBatchId));
            if (materialIssueTransId != Guid.Empty)
                parameters.Add(new Parameter("@MaterialIssueTransId", materialIssueTransId));
            if (plantId != 0)
                parameters.Add(new Parameter("@FromPlantId", plantId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Issue", parameters);
        }

        public async Task<DataTable> FetchReasonByDepartment(int entityId, string departmentCode)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",20),
                new Parameter("@EntityID", entityId)
            };

            if (!String.IsNullOrEmpty(departmentCode))
            {
                parameters.Add(new Parameter("@DepartmentCode", departmentCode));
            }
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CORE_PRODUCTION", parameters);
        }

        public async Task<int> InsertCoreProduction(DBCoreProductionCreateRequest dbRequestModel)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",2),
                new Parameter("@CoreId",dbRequestModel.CoreBoxId),
                new Parameter("@SandTypeId",dbRequestModel.SandTypeId),
                new Parameter("@CoreMakerId",dbRequestModel.CoreMakerId),
                new Parameter("@Date",dbRequestModel.CoreDate),
                new Parameter("@StartTime",dbRequestModel.StartTime),
                new Parameter("@EndTime",dbRequestModel.EndTime),
                new Parameter("@EntryNo",dbRequestModel.EntryNo),
                new Parameter("@IsDeleted",dbRequestModel.IsDeleted),
                new Parameter("@CreatedBy",dbRequestModel.UserId),
                new Parameter("@CreatedOn",dbRequestModel.CreatedOn),
                new Parameter("@EntityID",dbRequestModel.EntityId),
                new Parameter("@ProductionType",dbRequestModel.CoreProductionType),
                new Parameter("@SandWeight",dbRequestModel.ApproxConsumedSandWeight),
                new Parameter("@NewSandWeight",dbRequestModel.NewSandWeight),
                new Parameter("@MachineId",dbRequestModel.MachineId),
                new Parameter("@SandWastage",dbRequestModel.SandWastage),
                new Parameter("@SandReasonId",dbRequestModel.SandReasonId),
                new Parameter("@CoreCastingId",dbRequestModel.CastingId),
                new Parameter("@Remarks",dbRequestModel.Remarks),
                new Parameter("@NoOfShots",dbRequestModel.ShotsNumber),
                new Parameter("@PlanType", 2),
                new Parameter("@PlanMasterID", dbRequestModel.PlantMasterId),
                new Parameter("@PlantId", dbRequestModel.CorePlantId),
                new Parameter("@IsInwardBatchWise",dbRequestModel.IsInwardBatchWise),
                new Parameter("@ConsumptionMethod",dbRequestModel.IsConsumptionMethod),
                new Parameter("@XMLCoreDetails",dbRequestModel.XmlCoreDetails),
                new Parameter("@XMLSandWastageDetails",dbRequestModel.XmlReturnSandWastageDetails),
                new Parameter("@PlanningReasonDelayXML",dbRequestModel.XmlReasonDelay),
                new Parameter("@XMLModingHelper",dbRequestModel.XmlMoldingHelper),
            };
            // A shift id of zero or less leaves @ShiftId out.
            if (dbRequestModel.CoreShiftId > 0)
                parameters.Add(new Parameter("@ShiftId", dbRequestModel.CoreShiftId));
            // The return-value parameter is added after the optional shift, and its value becomes
            // the method's result.
            parameters.Add(new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            });
            // ConfigureAwait(false) lets the continuation run without resuming on the captured
            // synchronization context.
            return await dbContext.GetResultFromReturnParameterAsync("CoreProductionEntry", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Updates an entry by CoreProductionMasterId with selector 7 on the same procedure as the
        /// insert. Compared with the insert, it sends modification fields instead of creation ones.
        /// It leaves out core box, entry number, deleted flag and plant id, so this call never
        /// sends those values.
        /// </summary>
        public async Task<int> UpdateCoreProduction(DBCoreProductionUpdateRequest dbRequestModel)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",7),
                new Parameter("@CoreProductionMasterId",dbRequestModel.CoreProductionMasterId),
                new Parameter("@SandTypeId",dbRequestModel.SandTypeId),
                new Parameter("@CoreMakerId",dbRequestModel.CoreMakerId),                
                new Parameter("@Date",dbRequestModel.CoreDate),
                new Parameter("@StartTime",dbRequestModel.StartTime),
                new Parameter("@EndTime",dbRequestModel.EndTime),
                new Parameter("@EntityID",dbRequestModel.EntityId),
                new Parameter("@ProductionType",dbRequestModel.CoreProductionType),
                new Parameter("@SandWeight",dbRequestModel.ApproxConsumedSandWeight),
                new Parameter("@NewSandWeight",dbRequestModel.NewSandWeight),
                new Parameter("@MachineId",dbRequestModel.MachineId),
                new Parameter("@SandWastage",dbRequestModel.SandWastage),
                new Parameter("@SandReasonId",dbRequestModel.SandReasonId),
                new Parameter("@CoreCastingId",dbRequestModel.CastingId),
                new Parameter("@Remarks",dbRequestModel.Remarks),
                new Parameter("@NoOfShots",dbRequestModel.ShotsNumber),
                new Parameter("@PlanType", 2),
                new Parameter("@PlanMasterID", dbRequestModel.PlantMasterId),
                new Parameter("@IsInwardBatchWise",dbRequestModel.IsInwardBatchWise),
                new Parameter("@ConsumptionMethod",dbRequestModel.IsConsumptionMethod),
                new Parameter("@XMLCoreDetails",dbRequestModel.XmlCoreDetails),
                new Parameter("@XMLSandWastageDetails",dbRequestModel.XmlReturnSandWastageDetails),
                new Parameter("@PlanningReasonDelayXML",dbRequestModel.XmlReasonDelay),
                new Parameter("@XMLModingHelper",dbRequestModel.XmlMoldingHelper),
                new Parameter("@ModifiedDateTime",dbRequestModel.ModifiedDateTime),
                new Parameter("@ModifiedBy",dbRequestModel.UserId),
                new Parameter("@ModifiedOn",dbRequestModel.ModifiedOn),
            };
            // Same shift rule as the insert: only a positive CoreShiftId is sent.
            if (dbRequestModel.CoreShiftId > 0)
                parameters.Add(new Parameter("@ShiftId", dbRequestModel.CoreShiftId));
            // As in the insert, the procedure's integer return value is captured here and returned
            // to the caller.
            parameters.Add(new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            });
            return await dbContext.GetResultFromReturnParameterAsync("CoreProductionEntry", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }
    }
}
