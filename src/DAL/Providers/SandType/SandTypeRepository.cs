/*
 * Reads sand-type rows from the procedure SandType_Master using @Parameter 12 and the entity id.
 * Filters are added only when they are given.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class SandTypeRepository : BaseRepository
    {
        public SandTypeRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable GetSandType(int entityId, int sandTypeId, Guid customerId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@EntityId", entityId));
            // Any id of 0 or below leaves @SandTypeId off, so -1 and 0 send the same call.
            if (sandTypeId > 0)
                parameters.Add(new Parameter("@SandTypeId", sandTypeId));
            // Guid.Empty likewise leaves @CustomerId off.
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", customerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SandType_Master", parameters);
        }
    }
}
