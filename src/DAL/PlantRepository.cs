/*
 * Reads plant master data and plant-scoped planning data through stored procedures on the
 * inherited dbContext. IsPlantWiseUser and GetPlantIdByPlantWiseUser build on GetPlantData and
 * ExtractPlantId. They decide whether a plant id string applies and strip its first character
 * before use. The remaining methods each run one SP_PlantMaster or Sp_DayWisePlanning call, some
 * in both a DataTable form and an async generic form.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class PlantRepository:BaseRepository
    {
        public PlantRepository(DbContext dbContext) : base(dbContext)
        {

        }
        public DataTable GetPlantData(int entityId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityId", (entityId)));
            paremeters.Add(new Parameter("@Parameter", 3));

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PlantMaster", paremeters);
        }

        /// <summary>
        /// Returns 0 when GetPlantData yields a table for which IsNullOrEmpty holds. Otherwise it
        /// returns 2 when plantId still has characters after its first is removed, and 3 when
        /// plantId is null, empty or one character long; "P7" gives 2 and "P" gives 3.
        /// </summary>
        public int IsPlantWiseUser(string plantId, int entityId)
        {
            DataTable plantDataTable = this.GetPlantData(entityId);
            if (!plantDataTable.IsNullOrEmpty())
            {
                if (!string.IsNullOrEmpty(plantId) && this.ExtractPlantId(plantId).Length > 0)
                    return 2;
                else
                    return 3;
            }

            return 0;
        }
    
        /// <summary>
        /// Returns an empty string only when IsPlantWiseUser gives 0; for 2 or 3 it returns
        /// ExtractPlantId, which is itself empty in case 3.
        /// </summary>
        public string GetPlantIdByPlantWiseUser(int entityId, string plantId)
        {
            int isPlantWiseUser = this.IsPlantWiseUser(plantId, entityId);

            if (isPlantWiseUser == 0)
                return string.Empty;

            return this.ExtractPlantId(plantId);
        }

        private string ExtractPlantId(string plantId)
        {
            if (string.IsNullOrEmpty(plantId))
                return string.Empty;

            // Drops the first character: a string of length n yields its last n−1 characters, so
            // "P7" becomes "7" and a one-character string becomes empty.
            return plantId.Substring(1, plantId.Length - 1);
        }

        /// <summary>
        /// A userId of 0 is left out; code 7, the entity and the plant string are always sent.
        /// </summary>
        public DataTable GetUserWisePlants(int userId, int entityId, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 7),
            };

            if (userId != 0)
                paremeters.Add(new Parameter("@UserId", userId));

            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PlantMaster", paremeters);
        }
      

        public DataTable GetPlanningDetail(string planMasterId)
        {
            List<Parameter> paremeters = new List<Parameter> {
                new Parameter("@Parameter", 42),
                new Parameter("@PlanMasterID", planMasterId)
            };

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_DayWisePlanning", paremeters);
        }

        /// <summary>
        /// Same request as GetPlanningDetail, but GetAsync maps the result to T instead of
        /// returning a DataTable.
        /// </summary>
        public async Task<T> GetPlanningDetailAsync<T>(string planMasterId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter> {
                new Parameter("@Parameter", 42),
                new Parameter("@PlanMasterID", planMasterId)
            };

            return await base.dbContext.GetAsync<T>("Sp_DayWisePlanning", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// planDate is parsed by Convert.ToDateTime under the current culture, so an unparseable
        /// string throws FormatException before any database call; null becomes DateTime.MinValue.
        /// </summary>
        public DataTable GetMeltPlanNo(string planDate, string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 41),
                new Parameter("@PlanDate",Convert.ToDateTime(planDate)),
                new Parameter("@PlantIdString", plantId)
            };

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_DayWisePlanning", paremeters);
        }

        /// <summary>
        /// Async form of GetMeltPlanNo that maps every row to T through GetAllAsync.
        /// </summary>
        public async Task<IEnumerable<T>> GetMeltPlanNoAsync<T>(string planDate,string plantId) where T : class
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 41),
                new Parameter("@PlanDate",Convert.ToDateTime(planDate)),
                new Parameter("@PlantIdString", plantId)
            };

            return await base.dbContext.GetAllAsync<T>("Sp_DayWisePlanning", paremeters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        public DataTable GetAllPlantData(string plantId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@PlantIdString", plantId),
                new Parameter("@Parameter", 17)
            };

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PlantMaster", paremeters);
        }
    }
}
