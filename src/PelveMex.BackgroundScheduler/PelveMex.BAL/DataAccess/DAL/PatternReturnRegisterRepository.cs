/*
 * Wraps the PatternReturn stored procedure for a pattern return register: three lookups, a paged
 * listing, its total count and an unpaged download, each chosen by the numeric @Parameter
 * selector. Methods build a new parameter list per call and return whatever the shared dbContext
 * yields. The three lookups omit PlantIdString when it is null or "0", whereas the listing, count
 * and download always send it. The return, pattern and issue ID filters are omitted when
 * Guid.Empty, and the date range is always sent.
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
    /// Carries no state beyond the dbContext from BaseRepository, so calls need no particular
    /// order.
    /// </summary>
    class PatternReturnRegisterRepository : BaseRepository
    {
        public PatternReturnRegisterRepository(DbContext dbContext) : base(dbContext)
        { }

        public DataTable GetAllReturnCode(PatternReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != "0")
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", parameters);
        }

        public DataTable GetPatternCode(PatternReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != "0")
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", parameters);
        }

        public DataTable GetIssueCode(PatternReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != "0")
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", parameters);
        }

        /// <summary>
        /// Selector 13 is the paged listing; paging inputs go through as given, and each of the
        /// three ID filters narrows the query only when set.
        /// </summary>
        public DataTable GetPatternReturnData(PatternReturnRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.PatternReturnId != Guid.Empty)
                parameters.Add(new Parameter("@PatternReturnId", obj.PatternReturnId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.PatternIssueId != Guid.Empty)
                parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // Unlike the lookups, PlantIdString is sent here as is, with no null or "0" check.
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", parameters);
        }

        public async Task<int> GetTotalPatternReturnData(PatternReturnRegisterRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.PatternReturnId != Guid.Empty)
                parameters.Add(new Parameter("@PatternReturnId", obj.PatternReturnId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.PatternIssueId != Guid.Empty)
                parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            
            // ReturnValue direction makes this entry receive the procedure's RETURN value instead
            // of sending an input.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("PatternReturn", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selector 33 takes the same filters as the count call and no paging inputs, so the
        /// download is not limited to one page.
        /// </summary>
        public DataTable GetPatternReturnDataDownload(PatternReturnRegisterRequestContext obj)
        {
             
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 33));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.PatternReturnId != Guid.Empty)
                parameters.Add(new Parameter("@PatternReturnId", obj.PatternReturnId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.PatternIssueId != Guid.Empty)
                parameters.Add(new Parameter("@PatternIssueId", obj.PatternIssueId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", parameters);
        }
    }
}
