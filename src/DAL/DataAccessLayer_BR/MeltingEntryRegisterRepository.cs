/*
 * Turns a MeltingRegisterRequestContext into a list of named parameters and runs a stored
 * procedure through the dbContext passed to the base class. Each method returns either a DataTable
 * of rows or an int read from the procedure's return value. Several methods share one procedure
 * (Melting_Register, Production, PourEntry), and the number sent as @Parameter picks which
 * operation that procedure performs. Optional filters are sent only when they hold a non-default
 * value, so the procedure sees them as absent otherwise. The plant filter is always sent, with -1
 * in place of a blank value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Dapper;
using System.Data.SqlClient;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
	internal class MeltingEntryRegisterRepository : BaseRepository
	{
		/// <summary>
		/// Hands the context to BaseRepository, and every method below runs its procedures through
		/// it.
		/// </summary>
		public MeltingEntryRegisterRepository(DbContext dbContext) : base(dbContext)
		{
		}

        /// <summary>
        /// Runs Melting_Register with selector 1 to fetch one page of register rows. Paging,
        /// InitialLoad, both dates and AssemblyNotFetch are always sent, so an unset date reaches
        /// the procedure as DateTime.MinValue rather than being left out.
        /// </summary>
        public async Task<DataTable> GetDataForRegisterMelting(MeltingRegisterRequestContext obj)
		{
			List<Parameter> parameters = new List<Parameter>();
			parameters.Add(new Parameter("@Parameter", 1)); // For Get
			parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
			parameters.Add(new Parameter("@PageSize", obj.PageSize));
			parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
			parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
			parameters.Add(new Parameter("@DateTo", obj.DateTo));
			parameters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));

			// Guid.Empty and 0 stand for "no filter" and leave the parameter out. Here any nonzero
			// OperatorID or HeatNo is sent, while GetTotalRecords sends only positive ones, so a
			// negative value narrows the page but not the count.
			if (obj.PatternID != Guid.Empty) parameters.Add(new Parameter("@PatternID", obj.PatternID));
			if (obj.CastingID != Guid.Empty) parameters.Add(new Parameter("@CastingID", obj.CastingID));
			if (obj.OperatorID != 0) parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
			// IsNullOrWhiteSpace skips null, "" and whitespace-only text alike, so "  " never
			// reaches the procedure as a filter.
			if (!string.IsNullOrWhiteSpace(obj.Casting_Name)) parameters.Add(new Parameter("@CastingName", obj.Casting_Name));
			if (!string.IsNullOrWhiteSpace(obj.HeatCode)) parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
			if (obj.HeatNo != 0) parameters.Add(new Parameter("@HeatNo", obj.HeatNo));
			if (!string.IsNullOrWhiteSpace(obj.Furnace)) parameters.Add(new Parameter("@Furnace", obj.Furnace));
			if (!string.IsNullOrWhiteSpace(obj.Shift)) parameters.Add(new Parameter("@Shift", obj.Shift));
            if (obj.Metal_Id > 0) parameters.Add(new Parameter("@MetalID", obj.Metal_Id));
            // EntityId is sent unconditionally, even when it is 0.
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            // A blank plant string is replaced by the integer -1, so the parameter is never
            // missing. For example, null becomes -1, while "3,5" is passed through unchanged as
            // text.
            if (!string.IsNullOrWhiteSpace(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Register", parameters);
		}

        /// <summary>
        /// Uses the same procedure with selector 2 and mostly the same filters to produce a record
        /// count, read from the procedure's return value rather than a result set. Unlike the page
        /// query, each date is sent only when it differs from DateTime.MinValue.
        /// </summary>
        public async Task<int> GetTotalRecords(MeltingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.DateFrom != DateTime.MinValue) parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));
			if (obj.DateTo != DateTime.MinValue) parameters.Add(new Parameter("@DateTo", obj.DateTo));
			if (obj.PatternID != Guid.Empty) parameters.Add(new Parameter("@PatternID", obj.PatternID));
			if (obj.CastingID != Guid.Empty) parameters.Add(new Parameter("@CastingID", obj.CastingID));
			if (obj.OperatorID > 0) parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
			if (!string.IsNullOrWhiteSpace(obj.Casting_Name)) parameters.Add(new Parameter("@CastingName", obj.Casting_Name));
			if (!string.IsNullOrWhiteSpace(obj.HeatCode)) parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
			if (obj.HeatNo > 0) parameters.Add(new Parameter("@HeatNo", obj.HeatNo));
			if (!string.IsNullOrWhiteSpace(obj.Furnace)) parameters.Add(new Parameter("@Furnace", obj.Furnace));
			if (!string.IsNullOrWhiteSpace(obj.Shift)) parameters.Add(new Parameter("@Shift", obj.Shift));
			if (obj.Metal_Id > 0) parameters.Add(new Parameter("@MetalID", obj.Metal_Id));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));

			if (!string.IsNullOrWhiteSpace(obj.PlantIdString))
				parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            // Return-value parameter that GetResultFromReturnParameterAsync reads back as the
            // count. Unlike the later methods, it sets no DbType.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Melting_Register", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Picks one of two lookup modes. When Batch_Id and type are both positive, it sends typeID
		/// and IntId. Otherwise a non-empty ImagePathId is sent as Id. If neither holds, the
		/// procedure runs with no parameters. A positive Batch_Id with type 0 falls through to the
		/// ImagePathId check.
		/// </summary>
		public async Task<DataTable> GetImageByIntId(MeltingRegisterRequestContext obj)
		{
			List<Parameter> parameters = new List<Parameter>();
			if (obj.Batch_Id > 0 && obj.type > 0)
			{
				parameters.Add(new Parameter("@typeID", obj.type));
				parameters.Add(new Parameter("@IntId", obj.Batch_Id));
			}
			else if (obj.ImagePathId != Guid.Empty)
			{
				parameters.Add(new Parameter("@Id", obj.ImagePathId));
			}
			return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetImageByIntId", parameters);
		}

		/// <summary>
		/// Runs Pouring_Register with selector 3 for export rows. There is no paging, and it has no
		/// Furnace, Shift, MetalID or AssemblyNotFetch filters. It adds PageType, and it always
		/// sends both dates.
		/// </summary>
		public async Task<DataTable> GetProductionDetailsSandExcelAsync(MeltingRegisterRequestContext obj)
        {
			List<Parameter> parameters = new List<Parameter>();
			parameters.Add(new Parameter("@Parameter", 3)); // For Get
			parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
			parameters.Add(new Parameter("@DateTo", obj.DateTo));

			if (obj.PatternID != Guid.Empty) parameters.Add(new Parameter("@PatternID", obj.PatternID));
			if (obj.CastingID != Guid.Empty) parameters.Add(new Parameter("@CastingID", obj.CastingID));
			if (obj.OperatorID > 0) parameters.Add(new Parameter("@OperatorID", obj.OperatorID));
			if (!string.IsNullOrWhiteSpace(obj.Casting_Name)) parameters.Add(new Parameter("@CastingName", obj.Casting_Name));
			if (!string.IsNullOrWhiteSpace(obj.HeatCode)) parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
			if (obj.HeatNo > 0) parameters.Add(new Parameter("@HeatNo", obj.HeatNo));
			parameters.Add(new Parameter("@EntityId", obj.EntityID));
			parameters.Add(new Parameter("@PageType", obj.PageType));
			if (!string.IsNullOrWhiteSpace(obj.PlantIdString)) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
			else parameters.Add(new Parameter("@PlantIdString", -1));

			return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pouring_Register", parameters);
		}

		/// <summary>
		/// Fetches the edit log for one batch. EntityID and BatchID are always sent, even when they
		/// are zero.
		/// </summary>
		public async Task<DataTable> Fetch_edit_log_MeltingEntry(MeltingRegisterRequestContext obj)
		{
			List<Parameter> parameters = new List<Parameter>();
			parameters.Add(new Parameter("@EntityID", obj.EntityID));
			parameters.Add(new Parameter("@BatchID", obj.Batch_Id));
			return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogMeltingEntry", parameters);
		}

		/// <summary>
		/// Runs Production with selector 54 for one batch and returns the procedure's Int32 return
		/// value. That value is the only result the caller gets.
		/// </summary>
		public async Task<int> CheckPhysicalStockUpdateAsync(MeltingRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 54),
                new Parameter("@batchid", obj.Batch_Id)
            };

			// Declaring DbType Int32 matches the int that GetResultFromReturnParameterAsync hands
			// back.
			var returnParameter = new Parameter
			{
				ParameterName = "@RETURN_VALUE",
				Direction = ParameterDirection.ReturnValue,
				DbType = DbType.Int32
			};
			parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Production", parameters, CommandType.StoredProcedure);
		}

        /// <summary>
        /// Runs PourEntry with selector 20 to delete a batch. The deletion user and time plus every
        /// mode flag are passed exactly as held in the request, so the caller must fill them before
        /// the call. The procedure's return value is the result.
        /// </summary>
        public async Task<int> DeleteProductionSandAsync(MeltingRegisterRequestContext obj)
        {
			var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 20),
                new Parameter("@BatchID", obj.Batch_Id),
                new Parameter("@DeletedBY", obj.DeletedBY),
                new Parameter("@DeletedOn", obj.DeletedOn),
				new Parameter("@isHeatwise", obj.IsHeatwise),
				new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable),
				new Parameter("@IsMolding", obj.IsMolding),
                new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise),
                new Parameter("@ConsumptionMethod", obj.ConsumptionMethod),
                new Parameter("@EntityID", obj.EntityID),
                new Parameter("@IsCastLyt", obj.IsCastLyt)
			};

			var returnParameter = new Parameter
			{
				ParameterName = "@RETURN_VALUE",
				Direction = ParameterDirection.ReturnValue,
				DbType = DbType.Int32
			};
			parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("PourEntry", parameters, CommandType.StoredProcedure);
		}
        /// <summary>
        /// Runs Production with selector 31, scoped by batch, heat-wise and cast-code flags,
        /// PlantId and EntityId. Selector numbers belong to each procedure: 31 here has no tie to
        /// selector 31 of PourEntry below.
        /// </summary>
        public async Task<int> CheckStockAsync(MeltingRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 31),
				new Parameter("@batchid", obj.Batch_Id),
				new Parameter("@isHeatwise", obj.IsHeatwise),
				new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable),
                new Parameter("@PlantId", obj.PlantId),
                new Parameter("@EntityId", obj.EntityID)

			};

			var returnParameter = new Parameter
			{
				ParameterName = "@RETURN_VALUE",
				Direction = ParameterDirection.ReturnValue,
				DbType = DbType.Int32
			};
			parameters.Add(returnParameter);
			return await dbContext.GetResultFromReturnParameterAsync("Production", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Runs Production with selector 90 for one batch and returns the Int32 return value.
		/// </summary>
		public async Task<int> CheckMakePouringForMeltingAsync(MeltingRegisterRequestContext obj)
        {
			var parameters = new List<Parameter>
			{
				new Parameter("@Parameter", 90),
				new Parameter("@batchid", obj.Batch_Id)
			};
			var returnParameter = new Parameter
			{
				ParameterName = "@RETURN_VALUE",
				Direction = ParameterDirection.ReturnValue,
				DbType = DbType.Int32
			};
			parameters.Add(returnParameter);
			return await dbContext.GetResultFromReturnParameterAsync("Production", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Runs PourEntry with selector 31 and returns the consumption rows for the batch as a
		/// table rather than a return value.
		/// </summary>
		public async Task<DataTable> FetchConsumptionDataProductionMeltingForPouring(MeltingRegisterRequestContext obj)
		{
			List<Parameter> parameters = new List<Parameter>()
			{
				new Parameter("@Parameter", 31),
				new Parameter("@BatchId", obj.Batch_Id),
				new Parameter("@EntityID", obj.EntityID)
			};
			return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
		}

		/// <summary>
		/// Runs Pattern_Master with selector 14 to list pattern codes for the entity. It applies
		/// the same plant fallback of -1 used by the register queries.
		/// </summary>
		public async Task<DataTable> FetchPatternCodeAsync(MeltingRegisterRequestContext obj)
		{
			List<Parameter> parameters = new List<Parameter>()
			{
				new Parameter("@Parameter", 14),
				new Parameter("@EntityId", obj.EntityID)

			};
			// plant filter
			if (!string.IsNullOrWhiteSpace(obj.PlantIdString)) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
			else parameters.Add(new Parameter("@PlantIdString", -1));
			return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
		}
	}
}
