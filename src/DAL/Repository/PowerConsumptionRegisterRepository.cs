/*
 * Reads meter readings for one month, year and meter name by calling Meter_Reading with @Parameter
 * 14. It returns a DataSet, which can hold more than one result table.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class PowerConsumptionRegisterRepository : BaseRepository
    {
        #region CONSTRUCTOR
        public PowerConsumptionRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion

        public async Task<DataSet> GetMeterReading(PowerConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@MonthNo", obj.MonthNo));
            parameters.Add(new Parameter("@Year", obj.Year));
            // MeterName is passed unconditionally, with no null or empty check.
            parameters.Add(new Parameter("@MeterName", obj.MeterName));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Meter_Reading", parameters);
        }
    }
}
