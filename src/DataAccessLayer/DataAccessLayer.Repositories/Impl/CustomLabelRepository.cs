/*
 * Fetches custom label text from the CustomLabelTextMaster stored procedure, using @Parameter 4 or
 * 5 and always @EntityID. Module and label filters are added only when the caller supplies them.
 */
using System.Data;

namespace DAL
{
    using DAL.Models;
    using System.Collections.Generic;

    internal class CustomLabelRepository : BaseRepository
    {
        public CustomLabelRepository(DbContext dbContext) : base(dbContext) { }
        public DataTable GetCustomLabel(string moduleName, long entityId)
        {
            var parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 4));
            if (!string.IsNullOrWhiteSpace(moduleName) && !string.IsNullOrEmpty(moduleName))
                parameter.Add(new Parameter("@ModuleName", moduleName));
            parameter.Add(new Parameter("@EntityID", entityId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomLabelTextMaster", parameter);
        }

        public DataTable CustomLabelTextDetails(string moduleIdFilter, string lablelIdFilter, long entityId)
        {
            List<DAL.Models.Parameter> parameter = new List<DAL.Models.Parameter>();
            parameter.Add(new Parameter { ParameterName = "@Parameter", Value = 5 });
            if (moduleIdFilter != null && moduleIdFilter != string.Empty)
                parameter.Add(new Parameter("@CustomLabelTextIdModule", moduleIdFilter));
            if (lablelIdFilter != null && lablelIdFilter != string.Empty)
                parameter.Add(new Parameter("@CustomLabelTextIdLabel", lablelIdFilter));
            parameter.Add(new Parameter { ParameterName = "@EntityID", Value = entityId });
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomLabelTextMaster", parameter);
        }
    }


}
