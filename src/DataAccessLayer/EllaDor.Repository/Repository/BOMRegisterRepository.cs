/*
 * Reads bill-of-material lists by calling the "BOM" stored procedure through the dbContext handed
 * to the base class. Each method builds a fresh parameter list with its own @Parameter code, adds
 * fields from the request, and returns the procedure's rows as a DataTable. The class keeps no
 * state of its own.
 */
using DAL.Models;
using DAL.Models.Request;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class BOMRegisterRepository : BaseRepository
    {
        public BOMRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetBOMName(BOMRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }
        public DataTable GetPurchaseItemForBOQ(BOMRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PageType", obj.PageType));
            // This default is written back into the caller's request object, so after the call
            // obj.BOMTypeId reads "All" instead of null.
            if (obj.BOMTypeId == null)
                obj.BOMTypeId = "All";
            parameters.Add(new Parameter("@BOMTypeId", obj.BOMTypeId));
            // This is an ordinal, case-sensitive match. Only "Casting" adds @CastingId, giving
            // five parameters; "All" or "casting" sends four and leaves CastingId out.
            if (obj.BOMTypeId == "Casting")
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }

        public DataTable GetItemGrid(BOMRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@BOQId", obj.BOQId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOM", parameters);
        }
    }
}
