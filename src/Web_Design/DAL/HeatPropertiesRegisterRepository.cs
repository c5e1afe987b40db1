/*
 * Reads heat properties data. One method pages through heat records by furnace, shift, date range
 * and optional batch and metal filters through Heat_Properties_Register. The other fetches rows
 * for one batch id from the HeatProperties procedure with selector 29.
 */
using DAL.Models.Request;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class HeatPropertiesRegisterRepository : BaseRepository
    {
        public HeatPropertiesRegisterRepository(DbContext dbContext) : base(dbContext) { }

        public async Task<DataTable> GetProductionHeatProperies(HeatPropertiesRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@Furnace", obj.Furnace));
            parameters.Add(new Models.Parameter("@Shift", obj.Shift));
            parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
            if (obj.Batchno != null && obj.Batchno != "") parameters.Add(new Models.Parameter("@Batchno", obj.Batchno));
            if (obj.MetalId != 0) parameters.Add(new Models.Parameter("@MetalId", obj.MetalId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            // An empty PlantIdString is sent as -1; any other value is passed through unchanged.
            if (obj.PlantIdString != string.Empty) parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else parameters.Add(new Models.Parameter("@PlantIdString", -1));
            parameters.Add(new Models.Parameter("@PageName", obj.PageName));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Heat_Properties_Register", parameters);
        }

        /// <summary>
        /// Only the selector 29 and BatchId are sent, so no entity or plant filter applies to this
        /// call.
        /// </summary>
        public async Task<DataTable> GetIamgeByBatchID(HeatPropertiesRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 29));
            parameters.Add(new Models.Parameter("@BatchId", obj.BatchId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
        }
    }
}
