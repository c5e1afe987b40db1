/*
 * Fetches job-work loss rows for castings from the Job_Loss_For_Casting_Register procedure as a
 * DataTable. Casting, metal, job-order and supplier filters are optional and sent only when set.
 * Entity, date range and plant string are always sent. Any exception from the database call is
 * rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    internal class JobLossCastingRegRepository : BaseRepository
    {
        public JobLossCastingRegRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public async Task<DataTable> GetJobWorkLossData(JobLossCastingRRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();            
                // An empty Guid or a zero id means no filter. For example, CastingId set, MetalId
                // 0 and JOID 12 send @castingID and @JOID but no @MetalId.
                if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@castingID", obj.CastingId));
                if (obj.MetalId != 0) parameters.Add(new Parameter("@MetalId", obj.MetalId));
                if (obj.JOID != 0) parameters.Add(new Parameter("@JOID", obj.JOID));
                if (obj.SupplierID != Guid.Empty) parameters.Add(new Parameter("@SupplierID", obj.SupplierID));
                parameters.Add(new Parameter("@EntityId", obj.entityId));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                // @PlantIdString is filled from obj.plantId, passed as it is.
                parameters.Add(new Parameter("@PlantIdString", obj.plantId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Job_Loss_For_Casting_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
