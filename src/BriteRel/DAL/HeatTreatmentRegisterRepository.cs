/*
 * Serves the heat-treatment register by calling stored procedures with parameter lists built from
 * a HeatPropertiesRegisterRequestContext. The register itself goes through
 * Heat_Treatment_Register, with @Parameter 1 for a page, 2 for the row count and 3 for the unpaged
 * download. These three share one filter block, so a change to one filter has to be made in all of
 * them. Lookups and per-record details use the HeatTreatment procedure with its own selector
 * numbering, while the log sheet and the edit log call dedicated procedures without a selector.
 * Every method wraps its call in a try/catch that rethrows the exception unchanged.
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
    class HeatTreatmentRegisterRepository : BaseRepository
    {
        public HeatTreatmentRegisterRepository(DbContext dbContext)
            : base(dbContext)
        {
        }

        #region Heat Properties Register

        public async Task<DataTable> GetDataForRegister(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.CastingId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                if (obj.HTID != Guid.Empty)
                    parameters.Add(new Parameter("@HTID", obj.HTID));
                // Both null and "" mean no cycle type. A whitespace-only string is not caught by
                // this test, so it is sent as a filter.
                if (obj.CycleType != null && obj.CycleType != string.Empty)
                    parameters.Add(new Parameter("@CycleType", obj.CycleType));
                // HeatID and SeriesID use 0 to mean not chosen. For example, HeatID 0 sends no
                // @HeatID, while HeatID 12 sends @HeatID = 12.
                if (obj.HeatID != 0)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.SeriesID != 0)
                    parameters.Add(new Parameter("@SeriesID", obj.SeriesID));
                if (obj.HeatCode != null && obj.HeatCode != string.Empty)
                    parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // An empty plant string becomes -1, so the procedure always receives
                // @PlantIdString, matching the core-sand repository.
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Heat_Treatment_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Row count (selector 2). It sends exactly the parameters of GetDataForRegister, paging
        /// values included, so the total reflects the same filters as the page being shown.
        /// </summary>
        public async Task<int> GetTotalRecords(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.CastingId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                if (obj.HTID != Guid.Empty)
                    parameters.Add(new Parameter("@HTID", obj.HTID));
                if (obj.CycleType != null && obj.CycleType != string.Empty)
                    parameters.Add(new Parameter("@CycleType", obj.CycleType));
                if (obj.HeatID != 0)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.SeriesID != 0)
                    parameters.Add(new Parameter("@SeriesID", obj.SeriesID));
                if (obj.HeatCode != null && obj.HeatCode != string.Empty)
                    parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                // The ReturnValue direction makes @ReturnValue receive the procedure's return
                // code. The count is carried back through it instead of through a result set.
                Parameter parameter = new Parameter();
                parameter.ParameterName = "@ReturnValue";
                parameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(parameter);
                return await dbContext.GetResultFromReturnParameterAsync("Heat_Treatment_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Cycle-type lookup. This is selector 1 on HeatTreatment, a different operation from
        /// selector 1 on Heat_Treatment_Register, because each procedure numbers its selectors
        /// independently.
        /// </summary>
        public async Task<DataTable> GetCycleType(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatTreatment", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Cycle-number lookup (selector 7). It takes no request and sends no entity or plant
        /// filter, so its result does not depend on the caller's context.
        /// </summary>
        public async Task<DataTable> GetCycleNo()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatTreatment", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetCastingHTDetail(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 26));
                parameters.Add(new Parameter("@HTId", obj.HTID));
                parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatTreatment", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataSet> GetHeatTreatmentLogSheet(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@HTId", obj.HTID));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "HeatTreatmentLogSheet", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Time details for one record (selector 14 on HeatTreatment), keyed only by HTID, which is
        /// sent even when empty.
        /// </summary>
        public async Task<DataTable> GetTimeDetails(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 14));
                parameters.Add(new Parameter("@HTId", obj.HTID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatTreatment", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetEditLogHeatTreatment(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                parameters.Add(new Parameter("@HTID", obj.HTID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogHeatTreatment", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Download (selector 3). It uses the register's filter block without PageNumber, PageSize
        /// and InitialLoad, so the export covers every matching row rather than one page.
        /// </summary>
        public async Task<DataTable> GetDataForDownload(HeatPropertiesRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@castingID", obj.CastingId));
                parameters.Add(new Parameter("@StartDate", obj.DateFrom));
                parameters.Add(new Parameter("@EndDate", obj.DateTo));
                if (obj.HTID != Guid.Empty)
                    parameters.Add(new Parameter("@HTID", obj.HTID));
                if (obj.CycleType != null && obj.CycleType != string.Empty)
                    parameters.Add(new Parameter("@CycleType", obj.CycleType));
                if (obj.HeatID != 0)
                    parameters.Add(new Parameter("@HeatID", obj.HeatID));
                if (obj.SeriesID != 0)
                    parameters.Add(new Parameter("@SeriesID", obj.SeriesID));
                if (obj.HeatCode != null && obj.HeatCode != string.Empty)
                    parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Heat_Treatment_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
