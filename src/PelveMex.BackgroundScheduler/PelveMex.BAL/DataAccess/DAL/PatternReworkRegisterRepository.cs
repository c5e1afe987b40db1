/*
 * Drives stored procedure calls for a pattern and core rework register, mostly against
 * PatternRework, plus an employee lookup in HRPayRoll and a core lookup in PatternInspection. The
 * register listing, its count and its download share one filter set: PatternId and CoreId when not
 * Guid.Empty, EmployeeID when positive, and IsPatternOrCore, the date range, entity and plant on
 * every call. Single-record calls take PatternReworkID, sent only when set, together with
 * IsPatternOrCore; the report variant also sends IsPatternOrDieCasting and returns a DataSet.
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
    /// Keeps nothing but the dbContext inherited from BaseRepository; each method builds and sends
    /// its own parameter list.
    /// </summary>
    class PatternReworkRegisterRepository : BaseRepository
    {
        public PatternReworkRegisterRepository(DbContext dbContext) : base(dbContext)
        { }

        /// <summary>
        /// Uses only EntityID from the request; any other fields set on it have no effect on this
        /// lookup.
        /// </summary>
        public DataTable GetALLInActiveEmployeeDetail(PatternReworkRegisterRequestContext obj)
        {
            List<Parameter> dbparameter = new List<Parameter>();
            dbparameter.Add(new Parameter("@Parameter", 13));
            dbparameter.Add(new Parameter("@EntityID", obj.EntityID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HRPayRoll",dbparameter);
        }

        /// <summary>
        /// Selector 4 is the paged listing; IsPatternOrCore is sent on every call alongside the
        /// optional pattern, employee and core filters, and paging inputs are forwarded unchecked.
        /// </summary>
        public DataTable GetPatternReworkMasterDetail(PatternReworkRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            // A zero or negative EmployeeID leaves @EmployeeID out entirely.
            if (obj.EmployeeID > 0)
                parameters.Add(new Parameter("@EmployeeID", obj.EmployeeID));
            if (obj.CoreId != Guid.Empty)
                parameters.Add(new Parameter("@CoreId", obj.CoreId));
            parameters.Add(new Parameter("@IsPatternOrCore", obj.IsPatternOrCore));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternRework", parameters);
        }

        public async Task<int> GetTotalPatternReworkMasterDetail(PatternReworkRegisterRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.EmployeeID > 0)
                parameters.Add(new Parameter("@EmployeeID", obj.EmployeeID));
            if (obj.CoreId != Guid.Empty)
                parameters.Add(new Parameter("@CoreId", obj.CoreId));
            parameters.Add(new Parameter("@IsPatternOrCore", obj.IsPatternOrCore));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            
            // The ReturnValue direction means this entry receives the procedure's RETURN value
            // rather than supplying an input.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("PatternRework", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Goes to the PatternInspection procedure with selector 15 and sends PatternId even when
        /// it is Guid.Empty, unlike the register calls that skip an empty PatternId.
        /// </summary>
        public DataTable GetCoreRecordByPatternId(PatternReworkRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternInspection", parameters);
        }
        /// <summary>
        /// With an empty PatternReworkID only the selector 7 and IsPatternOrCore are sent.
        /// </summary>
        public DataTable GetPatternReworkTransactionData(PatternReworkRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            if (obj.PatternReworkID != Guid.Empty)
                parameters.Add(new Parameter("@PatternReworkID", obj.PatternReworkID));
            parameters.Add(new Parameter("@IsPatternOrCore", obj.IsPatternOrCore));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternRework", parameters);
        }

        /// <summary>
        /// Selector 9 applies the count call's filters without paging inputs, so no page bounds are
        /// passed.
        /// </summary>
        public DataTable GetPatternReworkMasterDetailDownload(PatternReworkRegisterRequestContext obj)
        {
             
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.EmployeeID > 0)
                parameters.Add(new Parameter("@EmployeeID", obj.EmployeeID));
            if (obj.CoreId != Guid.Empty)
                parameters.Add(new Parameter("@CoreId", obj.CoreId));
            parameters.Add(new Parameter("@IsPatternOrCore", obj.IsPatternOrCore));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternRework", parameters);
        }

        /// <summary>
        /// Returns a DataSet so every table the procedure yields for selector 11 reaches the
        /// caller, and adds IsPatternOrDieCasting, which no other method here sends.
        /// </summary>
        public DataSet GetPatternReworkReportDetail(PatternReworkRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            if (obj.PatternReworkID != Guid.Empty)
                parameters.Add(new Parameter("@PatternReworkID", obj.PatternReworkID));
            parameters.Add(new Parameter("@IsPatternOrCore", obj.IsPatternOrCore));
            parameters.Add(new Parameter("@IsPatternOrDieCasting", obj.IsPatternOrDieCasting));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PatternRework", parameters);
        }
    }
}
