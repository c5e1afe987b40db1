/*
 * Fetches meter names for one entity and plant string by running PowerConsumptionReport with code
 * 2 and returning its table.
 */
using DAL.Models;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class PowerRepository : BaseRepository
    {
        public PowerRepository(DbContext dbContext) : base(dbContext)
        { }

        public DataTable GetMeterName(int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@entityId", entityId),
                new Parameter("@PlantIdString", plantId),
                new Parameter("@Parameter", 2)
            };

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PowerConsumptionReport", paremeters);
        }
    }
}
