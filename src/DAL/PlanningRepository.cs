/*
 * Wraps the stored-procedure calls behind procurement and production planning. Each public method
 * builds a fresh list of named Parameter objects from its arguments or from a
 * PlanningRequestContext, then passes the list to the dbContext inherited from BaseRepository.
 * Several procedures (BOQ, Sp_DayWisePlanning, SP_PlanningReason) are shared among methods, which
 * tell them apart only by the code they send in @Parameter. Reads come back as a DataSet or
 * DataTable. Writes come back as an int, either read from a ReturnValue-direction parameter or
 * returned by the insert, update and delete helpers. The methods keep no state of their own
 * between calls.
 */
using CommonUtilities;
using Dal.Models.Request;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Internal, so only code in this assembly can create it; every query goes through the
    /// dbContext given to the constructor.
    /// </summary>
    internal class PlanningRepository : BaseRepository
    {
        public PlanningRepository(DbContext dbContext): base(dbContext)
        {

        }

        /// <summary>
        /// Returns every result set of BOQ for code 17 as a DataSet; isPlan is passed straight
        /// through, so plan and non-plan lists come from the same call.
        /// </summary>
        public DataSet GetPurchaseProcurementCheckList(DateTime startDate, DateTime endDate, bool isPlan)
        {
            List<Parameter> paremeters = new List<Parameter> {
                new Parameter("@Parameter", 17),
                new Parameter("@StartDate", startDate),
                new Parameter("@EndDate", endDate),
                new Parameter("@IsPlan", isPlan)
            };


            return base.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "BOQ", paremeters);
        }

        /// <summary>
        /// Ids for which the IsNullOrEmpty extension holds and null or empty strings are left out
        /// of the call. The dates, entity, plant string and approval flag are always sent.
        /// </summary>
        public DataTable GetPurchaseProcurementDetails(bool isPlanningWise, System.Guid castingId, string castingName,
            System.Guid itemId,
            string rateType,
            DateTime startDate,
            DateTime endDate,
            int entityId,
            string plantId,
            System.Guid itemGroupId,
            System.Guid itemSubGroupId,
            System.Guid itemTypeId,
            bool OrderApprovalRequire)
        {
            List<Parameter> paremeters = new List<Parameter>();

            if (!castingId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@CastingId", castingId));

            if (!itemId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@PurchaseItemId", itemId));

            if (!string.IsNullOrEmpty(castingName))
                paremeters.Add(new Parameter("@CastingName", castingName));

            // The rate type goes out under the name @Rate.
            if (!string.IsNullOrEmpty(rateType))
                paremeters.Add(new Parameter("@Rate", rateType));

            paremeters.Add(new Parameter("@StartDate", startDate));
            paremeters.Add(new Parameter("@EndDate", endDate));
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlantIdString", plantId));
            if (!itemGroupId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@PurchaseItemGroupId", itemGroupId));
            if (!itemSubGroupId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@PurchaseItemSubGroupId", itemSubGroupId));
            if (!itemTypeId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@PurchaseItemTypeId", itemTypeId));

            paremeters.Add(new Parameter("@OrderApprovalRequire", OrderApprovalRequire));
            // isPlanningWise picks one of two report procedures; both receive the identical
            // parameter list built above.
            if (isPlanningWise)
                return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPurchaseProcurementPlanningPlanningWise", paremeters);
            else
                return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportPurchaseProcurementPlanningWithoutPlanningWise", paremeters);
        }

        public int InsertProcurementData(int TypeId, int RateId, System.Guid CastingID, DateTime FromDate, DateTime ToDate, int CreatedBy, int EntityId, string XmlProcurementDtl)
        {
            List<Parameter> paremeters = new List<Parameter> {
                new Parameter("@Parameter", 20),
                new Parameter("@TypeId", TypeId),
                new Parameter("@RateId",RateId),
                new Parameter("@CastingID",CastingID),
                new Parameter("@FromDate", FromDate),
                new Parameter("@ToDate", ToDate),
                new Parameter("@CreatedBy", CreatedBy),
                new Parameter("@EntityId", EntityId),
                new Parameter("@XmlProcurementDtl", XmlProcurementDtl)
            };

            // The ReturnValue-direction parameter carries no input value; the int from
            // GetResultFromReturnParameter is handed back to the caller unchanged.
            paremeters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });

            return base.dbContext.GetResultFromReturnParameter("BOQ", paremeters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// Uses the same return-value pattern as InsertProcurementData with BOQ code 21, sending
        /// only the entity.
        /// </summary>
        public int CheckTodayDateProcurement(int EntityId)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 21),
                new Parameter("@EntityId", EntityId)
            };

            paremeters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });

            return base.dbContext.GetResultFromReturnParameter("BOQ", paremeters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// PageNumber and PageSize are passed on unchecked, so zero or negative values reach BOQ
        /// code 22 as given.
        /// </summary>
        public DataTable GetProcurementRegisterDataList(DateTime startDate, DateTime endDate, int EntityId, int PageNumber, int PageSize)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 22),
                new Parameter("@StartDate", startDate),
                new Parameter("@EndDate", endDate),
                new Parameter("@EntityId", EntityId),
                new Parameter("@PageNumber", PageNumber),
                new Parameter("@PageSize", PageSize)
            };

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOQ", paremeters);
        }

        /// <summary>
        /// Reads the download rows for one ProcurementMstID through BOQ code 23.
        /// </summary>
        public DataTable GetProcurementDownloadData(int ProcurementMstID)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 23),
                new Parameter("@ProcurementMstID", ProcurementMstID)
            };

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BOQ", paremeters);
        }

        public int DeleteProcurementData(int ProcurementMstID)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 24),
                new Parameter("@ProcurementMstID", ProcurementMstID)
            };

            paremeters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });

            return base.dbContext.GetResultFromReturnParameter("BOQ", paremeters, CommandType.StoredProcedure);
        }

        public DataTable GetMonthPlaningDetails(int entityId, DateTime planStartDate, DateTime planEndDate)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@EntityId", entityId));
            paremeters.Add(new Parameter("@PlanStartDate", planStartDate));
            paremeters.Add(new Parameter("@PlanEndDate", planEndDate));
            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageSchedulingPlanning", paremeters);
        }

        /// <summary>
        /// Optional filters are skipped when left at their empty value: Guid.Empty ids, metalId 0,
        /// null or empty metalType, and an empty castingName. Code 1, the date range, entity and
        /// plant string are always sent.
        /// </summary>
        public DataTable MoldLineWisePlanningAnalysis(Guid customerId, Guid castingId, int metalId, string metalType,
          string castingName, DateTime dateFrom, DateTime dateTo, int entityId, string plantIdString)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));

            if (customerId != Guid.Empty)
                paremeters.Add(new Parameter("@CustomerID", (customerId)));

            if (castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingID", (castingId)));

            if (metalId != 0)
                paremeters.Add(new Parameter("@MetalID", (metalId)));

            if (metalType != null && metalType != string.Empty)
                paremeters.Add(new Parameter("@MetalType", (metalType)));

            if (castingName != string.Empty)
                paremeters.Add(new Parameter("@CastingName", (castingName)));


            paremeters.Add(new Parameter("@DateFrom", ((dateFrom))));
            paremeters.Add(new Parameter("@DateTo", (dateTo)));

            paremeters.Add(new Parameter("@EntityId", (entityId)));
            paremeters.Add(new Parameter("@PlantIdString", (plantIdString)));



            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MoldLineWisePlanningAnalysis", paremeters);
        }

        /// <summary>
        /// Reads all result sets of Sp_DayWisePlanning code 44 for one plant and plan window;
        /// Active and MoldPlanAuto are taken from the context as they are.
        /// </summary>
        public DataSet GetMoldSheetDataForDailyMoldPlan(PlanningRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 44),
                new Parameter("@EntityId", obj.EntityId),
                new Parameter("@PlantId", obj.PlantId),
                new Parameter("@PlanDate", obj.PlanDate),
                new Parameter("@EndDate", obj.EndDate),
                new Parameter("@Active", obj.Active),
                new Parameter("@MoldPlanAuto",obj.MoldPlanAuto)
            };

            return base.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Sp_DayWisePlanning", paremeters);
        }

        public DataTable GetSleeveAndRiserReqForDailyMoldPlan(PlanningRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // IsMeltOrMold sends code 48 when true and 46 when false; the five parameters that
            // follow are the same either way.
            if (obj.IsMeltOrMold)
                paremeters.Add(new Parameter("@Parameter", 48));
            else
                paremeters.Add(new Parameter("@Parameter", 46));

            paremeters.Add(new Parameter("@EndDate", obj.EndDate));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));
            paremeters.Add(new Parameter("@PlanDate", obj.PlanDate));
            paremeters.Add(new Parameter("@MoldPlanAuto", obj.MoldPlanAuto));

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_DayWisePlanning", paremeters);
        }

        public DataTable GetMoldCorePlanningReportDetails(PlanningRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            string spName = string.Empty;
            paremeters.Add(new Parameter("@Date", obj.StartDate));
            paremeters.Add(new Parameter("@ToDate", obj.EndDate));
            paremeters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@PlantId", obj.PlantId));

            // The two traceability flags are added only for report type 1, so only the mold report
            // call receives them.
            if (obj.ReportType == 1)
            {
                paremeters.Add(new Parameter("@ProcessEntryStartFromMolding", obj.ProcessEntryStartFromMolding));
                paremeters.Add(new Parameter("@SinglePieceCastingTraceability", obj.SinglePieceCastingTraceability));
            }

            // ReportType 1 runs MoldPlanningReport and 2 runs CorePlanningReport, both with the
            // five common parameters added above.
            if (obj.ReportType == 1)
            {
                spName = "MoldPlanningReport";
            }
            else if (obj.ReportType == 2)
            {
                spName = "CorePlanningReport";
            }

            return base.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, spName, paremeters);
        }

        /// <summary>
        /// Returns every result set of DailyPlanningReport for one start date, entity and plant.
        /// </summary>
        public DataSet DailyPlanningDetails(PlanningRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@StartDate", obj.StartDate),
                new Parameter("@EntityId", obj.EntityId),
                new Parameter("@PlantId", obj.PlantId)
            };

            return base.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "DailyPlanningReport", paremeters);

        }

        public async Task<int> CheckPlanningUsed(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
             {
                 new Parameter("@Parameter", 45)
             };
           if (!string.IsNullOrEmpty(context.ALLPLANMASTERID))
                paremeters.Add(new Parameter("@AllPlanMasterID", context.ALLPLANMASTERID));

            var Parameterstring = GetParameterString(paremeters);

            // Added after GetParameterString runs, so the formatted text lists only the input
            // parameters.
            paremeters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });

            return await base.dbContext.GetResultFromReturnParameterAsync("Sp_DayWisePlanning", paremeters, CommandType.StoredProcedure);

        }

        public static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder sbParameterString = new StringBuilder();
            foreach (Parameter paramter in parameters)

            {
                sbParameterString.AppendLine(string.Format("{0}: {1}", paramter.ParameterName, paramter.Value));

            }

            return sbParameterString.ToString();
        }

        public async Task<DataTable> GetPlanningDetailAsync(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter> {
                new Parameter("@Parameter", 42),
                new Parameter("@PlanMasterID",context.ALLPLANMASTERID)
            };

            return await base.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DayWisePlanning", paremeters);
        }

        /// <summary>
        /// Looks up rows by BATCHNO through code 2 of the Production procedure.
        /// </summary>
        public async Task<DataTable> FetchProductionBatchno(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                new Parameter("@BatchNo",context.BATCHNO)
            };
            return await base.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", paremeters);
        }

        /// <summary>
        /// The five reason methods share SP_PlanningReason: code 1 searches, 5 checks duplicates, 2
        /// inserts, 3 updates and 4 deletes. This search filters by plan type and entity.
        /// </summary>
        public async Task<DataTable> SearchPlanningReasons(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                 new Parameter("@PlanType", context.PLAN_TYPE),
                new Parameter("@EntityID",context.EntityId)
            };

            return await base.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_PlanningReason", paremeters);
        }

        /// <summary>
        /// Sends ReasonID along with Reason, PlanType and EntityID; the returned table is handed
        /// back as is for the caller to inspect.
        /// </summary>
        public async Task<DataTable> CheckDuplicatePlanningReason(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
            {
                new Parameter("@Parameter", 5),
                new Parameter("@ReasonID", context.REASON_ID),
                new Parameter("@Reason",context.REASON),
                new Parameter("@PlanType", context.PLAN_TYPE),
                new Parameter("@EntityID",context.EntityId)
            };

            return await base.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_PlanningReason", paremeters);
        }

        public async Task<int> InsertPlanningReason(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
                {
                     new Parameter("@Parameter", 2),
                    new Parameter("@Reason", context.REASON),
                     new Parameter("@PlanType", context.PLAN_TYPE),
                    new Parameter("@EntityID",context.EntityId)
                };

            // The int from InsertAsync is returned unchanged, and ConfigureAwait(false) lets the
            // continuation run off the caller's context.
            return await base.dbContext.InsertAsync("SP_PlanningReason", paremeters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }

        /// <summary>
        /// Update sends only the new text and ReasonID; plan type and entity are not passed.
        /// </summary>
        public async Task<int> UpdatePlanningReason(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
                {
                    new Parameter("@Parameter", 3),
                    new Parameter("@Reason", context.REASON),
                    new Parameter("@ReasonID", context.REASON_ID)
                };

            return await base.dbContext.UpdateAsync("SP_PlanningReason", paremeters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }

        /// <summary>
        /// Delete identifies the row by ReasonID alone.
        /// </summary>
        public async Task<int> DeletePlanningReason(PlanningRequestContext context)
        {
            List<Parameter> paremeters = new List<Parameter>
                {
                      new Parameter("@Parameter", 4),
                    new Parameter("@ReasonID", context.REASON_ID)
                };

            return await base.dbContext.DeleteAsync("SP_PlanningReason", paremeters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }
    }
}
