/*
 * Builds the parameter list for a costing report and runs one of two stored procedures, returning
 * all of its result sets as a DataSet. Six common parameters are added first. IsAssembly then
 * picks either the assembly procedure or the optimise procedure, and each path adds its own
 * optional filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Models;
using DAL.Models.Request;

namespace DAL.Repositories
{
    class AnalysisRepository : BaseRepository
    {
        public AnalysisRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataSet CostingReportOptimise(CostingReportOptimiseRequestContext obj)
        {
            List<Parameter> costingreportoptimiseparameters = new List<Parameter>();

            costingreportoptimiseparameters.Add(new Parameter("@StartDate", obj.StartDate));
            costingreportoptimiseparameters.Add(new Parameter("@EndDate", obj.EndDate));
            costingreportoptimiseparameters.Add(new Parameter("@RateType", obj.RateType));
            costingreportoptimiseparameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
            costingreportoptimiseparameters.Add(new Parameter("@EntityId", obj.EntityId));
            costingreportoptimiseparameters.Add(new Parameter("@PageType", obj.PageType));
            // Only the value 1 selects the assembly path; any other value, such as 0 or 2, goes to
            // CostingReportOptimise.
            if (obj.IsAssembly == 1)
            {
                // On the assembly path, CastingId is sent under the name @AssemblyId. It is left
                // out when it is null or Guid.Empty.
                if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                    costingreportoptimiseparameters.Add(new Parameter("@AssemblyId", obj.CastingId));
                return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "CostingReportForAssembly", costingreportoptimiseparameters);
            }
            else
            {
                // A MetalID of 0, an empty CastingId and a null or empty MetalGroup are left out
                // of the list rather than sent. IsForging is sent whatever its value.
                if (obj.MetalID != 0)
                    costingreportoptimiseparameters.Add(new Parameter("@MetalID", obj.MetalID));
                if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                    costingreportoptimiseparameters.Add(new Parameter("@CastingId", obj.CastingId));
                if (obj.MetalGroup != null && obj.MetalGroup != string.Empty)
                    costingreportoptimiseparameters.Add(new Parameter("@MetalType", obj.MetalGroup));
                costingreportoptimiseparameters.Add(new Parameter("@IsForging", obj.IsForging));
                return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "CostingReportOptimise", costingreportoptimiseparameters);
            }
        }
    }
}
