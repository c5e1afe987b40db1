using DAL.Models;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class SignatureRepository : BaseRepository
    {
        public SignatureRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable GetSignatureDetails(int pageId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@EntityID", entityId));
            if (pageId > 0)
                parameters.Add(new Parameter("@PageId", pageId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SPSignatureConfiguration", parameters);
        }

        public DataTable GetSignatureDetails(string pageCode, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PageCode", pageCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SPSignatureConfiguration", parameters);
        }
    }
}
