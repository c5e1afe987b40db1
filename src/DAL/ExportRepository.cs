/*
 * Runs two read-only stored procedure queries through the inherited dbContext and returns each
 * result as a DataTable: a summary for a date range, entity and plant, and a configuration lookup
 * that takes no parameters.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class ExportRepository :BaseRepository 
    {
        public ExportRepository(DbContext dbContext) : base(dbContext)
        {

        }
        public DataTable GetExportSummary(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            List<Parameter> parameter = new List<Parameter>();
            parameter.Add(new Parameter("@StartDate", startDate));
            parameter.Add(new Parameter("@EndDate", endDate));
            parameter.Add(new Parameter("@EntityId", entityId));
            // plantId is passed through as given in @PlantIdString, with no null or blank check,
            // unlike the optional filters in the other repositories.
            parameter.Add(new Parameter("@PlantIdString", plantId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ExportSummary", parameter);
        }
        public DataTable FetchExportConfigSetting()
        {
            List<Parameter> parameter = new List<Parameter>();
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchExportConfig", parameter);
        }
    }
}
