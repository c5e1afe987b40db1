/*
 * Builds stored-procedure parameter lists from a PatternInspectionRegisterRequestContext and runs
 * them through the inherited dbContext to read pattern-inspection register data. Most methods call
 * the PatternInspection procedure and differ in the @Parameter value and in which filters they
 * send. The listing call sends paging and IsPatternOrDieCasting, while the count and download
 * calls send neither. The other calls fetch one inspection's transaction rows, a multi-table
 * report in a DataSet, or inward numbers from Material_Inward.
 */
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Repository for the pattern-inspection register; it holds no state of its own beyond the
    /// dbContext passed to BaseRepository.
    /// </summary>
    internal class PatternInspectionRegisterRepository : BaseRepository
    {
        public PatternInspectionRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetInwadNo(PatternInspectionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 49));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Inward", parameters);
        }

        /// <summary>
        /// Returns one page of inspection rows; it is the only PatternInspection call here that
        /// sends IsPatternOrDieCasting.
        /// </summary>
        public DataTable GetPatternInspectionMasterDetail(PatternInspectionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            // PatternId and GRNId are sent only when they are not Guid.Empty, so an unset id adds
            // no filter.
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.GRNId != Guid.Empty) parameters.Add(new Parameter("@GRNId", obj.GRNId));
            // The start and end dates are always sent, with no check that StartDate precedes
            // EndDate.
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@IsPatternOrDieCasting", obj.IsPatternOrDieCasting));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternInspection", parameters);
        }

        /// <summary>
        /// Counts matching inspections for paging, using the listing's filters without paging
        /// values or IsPatternOrDieCasting; a filter added to one method has to be added to the
        /// other to keep the totals in step.
        /// </summary>
        public async Task<int> GetTotalPatternInspection(PatternInspectionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.GRNId != Guid.Empty) parameters.Add(new Parameter("@GRNId", obj.GRNId));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            // The count comes back as the procedure's return value, so this ReturnValue parameter
            // is needed for GetResultFromReturnParameter to read it.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("PatternInspection", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Fetches the rows for one inspection; unlike GetPatternInspectionReportDetail, it sends
        /// PatternInspectionID even when it is Guid.Empty.
        /// </summary>
        public DataTable GetPatternInspectionTransactionData(PatternInspectionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@PatternInspectionID", obj.PatternInspectionID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternInspection", parameters);
        }

        /// <summary>
        /// Returns rows for download with the same filters as the count call, with no paging, so
        /// all matching rows come back in one table.
        /// </summary>
        public DataTable GetPatternInspectionMasterDetailDownload(PatternInspectionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.GRNId != Guid.Empty) parameters.Add(new Parameter("@GRNId", obj.GRNId));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternInspection", parameters);
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable so that every result set the procedure
        /// produces is kept; the id is sent only when it is not Guid.Empty.
        /// </summary>
        public DataSet GetPatternInspectionReportDetail(PatternInspectionRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            if (obj.PatternInspectionID != Guid.Empty) parameters.Add(new Parameter("@PatternInspectionID", obj.PatternInspectionID));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PatternInspection", parameters);
        }
       
    }
}
