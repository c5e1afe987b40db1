/*
 * Reads item rows for an RR type and entity from the Purchase_Item_Master stored procedure and
 * returns them as a DataTable. The same @Parameter value, 73, is sent on every call. RRType and
 * entityId are passed from the request object without checks, and any exception from the database
 * call is rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

using DAL.Models.Request;
using DAL.Models;

namespace DAL
{
    internal class MachineShopScrapRegisterRepository : BaseRepository
    {
        public MachineShopScrapRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        #region GetProductType

        public async Task<DataTable> GetChargingRRItem(MachineShopScrapRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 73));
                parameters.Add(new Parameter("@RRType", obj.RRType));
                parameters.Add(new Parameter("@entityId", obj.entityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
