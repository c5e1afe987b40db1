/*
 * Calls the Melting_Dashboard stored procedure with a fixed @Parameter number from 1 to 9 and
 * values copied from a single MeltingDashboardRequestContext. Each method picks a different subset
 * of that context's fields, so one request object can serve all nine calls. Values are passed as
 * they are, with no parameter dropped for null or empty input, and a null context throws before
 * any query runs. GetKPIData alone asks for a DataSet, which can hold several result tables; the
 * other methods ask for a single DataTable.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class MeltingDashboardRepository : BaseRepository
    {
        public MeltingDashboardRepository(DbContext dbContext) : base(dbContext) { }
        /// <summary>
        /// Sends the common range set of entity, plant string, start date, end date and metal, and
        /// asks dbContext for a DataSet rather than a DataTable.
        /// </summary>
        public async Task<DataSet> GetKPIData(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 1));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            parameter.Add(new Parameter("@MetalId", obj.MetalId));
            return await this.dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }

        public async Task<DataTable> FirstTimeRightChemistry(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 2));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            parameter.Add(new Parameter("@MetalId", obj.MetalId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }

        public async Task<DataTable> FirstTimeRightHeatDetails(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 3));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            parameter.Add(new Parameter("@MetalId", obj.MetalId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
        public async Task<DataTable> FirstTimeRightOKHeat(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 4));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@BatchId", obj.BatchId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
        public async Task<DataTable> FurnaceData(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 5));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            parameter.Add(new Parameter("@Furnace", obj.Furnace));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
        public async Task<DataTable> DayWiseMeltingSummary(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 6));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
        public async Task<DataTable> HeatWiseDetails(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 7));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
        public async Task<DataTable> GetDayWisePowerConsuption(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 8));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            parameter.Add(new Parameter("@IsDaywise", obj.isDayWise));
            parameter.Add(new Parameter("@FinancialYear", obj.financialYear));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
        public async Task<DataTable> BurnLossDetails(MeltingDashboardRequestContext obj)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 9));
            parameter.Add(new Parameter("@EntityID", obj.EntityID));
            parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameter.Add(new Parameter("@StartDate", obj.StartDate));
            parameter.Add(new Parameter("@EndDate", obj.EndDate));
            parameter.Add(new Parameter("@MetalId", obj.MetalId));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Melting_Dashboard", parameter);
        }
    }
}
