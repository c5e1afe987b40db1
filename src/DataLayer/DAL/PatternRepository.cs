/*
 * Runs stored procedures for patterns, core boxes, dies and tool life, and hands their result sets
 * back as DataTable or DataSet objects. Each method builds its own parameter list, sends it
 * through the shared dbContext and returns the result without reshaping it. Several procedures
 * serve more than one method, and the fixed number in @Parameter is the only thing that tells
 * those calls apart. Optional filters are left off the parameter list instead of being sent as
 * blank values. The methods keep no state between calls, so they can be called in any order.
 */
using CommonUtilities;
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace DAL
{
    /// <summary>
    /// Internal, so only code in the same assembly can create it. Every method here queries the
    /// dbContext that the constructor hands to BaseRepository.
    /// </summary>
    internal class PatternRepository : BaseRepository
    {
        #region Constructor

        /// <summary>
        /// The context is stored by the base class, and each query below goes through it.
        /// </summary>
        public PatternRepository(DbContext dbContext) : base(dbContext) { }
        #endregion


        #region GetIssuedPatternCode

        #region Reports

        /// <summary>
        /// Get Pattern Code Which is Issued Or Not
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetIssuedPatternCode(int entityId, string plantId)
        {
            // Runs the PatterIssue procedure with selector 28, entity and plant string, with no
            // optional filters. GetCoreBoxInPattern (24) and GetCoreBoxIssueDetailByPatternId (26)
            // call the same procedure with other selectors.
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 28));
            lstParam.Add(new Parameter("@entityId", entityId));
            lstParam.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", lstParam);
        }

        #endregion

        #region GetPatternCode
        /// <param name="patternCodeRequestContext"></param>
        /// <returns></returns>
        public DataTable GetPatternCode(PatternCodeRequestContext patternCodeRequestContext)
        {
            // Selector 8 on Pattern_Master, the procedure that GetCoreBoxPattern (2),
            // GetPatternListWithPlantMapping (22), GetBlockPattern (23), GetPatternDieCode (51)
            // and GetMoldPlanPattern (64) also call.
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 8));
            // @CastingId is added only when the IsNullOrEmpty extension rejects the value and it
            // also differs from Guid.Empty. Otherwise the parameter is left off the call, so the
            // procedure receives no casting filter.
            if (!patternCodeRequestContext.CastingId.IsNullOrEmpty() && patternCodeRequestContext.CastingId != Guid.Empty)
                lstParam.Add(new Parameter("@CastingId", patternCodeRequestContext.CastingId));
            if (!patternCodeRequestContext.CustomerId.IsNullOrEmpty() && patternCodeRequestContext.CustomerId != Guid.Empty)
                lstParam.Add(new Parameter("@CustomerId", patternCodeRequestContext.CustomerId));
            // A null or empty CastingName leaves @CastingName off the call. A value such as
            // "Housing" is passed through unchanged.
            if (!string.IsNullOrEmpty(patternCodeRequestContext.CastingName) && patternCodeRequestContext.CastingName != "")
                lstParam.Add(new Parameter("@CastingName", patternCodeRequestContext.CastingName));
            // Entity and plant scope are always sent, even when none of the optional filters above
            // were added.
            lstParam.Add(new Parameter("@entityId", patternCodeRequestContext.EntityId));
            lstParam.Add(new Parameter("@plantIdString", patternCodeRequestContext.PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", lstParam);
        }
        #endregion

        #region GetCoreBoxInPattern
        /// <summary>
        /// Created For REturn Pattern
        /// </summary>
        /// <param name="patternId"></param>
        /// <returns></returns>
        public DataTable GetCoreBoxInPattern(Guid patternId)
        {
            // Uses PatterIssue with selector 24. The pattern id is sent whatever its value.
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 24));
            lstParam.Add(new Parameter("@PatternId", patternId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", lstParam);
        }
        #endregion

        #region GetPatternIssueDetailByPatternId
        /// <param name="patternId"></param>
        /// <returns></returns>
        public DataTable GetPatternIssueDetailByPatternId(Guid patternId, int entityId, string plantId,Guid customerId)
        {
            // Calls a procedure that gets no @Parameter selector, so the list holds only the
            // filters below.
            var lstParam = new List<Parameter>();

            // With an empty pattern id, @PatternId is omitted and the call is filtered only by
            // entity, plant and, if given, customer.
            if (!patternId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@PatternId", patternId));

            lstParam.Add(new Parameter("@entityId", entityId));
            lstParam.Add(new Parameter("@PlantIdString", plantId));

            // The customer filter follows the same rule: it is sent only when the extension
            // reports a non-empty value.
            if (!customerId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@CustomerId", customerId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternDieTranscationReport", lstParam);
        }
        #endregion

        #region GetCoreBoxIssueDetailByPatternId
        /// <param name="coreBoxId"></param>
        /// <returns></returns>
        public DataTable GetCoreBoxIssueDetailByPatternId(Guid coreBoxId, int entityId, string plantId)
        {
            var lstParam = new List<Parameter>();
            // Selector 26 on PatterIssue. Unlike the pattern-issue report, the core box id is sent
            // unconditionally.
            lstParam.Add(new Parameter("@Parameter", 26));
            lstParam.Add(new Parameter("@CoreBoxID", coreBoxId));
            lstParam.Add(new Parameter("@entityId", entityId));
            lstParam.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatterIssue", lstParam);
        }
        #endregion
        #region GetPatternReturnDetails
        /// <summary>
        /// Created For REturn Pattern
        /// </summary>
        /// <param name="patternIssueTransId"></param>
        /// <returns></returns>
        public DataTable GetPatternReturnDetails(Guid patternIssueTransId)
        {
            var lstParam = new List<Parameter>();
            // Selector 22 on PatternReturn. The transaction id is added only when it is non-empty,
            // so an empty id calls the procedure with the selector alone.
            lstParam.Add(new Parameter("@Parameter", 22));
            if (!patternIssueTransId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@PatternIssueTransId", patternIssueTransId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", lstParam);
        }
        public DataTable GetCoreBoxReturnDetails(Guid coreIssueTransId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 23));
            if (!coreIssueTransId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@PatternIssueTransId", coreIssueTransId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternReturn", lstParam);
        }
        #endregion

        #region GetPatternAgeReport
        /// <param name="patternId"></param>
        /// <param name="customerId"></param>
        /// <param name="beforeDays"></param>
        /// <returns></returns>
        public DataTable GetPatternAgeReport(Guid patternId, Guid customerId, int beforeDays, int entityId, string plantId)
        {
            var lstParam = new List<Parameter>();
            // Calls PatternAgeReport, which takes no selector. Pattern and customer filters are
            // each optional and are tested on their own.
            if (!patternId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@PatternID", patternId));
            if (!customerId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@CustomerID", customerId));
            // Zero means no day limit and leaves @BeforeDays off the call. Any other value,
            // negative ones included, is sent as given: 30 goes through as 30.
            if (beforeDays != 0)
                lstParam.Add(new Parameter("@BeforeDays", beforeDays));
            lstParam.Add(new Parameter("@entityId", entityId));
            lstParam.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternAgeReport", lstParam);
        }
        #endregion

        #region GetPatternAmortiseCostReportData
        /// <param name="patternId"></param>
        /// <param name="customerId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetPatternAmortiseCostReportData(Guid patternId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            // Calls PatternAmortiseCostReport. Pattern and customer are optional filters.
            var lstParam = new List<Parameter>();
            if (!patternId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@PatternID", patternId));
            if (!customerId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@CustomerID", customerId));
            // The date range, entity and plant are always sent. The dates are passed as given,
            // with no check that the start date comes before the end date.
            lstParam.Add(new Parameter("@StartDate", startDate));
            lstParam.Add(new Parameter("@EndDate", endDate));
            lstParam.Add(new Parameter("@entityId", entityId));
            lstParam.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PatternAmortiseCostReport", lstParam);
        }
        #endregion

        #region GetPlanningWisePatternListReportData
        /// <param name="patternId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="isMelting"></param>
        /// <returns></returns>
        public DataTable GetPlanningWisePatternListReportData(Guid patternId, DateTime startDate, DateTime endDate, bool isMelting, int entityId, string plantId)
        {
            var lstParam = new List<Parameter>();
            // Calls PlanningWisePatternList. Only the pattern filter is optional; the melting flag
            // and the date range are always sent.
            if (!patternId.IsNullOrEmpty()) { lstParam.Add(new Parameter("@PatternID", patternId)); }
            lstParam.Add(new Parameter("@IsMelting", isMelting));
            lstParam.Add(new Parameter("@StartDate", startDate));
            lstParam.Add(new Parameter("@EndDate", endDate));
            lstParam.Add(new Parameter("@entityId", entityId));
            lstParam.Add(new Parameter("@plantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PlanningWisePatternList", lstParam);
        }
        #endregion

        #region GetPatternLogDetails
        /// <param name="patternId"></param>
        /// <returns></returns>
        public DataTable GetPatternLogDetails(Guid patternId)
        {
            var lstParam = new List<Parameter>();
            // Calls ReportPatternLog with no entity or plant scope. An empty pattern id calls the
            // procedure with no parameters at all.
            if (!patternId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@PatternId", patternId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPatternLog", lstParam);
        }
        #endregion
        #endregion

        #region GetPatternCodeFromCastingId
        /// <param name="castingId"></param>
        /// <returns></returns>
        public DataTable GetPatternCodeFromCastingId(Guid castingId)
        {
            var lstParam = new List<Parameter>();
            // Looks the pattern code up through Order_Master with selector 30. An empty casting id
            // leaves @castingId off the call.
            lstParam.Add(new Parameter("@Parameter", 30));
            if (!castingId.IsNullOrEmpty())
                lstParam.Add(new Parameter("@castingId", castingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Order_Master", lstParam);
        }
        #endregion


        /// <summary>
        /// Calls the PendingProduction procedure with selector 1, scoped by entity and plant.
        /// </summary>
        public DataTable GetDieCode(int entityId, string plantId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 1));
            lstParam.Add(new Parameter("@EntityId", entityId));
            lstParam.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PendingProduction", lstParam);
        }
        /// <summary>
        /// Calls the ProductionReport procedure with selector 10, scoped by entity and plant.
        /// </summary>
        public DataTable GetPattern(int entityId, string plantId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 10));
            lstParam.Add(new Parameter("@EntityId", entityId));
            lstParam.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ProductionReport", lstParam);
        }

        #region GetPatternMethodCard
        /// <param name="patternId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataSet GetPatternMethodCard(Guid patternId, int entityId, bool isActive)
        {
            // Returns a DataSet, so every result set that SPPatternCardReport produces comes back,
            // not just the first. All three parameters are always sent, including an empty pattern
            // id.
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@PatternId", patternId));
            lstParam.Add(new Parameter("@EntityID", entityId));
            lstParam.Add(new Parameter("@IfActive", isActive));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SPPatternCardReport", lstParam);
        }
        #endregion

        /// <summary>
        /// SP_ToolLifeDetail serves three methods: selector 1 here, 2 in GetToolData and 3 in
        /// InsertToolLife.
        /// </summary>
        public DataTable GetTool(int entityId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 1));
            lstParam.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ToolLifeDetail", lstParam);
        }
        public DataTable GetToolData(int entityId, Guid id, bool reportId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 2));
            if (!id.IsNullOrEmpty())
                lstParam.Add(new Parameter("@Id", id));
            lstParam.Add(new Parameter("@EntityId", entityId));
            lstParam.Add(new Parameter("@ReportPara", reportId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ToolLifeDetail", lstParam);
        }


        /// <summary>
        /// Serializes the rows to XML and passes them as one string parameter, then returns the
        /// integer status that the procedure hands back as its return value.
        /// </summary>
        public int InsertToolLife(DataTable DtTool, int createdBy)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 3));
            string xml = "";
            // A null or empty table leaves @Tool off the call, so the procedure runs with only the
            // selector and @CreatedBy.
            if (DtTool != null && DtTool.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    // WriteXml names each row element after TableName, so renaming the table fixes
                    // the element name the procedure reads. The rename stays on the caller's table
                    // after the call returns.
                    DtTool.TableName = "Tool";
                    DtTool.WriteXml(sw);
                    xml = sw.ToString();
                    
                }
                // The whole table goes across as a single XML string, not as one parameter per
                // row.
                lstParam.Add(new Parameter("@Tool", xml));

            }
            
            lstParam.Add(new Parameter("@CreatedBy", createdBy));
            // This parameter is marked ReturnValue, so it carries the procedure's RETURN value and
            // not a result set.
            Parameter paramRet = new Parameter();
            paramRet.ParameterName = "@ReturnValue";
            paramRet.Direction = ParameterDirection.ReturnValue;
            lstParam.Add(paramRet);
            // GetResultFromReturnParameter gets the list that holds the return-value parameter,
            // and its integer result is passed straight back to the caller.
            return dbContext.GetResultFromReturnParameter("SP_ToolLifeDetail", lstParam, CommandType.StoredProcedure);
        }

         #region GetPatternIssueReports
        /// <param name="patternIssueId"></param>
        /// <returns></returns>
        public DataSet GetPatternIssueReports(Guid patternIssueId)
        {
            // Calls the PatternIssueReports procedure with no selector and returns a DataSet so
            // that several result sets can come back. The issue id is sent unconditionally.
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@PatternIssueId", patternIssueId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "PatternIssueReports",lstParam);
        }
        #endregion

        #region  GetCoreBoxPattern
        /// <summary>
        /// Pattern_Master with selector 2, scoped by entity and plant.
        /// </summary>
        public DataTable GetCoreBoxPattern(int entityId, string plantId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 2));
            lstParam.Add(new Parameter("@EntityId", entityId));
            lstParam.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", lstParam);
        }
        #endregion

          #region GetAllDieName

        /// <summary>
        /// Die_Retification with selector 2, scoped by entity only. GetAllDieCode uses the same
        /// procedure with selector 1.
        /// </summary>
        public DataTable GetAllDieName(int entityId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 2));
            lstParam.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Die_Retification", lstParam);
        }
        #endregion

        #region GetAllDieCode 

        public DataTable GetAllDieCode(int entityId, string dieName)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 1));
            lstParam.Add(new Parameter("@EntityId", entityId));
            // Only an exactly empty string skips @DieName. Null does not equal string.Empty, so a
            // null name is still added as a parameter.
            if (dieName != string.Empty)
                lstParam.Add(new Parameter("@DieName", dieName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Die_Retification", lstParam);
        }
        #endregion
        
        #region Get Block Pattern
        public DataTable GetBlockPattern(Guid customerId, string castingName, Guid castingId, int entityId, string plantId, long planMasterId, int fromPlantId, int isMoldAvailOnly, long toPlantId, bool IsOnlyPattern)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 23));
            if (customerId != Guid.Empty)
            {
                lstParam.Add(new Parameter("@CustomerId", customerId));
            }
            if (castingName != null && castingName != "")
            {
                lstParam.Add(new Parameter("@CastingName", castingName));
            }
            
            if (castingId != Guid.Empty)
            {
                lstParam.Add(new Parameter("@CastingId", castingId));
            }
            lstParam.Add(new Parameter("@EntityId", entityId));

            // A non-zero source plant replaces the plant string. With fromPlantId 5 and plantId
            // "1,2", @PlantIdString becomes "5". With fromPlantId 0 it stays "1,2".
            if (fromPlantId != 0)
            {
                lstParam.Add(new Parameter("@PlantIdString", fromPlantId.ToString()));
            }
            else
            {
                lstParam.Add(new Parameter("@PlantIdString", plantId.ToString()));
            }
            // The destination plant is sent as a string and only when it is non-zero. 0 leaves
            // @ToPlantId off the call.
            if (toPlantId != 0)
            {
                lstParam.Add(new Parameter("@ToPlantId", toPlantId.ToString()));
            }
            lstParam.Add(new Parameter("@PlanMasterID", planMasterId));
           
            // Only the value 1 adds @IsMoldAvailOnly. 0, 2 or any other value leaves the parameter
            // off.
            if (isMoldAvailOnly == 1)
                lstParam.Add(new Parameter("@IsMoldAvailOnly", isMoldAvailOnly));
            lstParam.Add(new Parameter("@IsOnlyPattern", IsOnlyPattern));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", lstParam);
        }
        #endregion
        #region Get Mold Plan Pattern
        public DataTable GetMoldPlanPattern(Guid customerId, string castingName, Guid castingId, int entityId, string plantId, long planMasterId,int fromPlantId, int isMoldAvailOnly, long toPlantId)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 64));
            if (customerId != Guid.Empty)
            {
                lstParam.Add(new Parameter("@CustomerId", customerId));
            }
            if (castingName != null && castingName != "")
            {
                lstParam.Add(new Parameter("@CastingName", castingName));
            }

            if (castingId != Guid.Empty)
            {
                lstParam.Add(new Parameter("@CastingId", castingId));
            }
            lstParam.Add(new Parameter("@EntityId", entityId));
            
            // The plant rule matches GetBlockPattern: a non-zero fromPlantId replaces plantId in
            // @PlantIdString.
            if (fromPlantId != 0)
            {
                lstParam.Add(new Parameter("@PlantIdString", fromPlantId.ToString()));
            }
            else
            {
                lstParam.Add(new Parameter("@PlantIdString", plantId.ToString()));
            }
            if (toPlantId != 0)
            {
                lstParam.Add(new Parameter("@ToPlantId", toPlantId.ToString()));
            }
            lstParam.Add(new Parameter("@PlanMasterID", planMasterId));

            if (isMoldAvailOnly == 1)
                lstParam.Add(new Parameter("@IsMoldAvailOnly", isMoldAvailOnly));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", lstParam);
        }
        #endregion

        #region GetPatternListWithPlantMapping
        /// <summary>
        /// Pattern_Master with selector 22. Page type, edit flag and plant string are always sent.
        /// </summary>
        public DataTable GetPatternListWithPlantMapping(int entityId, int pageType, bool isEdit, string plantIdString)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 22));
            lstParam.Add(new Parameter("@EntityId", entityId));
            lstParam.Add(new Parameter("@pagetype", pageType));
            lstParam.Add(new Parameter("@IsEdit", isEdit));
            lstParam.Add(new Parameter("@PlantIdString", plantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", lstParam);
        }
        #endregion

        #region Get_DieCode
        /// <summary>
        /// Sends only selector 22 to Die_Master, with no entity or plant scope, so the result is
        /// not narrowed by either.
        /// </summary>
        public DataTable Get_DieCode()
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 22));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Die_Master", lstParam);
        }
        
        #endregion


        #region GetPatternDieCode

        /// <summary>
        /// Pattern_Master with selector 51. The customer, casting name and casting id filters are
        /// optional, while entity and plant string are always sent.
        /// </summary>
        public DataTable GetPatternDieCode(CoreRegisterRequestContext obj)
        {
            var lstParam = new List<Parameter>();
            lstParam.Add(new Parameter("@Parameter", 51));
            // Guid.Empty means no filter here. The test is a direct comparison and does not go
            // through the IsNullOrEmpty extension.
            if(obj.CustomerId != Guid.Empty)
                lstParam.Add(new Parameter("@CustomerId",obj.CustomerId));
            if (obj.CastingName != null && obj.CastingName !="")
                lstParam.Add(new Parameter("@CastingName",obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                lstParam.Add(new Parameter("@CastingId", obj.CastingId));
            lstParam.Add(new Parameter("@EntityId", obj.EntityId));
            lstParam.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", lstParam);
        }
        #endregion
    }
  
  
}
