/*
 * Builds stored-procedure calls behind interplant mold inward and mold transfer screens. These
 * cover lookups of inward numbers, challan numbers and sand types; paged grids and reports over
 * the inward and transfer registers; slip data for one record; and sand density and consumption
 * data. Each method fills a Parameter list from an InterplantMoldInwardRequestContext and hands it
 * to dbContext.GetTabularResultAsync, getting a DataTable back. The numeric @Parameter value picks
 * the procedure's branch, so one procedure name serves several lookups, grids and slips. Filters
 * left at Guid.Empty or not positive are omitted, and an empty PlantIdString is replaced with a
 * fixed number.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class InterplantMoldInwardRegisterRepository : BaseRepository
    {
        public InterplantMoldInwardRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Lists inward numbers for the entity with selector 88 on Material_Inward.
        /// GetMoldInwardGRNSlip calls the same procedure with selector 98.
        /// </summary>
        public async Task<DataTable> GetMoldInwardInwardNo(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 88));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // Only an empty PlantIdString is swapped for -1; any other value is passed through
                // as given.
                if (obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Inward", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public async Task<DataTable> GetSandTypeList(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 12));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                if (obj.SandTypeId > 0) parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
                parameters.Add(new Parameter("@IsAll", obj.All));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.SandType_Master.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }

        }

        public async Task<DataTable> GetMoldInwardGrid(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.GetAllRecord));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
                if (obj.MoldInwardId > 0) parameters.Add(new Parameter("@MoldInward_Id", obj.MoldInwardId));
                if (obj.SandTypeId > 0) parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                // Here a null or empty PlantIdString becomes 1, not the -1 used by the lookup and
                // transfer methods. As a result, the inward grid and report send a different plant
                // fallback from GetMoldTransferGrid.
                if (obj.PlantIdString != null && obj.PlantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", 1));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.Mold_Inward_Register.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Fetches slip data for a single inward record, keyed by MoldInwardId alone.
        /// </summary>
        public async Task<DataTable> GetMoldInwardGRNSlip(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 98));
                parameters.Add(new Parameter("@MoldInward_Id", obj.MoldInwardId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Inward", parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the inward report with selector 2 on the same procedure as the grid. It uses the
        /// same pattern, inward id, sand type, date, entity and plant filters but sends no paging
        /// values.
        /// </summary>
        public async Task<DataTable> GetMoldInwardReport(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
                if (obj.MoldInwardId > 0) parameters.Add(new Parameter("@MoldInward_Id", obj.MoldInwardId));
                if (obj.SandTypeId > 0) parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                if (obj.PlantIdString != null && obj.PlantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", 1));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.Mold_Inward_Register.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetMoldTransferGrid(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.GetAllRecord));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
                if (obj.TransferBy > 0) parameters.Add(new Parameter("@TransferBy", obj.TransferBy));
                if (obj.MoldTransferId > 0) parameters.Add(new Parameter("@MoldTransfer_Id", obj.MoldTransferId));
                if (obj.SandTypeId > 0) parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@IsReceived", obj.IsReceived));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.Mold_Transfer_Register.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists transfer challan numbers with selector 27 on the MoldingEntry procedure.
        /// GetMoldTransferSlip and FetchSandDensityAndConsumption also call that procedure, each
        /// with its own selector.
        /// </summary>
        public async Task<DataTable> GetMoldTransferChallanNo(InterplantMoldInwardRequestContext obj)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 27));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.MoldingEntry.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches slip data for one transfer using only MoldTransferId and selector 34.
        /// </summary>
        public async Task<DataTable> GetMoldTransferSlip(InterplantMoldInwardRequestContext obj)
        {
            try
            {


                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 34));
                parameters.Add(new Parameter("@MoldTransfer_Id", obj.MoldTransferId));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.MoldingEntry.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the other methods, every value here is sent as it stands, with no sentinel
        /// checks. A SandTypeId or PlantId of 0 therefore reaches the procedure as 0.
        /// </summary>
        public async Task<DataTable> FetchSandDensityAndConsumption(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter", 15),
                    new Parameter("@SandTypeID", obj.SandTypeId),
                    new Parameter("@PlantId", obj.PlantId),
                    new Parameter("@SandProductionModule", obj.SandProductionModule),
                    new Parameter("@EntityID", obj.EntityID)

                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.MoldingEntry.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Report counterpart of GetMoldTransferGrid. It uses the same pattern, transfer, sand
        /// type, date and entity filters and the same -1 plant fallback, but selector 2 and no
        /// paging or IsReceived values.
        /// </summary>
        public async Task<DataTable> GetMoldTransferReport(InterplantMoldInwardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
                if (obj.TransferBy > 0) parameters.Add(new Parameter("@TransferBy", obj.TransferBy));
                if (obj.MoldTransferId > 0) parameters.Add(new Parameter("@MoldTransfer_Id", obj.MoldTransferId));
                if (obj.SandTypeId > 0) parameters.Add(new Parameter("@SandTypeId", obj.SandTypeId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parameters.Add(new Parameter("@PlantIdString", -1));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, StoreProcedureNames.Mold_Transfer_Register.ToString(), parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
