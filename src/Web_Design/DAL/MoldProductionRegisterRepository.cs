/*
 * Gathers the data-access calls behind mold production screens: molding entries, casting lookups,
 * mold types, helpers, edit logs, shifts and deletion. Most methods build a Models.Parameter list
 * from a MoldProductionRegisterRequestContext and hand it to dbContext, getting back a DataTable,
 * a DataSet, or an int taken from a procedure's return value. Several methods call the same
 * procedure (MoldingEntry, Casting_Master, Mold_Production_Register) and differ only by the
 * @Parameter selector they send. Three methods instead open their own SqlConnection from the
 * context's connection string, run MoldingEntry and read one column from the first returned row.
 * The methods keep no state of their own between calls.
 */
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    internal class MoldProductionRegisterRepository : BaseRepository
    {
        public MoldProductionRegisterRepository(DbContext dbContext) : base(dbContext) { }

        /// <summary>
        /// Selector 69 on Casting_Master. Optional values are sent only when set: CastingId and
        /// DieId when not Guid.Empty, IsType when not an empty string, MoldPlanDate when not
        /// DateTime.MinValue (the default of an unassigned DateTime), and PlantId when not 0.
        /// EntityId, PlanMasterID, ViewPartNo and IsPatternDieorWax are always sent.
        /// </summary>
        public async Task<DataTable> FetchCastingNameAllDistinct(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 69));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                // The test compares only against an empty string, so a null IsType is still added
                // to the list.
                if (obj.IsType != "") parameters.Add(new Models.Parameter("@IsType", obj.IsType));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Models.Parameter("@PlanMasterID", obj.PlanMasterID));
                parameters.Add(new Models.Parameter("@ViewPartNo", obj.ViewPartNo));
                parameters.Add(new Models.Parameter("@IsPatternDieorWax", obj.IsPatternDieorWax));
                if (obj.DieId != Guid.Empty) parameters.Add(new Models.Parameter("@DieId", obj.DieId));
                if (obj.MoldPlanDate != DateTime.MinValue) parameters.Add(new Models.Parameter("@MoldPlanDate", obj.MoldPlanDate));
                if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Models.Parameter("@PlantIdString", -1));
                if (obj.PlantId != 0) parameters.Add(new Models.Parameter("@PlantId", obj.PlantId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls PatternAssemblyProduction_SelectMethodNo without a selector and returns a DataSet,
        /// so more than one result table can come back; only CastingId is optional.
        /// </summary>
        public async Task<DataSet> FetchMethodNo(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Models.Parameter("@IsMethod", obj.IsMethod));
                parameters.Add(new Models.Parameter("@MethodID", obj.MethodID));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                parameters.Add(new Models.Parameter("@RevisionId", obj.RevisionId));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "PatternAssemblyProduction_SelectMethodNo", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 11 on MoldBox, filtered only by EntityId.
        /// </summary>
        public async Task<DataTable> FetchMoldboxName(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 11));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldBox", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 126 on the Production procedure; EntityId is the only request value used.
        /// </summary>
        public async Task<DataTable> HeatCodeByMoldingCastingHeatCode(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 126));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the integer RETURN value of Fetch_LostFoamMoldingEntryFromProcess for one
        /// molding entry. ConfigureAwait(false) lets the continuation run without the captured
        /// synchronization context.
        /// </summary>
        public async Task<int> LostFoamMoldLastProcess(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                Models.Parameter returnParameter = new Models.Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Fetch_LostFoamMoldingEntryFromProcess", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Selector 4 on SP_MoldingInspectionEntry for one MoldingEntryMasterId, returned as a
        /// DataSet so several result tables can come back.
        /// </summary>
        public async Task<DataSet> FetchInspectionEntryReport(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 4));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterID", obj.MoldingEntryMasterId));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SP_MoldingInspectionEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Skips dbContext's helpers: it opens a new SqlConnection from the context's connection
        /// string, runs MoldingEntry with selector 38, and reads the FlagChk column from the first
        /// row only. The result stays 0 when no row comes back or FlagChk is DBNull, and a row
        /// without a FlagChk column makes the indexer throw.
        /// </summary>
        public async Task<int> EditTimeCheckMoldingCastingHeatCodeEntry(MoldProductionRegisterRequestContext obj, bool processEntryStartFromMolding)
        {
            int flagChk = 0;

            string connectionString = dbContext.GetConnection().ConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = new SqlCommand("MoldingEntry", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add("@Parameter", SqlDbType.Int).Value = 38;
                        // The id is typed as UniqueIdentifier and left out entirely when it equals
                        // Guid.Empty.
                        if (obj.MoldingEntryMasterId != Guid.Empty) command.Parameters.Add("@MoldingEntryMasterId", SqlDbType.UniqueIdentifier).Value = obj.MoldingEntryMasterId;
                        command.Parameters.Add("@Isdelete", SqlDbType.Int).Value = obj.Isdelete;
                        // The bool comes from the caller, not from the request object, and is
                        // bound to an Int-typed parameter.
                        command.Parameters.Add("@ProcessEntryStartFromMolding", SqlDbType.Int).Value = processEntryStartFromMolding;

                        // The connection opens only after all parameters are attached. The using
                        // blocks close the reader, command and connection even when an exception
                        // propagates.
                        await connection.OpenAsync();

                        using (SqlDataReader reader = await command.ExecuteReaderAsync())
                        {
                            if (await reader.ReadAsync())
                            {
                                if (reader["FlagChk"] != DBNull.Value)
                                {
                                    flagChk = Convert.ToInt32(reader["FlagChk"]);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }

            return flagChk;
        }

        #region Ferrous
        public async Task<DataTable> FetchMoldType(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 17));
                parameters.Add(new Models.Parameter("@PatternId", obj.MoldTypePatternID));
                parameters.Add(new Models.Parameter("@MoldQty", obj.Cavity));
                parameters.Add(new Models.Parameter("@SandTypeID", obj.MoldTypeSandTypeID));
                parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion

        #region Delete MoldingEntryDetails
        /// <summary>
        /// Selector 48 on the PourEntry procedure. MoldTypeId and OrderTranseID are left out when
        /// Guid.Empty, while BatchId and MoldingEntryMasterId are always sent; PrintOrderNo comes
        /// from the caller.
        /// </summary>
        public async Task<DataTable> FetchMoldProductionEntryDeleteList(MoldProductionRegisterRequestContext obj, bool PrintOrderNo)
        {

            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 48));
                if (obj.MoldTypeId != Guid.Empty) parameters.Add(new Models.Parameter("@MoldTypeId", obj.MoldTypeId));
                parameters.Add(new Models.Parameter("@BatchId", obj.BatchId));
                if (obj.OrderTranseID != Guid.Empty) parameters.Add(new Models.Parameter("@OrderTranseID", obj.OrderTranseID));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                parameters.Add(new Models.Parameter("@PrintOrderNo", PrintOrderNo));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Delete MoldingEntryDetails
        /// <summary>
        /// Selector 4 on MoldingEntry, returning the procedure's integer RETURN value. The three
        /// flags are caller arguments rather than request fields, and every parameter is sent
        /// unconditionally.
        /// </summary>
        public async Task<int> DeleteMoldingEntryDetails(MoldProductionRegisterRequestContext obj, bool IsInwardBatchWise, bool IsConsumptionMethod, bool ProcessEntryStartFromMolding)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 4));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                parameters.Add(new Models.Parameter("@MoldTypeID", obj.MoldTypeId));
                parameters.Add(new Models.Parameter("@IsDeleted", obj.IsDeleted));
                parameters.Add(new Models.Parameter("@DeletedBy", obj.DeletedBy));
                // The deletion time comes from the local clock of the machine running this code at
                // the moment of the call, not from the request.
                parameters.Add(new Models.Parameter("@DeletedOn", DateTime.Now));
                parameters.Add(new Models.Parameter("@IsInwardBatchWise", IsInwardBatchWise));
                parameters.Add(new Models.Parameter("@ConsumptionMethod", IsConsumptionMethod));
                parameters.Add(new Models.Parameter("@ProcessEntryStartFromMolding", ProcessEntryStartFromMolding));
                Models.Parameter returnParameter = new Models.Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("MoldingEntry", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Selector 39 on MoldingEntry for one MoldingEntryMasterId.
        /// </summary>
        public async Task<DataTable> FetchMoldingHelperDetails(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 39));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Reads EditLogMoldingEntry with no selector, filtered by EntityID and
        /// MoldingEntryMasterId.
        /// </summary>
        public async Task<DataTable> FetcheditlogMoldingEntry(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@EntityID", obj.EntityId));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogMoldingEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 8 on MoldingEntry for one MoldingEntryMasterId.
        /// </summary>
        public async Task<DataTable> FetchMoldingEntryTrans(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 8));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 70 on Casting_Master. Unlike FetchCastingNameAllDistinct, PlantId is sent even
        /// when 0. Only an empty CastingName is skipped, so a null name is still added.
        /// </summary>
        public async Task<DataTable> FetchCastingCodeAllDistinct(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 70));
                if (obj.CastingName != "") parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Models.Parameter("@PlantIdString", -1));
                parameters.Add(new Models.Parameter("@PlantId", obj.PlantId));
                parameters.Add(new Models.Parameter("@ViewPartNo", obj.ViewPartNo));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 1 on Mold_Production_Register builds the register query. MolderId, SandTypeId
        /// and ReasonId are sent only when greater than 0, so 0 or a negative id adds no filter.
        /// Guid filters are skipped when Guid.Empty, and CastingName when null or empty. Paging,
        /// InitialLoad, the date range, PageType, EntityId and HeatCode are always sent.
        /// </summary>
        public async Task<DataTable> FetchMoldingEntryDetailsForRegister(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 1));
                if (obj.MolderId > 0) parameters.Add(new Models.Parameter("@MolderId", obj.MolderId));
                if (obj.SandTypeId > 0) parameters.Add(new Models.Parameter("@SandTypeId", obj.SandTypeId));
                if (obj.MoldBoxId != Guid.Empty) parameters.Add(new Models.Parameter("@MoldBoxId", obj.MoldBoxId));
                if (obj.PatternId != Guid.Empty) parameters.Add(new Models.Parameter("@PatternId", obj.PatternId));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                if (!string.IsNullOrEmpty(obj.CastingName)) parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                if (obj.ReasonId > 0) parameters.Add(new Models.Parameter("@ReasonId", obj.ReasonId));
                parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Models.Parameter("@StartDate", obj.StartDate));
                parameters.Add(new Models.Parameter("@EndDate", obj.EndDate));
                parameters.Add(new Models.Parameter("@PageType", obj.PageType));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Models.Parameter("@HeatCode", obj.HeatCode));
                // An empty PlantIdString becomes -1, as in the other register queries.
                if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Models.Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Mold_Production_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens its own connection and runs MoldingEntry with selector 22, returning MoldStock
        /// from the first row, or 0 when no row or a DBNull value comes back. AddWithValue infers
        /// each SQL type from the .NET value instead of naming it as
        /// EditTimeCheckMoldingCastingHeatCodeEntry does.
        /// </summary>
        public async Task<int> FetchMoldQty(MoldProductionRegisterRequestContext obj)
        {
            int moldQty = 0;
            try
            {
                string connectionString = dbContext.GetConnection().ConnectionString;
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = new SqlCommand("MoldingEntry", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;

                        command.Parameters.AddWithValue("@Parameter", 22);
                        if (obj.MoldTypeId != Guid.Empty)
                        {
                            command.Parameters.AddWithValue("@MoldTypeID", obj.MoldTypeId);
                        }
                        // PlantId is sent even when it is 0; only MoldTypeID is optional here.
                        command.Parameters.AddWithValue("@PlantId", obj.PlantId);

                        await connection.OpenAsync();

                        using (SqlDataReader reader = await command.ExecuteReaderAsync())
                        {
                            if (await reader.ReadAsync())
                            {
                                if (reader["MoldStock"] != DBNull.Value)
                                {
                                    moldQty = Convert.ToInt32(reader["MoldStock"]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return moldQty;
        }

        /// <summary>
        /// Runs MoldingEntry with selector 24 and returns PlanMasterId from the first row as an
        /// int, or 0 when no row comes back or the value is DBNull. Convert.ToInt32 throws if the
        /// column's value cannot be converted to an int.
        /// </summary>
        public async Task<int> FetchPlanMasterIdByMolding(MoldProductionRegisterRequestContext obj)
        {
            int planMasterId = 0;
            try
            {
                string connectionString = dbContext.GetConnection().ConnectionString;
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = new SqlCommand("MoldingEntry", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;

                        command.Parameters.AddWithValue("@Parameter", 24);
                        // When MoldingEntryMasterId is Guid.Empty, only the selector is sent.
                        if (obj.MoldingEntryMasterId != Guid.Empty)
                        {
                            command.Parameters.AddWithValue("@MoldingEntryMasterId", obj.MoldingEntryMasterId);
                        }
                        await connection.OpenAsync();

                        using (SqlDataReader reader = await command.ExecuteReaderAsync())
                        {
                            if (await reader.ReadAsync())
                            {
                                if (reader["PlanMasterId"] != DBNull.Value)
                                {
                                    planMasterId = Convert.ToInt32(reader["PlanMasterId"]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return planMasterId;
        }

        /// <summary>
        /// Selector 71 on Casting_Master. CastingId is the only filter and is left out when
        /// Guid.Empty, which leaves just the selector.
        /// </summary>
        public async Task<DataTable> FetchCastingAllDetailsById(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 71));
                if (obj.CastingId != Guid.Empty) parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 3 on Mold_Production_Register for a single MoldingEntryMasterId, sharing its
        /// procedure with FetchMoldingEntryDetailsForRegister.
        /// </summary>
        public async Task<DataTable> FetchRejectionReasonForMolding(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 3));
                parameters.Add(new Models.Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Mold_Production_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Selector 5 on SP_EmployeeDetails. ShiftType and EntityId are always sent, and
        /// ShiftTypeNew is left out when 0.
        /// </summary>
        public async Task<DataTable> GetShiftForMold(MoldProductionRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 5));
                parameters.Add(new Models.Parameter("@ShiftType", obj.ShiftType));
                if (obj.ShiftTypeNew != 0) parameters.Add(new Models.Parameter("@ShiftTypeNew", obj.ShiftTypeNew));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
