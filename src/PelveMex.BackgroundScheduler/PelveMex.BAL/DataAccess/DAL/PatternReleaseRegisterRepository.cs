/*
 * Issues parameterised calls to the PatterIssue stored procedure for a pattern release register:
 * dropdown lookups, a paged listing with a separate count, pattern and core box detail for one
 * issue, and an export that goes through its own procedure. Each method starts a new parameter
 * list, puts a numeric @Parameter selector first where one is used, adds filters only when they
 * hold a value, and returns the dbContext result. The filter rules are shared across the listing,
 * count and export: Guid fields are skipped when Guid.Empty, EmployeeID when it is zero or less,
 * IssueTo when null or empty, while the date range, EntityId and PlantIdString are always sent.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Keeps no state beyond the dbContext inherited from BaseRepository; every method can be
    /// called independently.
    /// </summary>
    class PatternReleaseRegisterRepository : BaseRepository
    {
        public PatternReleaseRegisterRepository(DbContext dbContext) : base(dbContext)
        { }

        /// <summary>
        /// Same procedure and same inputs as GetPatternIssueCode; only the selector differs, 8 here
        /// and 7 there.
        /// </summary>
        public DataTable GetPatternCodeInRegister(PatternReleaseRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", parameters);
        }



        public DataTable GetPatternIssueCode(PatternReleaseRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", parameters);
        }

        /// <summary>
        /// Takes no request, so the lookup is sent with only the selector and is not narrowed by
        /// any entity or plant.
        /// </summary>
        public DataTable GetIssueTo()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 27));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", parameters);
        }

        /// <summary>
        /// Selector 9 drives the paged listing; PageNumber, PageSize and InitialLoad are forwarded
        /// as given, with no range check in this method.
        /// </summary>
        public DataTable GetPatternReleaseDeails(PatternReleaseRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            // Only a positive EmployeeID counts as a filter; 0 or a negative id leaves @EmployeeID
            // out of the call.
            if (obj.EmployeeID >0)
                parameters.Add(new Parameter("@EmployeeID", obj.EmployeeID));
            if (obj.IssueTo != null && obj.IssueTo != "")
                parameters.Add(new Parameter("@IssueTo", obj.IssueTo));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PatternIssueId != Guid.Empty)
                parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", parameters);
        }

        public async Task<int> GetTotalPatternReleaseDeails(PatternReleaseRegisterRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.EmployeeID >0)
                parameters.Add(new Parameter("@EmployeeID", obj.EmployeeID));
            if (obj.IssueTo != null && obj.IssueTo != "")
                parameters.Add(new Parameter("@IssueTo", obj.IssueTo));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PatternIssueId != Guid.Empty)
                parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            
            // The ReturnValue direction makes this entry carry the procedure's RETURN value rather
            // than send an input; it is added last, after all inputs.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("PatterIssue", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Pattern details here and core box details below use selectors 11 and 12 and both send
        /// PatternIssueId with no empty check.
        /// </summary>
        public DataTable GetPatternIssueDetails(PatternReleaseRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", parameters);
        }
        public DataTable GetCoreBoxIssueDetails(PatternReleaseRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", parameters);
        }

        public DataTable GetPatternIssueDataForDownload(PatternReleaseRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (obj.PatternIssueId != Guid.Empty)
                parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.IssueTo != null && obj.IssueTo != "")
                parameters.Add(new Parameter("@IssueTo", obj.IssueTo));
            if (obj.EmployeeID>0)
                parameters.Add(new Parameter("@EmployeeID", obj.EmployeeID));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchPatternIssueDataForDownload", parameters);
        }

    }
}
