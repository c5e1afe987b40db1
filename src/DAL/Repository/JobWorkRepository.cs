/*
 * Wraps the job work stored procedures for job out, job return, rate contracts, job work loss,
 * consumed material and related reports behind typed methods that return a DataTable, a DataSet or
 * an integer. Every data method builds a fresh List<Parameter>. It adds the required values and
 * only those optional filters that are set, then passes the list to the inherited dbContext. The
 * call is either a tabular stored procedure call or a call whose integer comes back through an
 * @ReturnValue entry. Several procedures are shared by many methods, and only the integer
 * @Parameter value sent with them tells those calls apart, so a selector number has meaning only
 * together with its procedure name. Register screens use three calls with matching filters: one
 * page, a total count and an unpaged download. Methods use only local lists and the context, so
 * they can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DAL.Models;
using CommonUtilities;

namespace DAL
{
    /// <summary>
    /// This will handles the JOBORDER Table and its child table
    /// </summary>
    internal class JobWorkRepository : BaseRepository
    {
        /// <summary>
        /// The context is handed to BaseRepository; the dbContext member that every method here
        /// calls is reached through that base class and is not declared in this one.
        /// </summary>
        public JobWorkRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// This method gets  JOBOUT Details
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="castingId"></param>
        /// <param name="customerId"></param>
        /// <param name="processId"></param>
        /// <param name="showHeatWise"></param>
        /// <param name="showHeatCode"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <param name="showInMatrix"></param>
        /// <returns></returns>
        public DataTable GetItemWiseJobOutAndJobReturnDetail(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, Guid processId,
            bool showHeatWise, bool showHeatCode, int entityId, string plantId, bool showInMatrix)
        {
            // No @Parameter selector is sent, because in this class only this method calls
            // JobWorkReport, and it does so with a set of named inputs of its own.
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@JODateFrom", startDate));
            parameterList.Add(new Parameter("@JODateTo", endDate));

            // Both display switches are always sent, even when false, as is showInMatrix further
            // down.
            parameterList.Add(new Parameter("@ShowHeatCodewise", showHeatCode));
            parameterList.Add(new Parameter("@ShowHeatwise", showHeatWise));
            // An id equal to Guid.Empty means no filter, and the parameter is left out entirely.
            // For example, a call with only customerId set sends @CustomerID but neither
            // @CastingID nor @ProcessId.
            if (castingId != Guid.Empty)
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (customerId != Guid.Empty)
                parameterList.Add(new Parameter("@CustomerID", customerId));
            if (processId != Guid.Empty)
                parameterList.Add(new Parameter("@ProcessId", processId));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@showInMatrix", showInMatrix));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JobWorkReport", parameterList);
        }

        /// <summary>
        /// Reads selector 13 of SP_JobOut. UnblockFromRateContract sends the same number to
        /// Rate_Contract, so each selector must be read against its own procedure.
        /// </summary>
        public DataTable GetJobOutNumberDate(bool isPending, int entityId, string plantId, int pageType, DateTime DateFrom, DateTime DateTo)
        {
            List<Parameter> parameterList = new List<Parameter>();

            parameterList.Add(new Parameter("@Parameter", 13));
            parameterList.Add(new Parameter("@IsPending", isPending));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@PageType", pageType));

            // DateTime.MinValue marks "no date". A caller that passes default(DateTime) for either
            // bound omits that parameter, so the range can be left open at one end.
            if (DateFrom != DateTime.MinValue)
                parameterList.Add(new Parameter("@DateFrom", DateFrom));
            if (DateTo != DateTime.MinValue)
                parameterList.Add(new Parameter("@DateTo", DateTo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        /// <summary>
        /// Uses the same SP_JobOut procedure with selector 24 and only the entity and plant scope;
        /// no paging, dates or pending flag are sent.
        /// </summary>
        public DataTable GetJobOutNOAndDate(int entityId, string plantId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 24));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        #region JobWork Payment Report

        /// <summary>
        /// This method gets the JobWork Payment Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="castingId"></param>
        /// <param name="customerId"></param>
        /// <param name="jobId"></param>
        /// <param name="castingName"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetJobWorkPaymentReport(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, long jobId, string castingName, int entityId, string plantId, Guid ProcessId)
        {
            // Both report dates are required and always sent, while every filter added below them
            // is optional.
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@JODateFrom", startDate));
            parameterList.Add(new Parameter("@JODateTo", endDate));
            if (castingId != Guid.Empty)
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (ProcessId != Guid.Empty)
                parameterList.Add(new Parameter("@ProcessId", ProcessId));
            if (customerId != Guid.Empty)
                parameterList.Add(new Parameter("@CustomerID", customerId));
            // A jobId of 0 drops the @Joid filter; any other value, including a negative one, is
            // sent as is.
            if (jobId != 0)
                parameterList.Add(new Parameter("@Joid", jobId));
            // Both null and "" skip the casting name filter, because string.IsNullOrEmpty is true
            // for either.
            if (!string.IsNullOrEmpty(castingName))
                parameterList.Add(new Parameter("@CastingName", castingName));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JobWorkPayment", parameterList);
        }
        #endregion JobWork Payment Report

        #region Rate Contract Methods

        /// <summary>
        /// First of three calls over RateContract_Register that share one filter set. Selector 1
        /// here returns one page using pageNumber, pageSize and initialLoad. Selector 2 in
        /// GetRateContractDetailsTotalRecords returns the row count, and selector 3 in
        /// GetRateContractDetailsDownload is sent without paging inputs. A filter changed here must
        /// be changed the same way in the other two, or the pager's count and the download would
        /// cover different rows than the page.
        /// </summary>
        public DataTable GetRateContractDetails(int pageNumber, int pageSize, int initialLoad, Guid supplierId, Guid processId, string castingName, Guid castingId, int isAll, int block, int entityId, string plantId, string psPageName, Guid bomId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 1));
            parameterList.Add(new Parameter("@PageNumber", pageNumber));
            parameterList.Add(new Parameter("@PageSize", pageSize));
            parameterList.Add(new Parameter("@InitialLoad", initialLoad));
            // Guid filters are added only when the IsNullOrEmpty extension returns false; isAll,
            // block and the scope values after them are sent unconditionally.
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingId", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (!string.IsNullOrEmpty(castingName))
                parameterList.Add(new Parameter("@CastingName", castingName));
            parameterList.Add(new Parameter("@IsAll", isAll));
            parameterList.Add(new Parameter("@Block", block));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@PageName", psPageName));
            // The same castingId is sent a second time under the name @ItemId, under the same
            // condition, so both names are present or both are absent.
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ItemId", castingId));
            if (!bomId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@BomId", bomId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RateContract_Register", parameterList);
        }

        public int GetRateContractDetailsTotalRecords(Guid supplierId, Guid processId, string castingName, Guid castingId, int isAll, int block, int entityId, string plantId, string psPageName, Guid bomId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 2));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingId", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (!string.IsNullOrEmpty(castingName))
                parameterList.Add(new Parameter("@CastingName", castingName));
            parameterList.Add(new Parameter("@IsAll", isAll));
            parameterList.Add(new Parameter("@Block", block));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@PageName", psPageName));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ItemId", castingId));
            if (!bomId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@BomId", bomId));
            // Every int-returning method here adds this ReturnValue-direction entry, which carries
            // no input value, before calling GetResultFromReturnParameter with the procedure name.
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("RateContract_Register", parameterList);
        }

        /// <summary>
        /// Export over RateContract_Register with selector 3. No page number, page size or
        /// initialLoad is sent; the filters follow the same conditions as the page and count calls.
        /// </summary>
        public DataTable GetRateContractDetailsDownload(Guid supplierId, Guid processId, string castingName, Guid castingId, int isAll, int block, int entityId, string plantId, string psPageName, Guid bomId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 3));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingId", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (!string.IsNullOrEmpty(castingName))
                parameterList.Add(new Parameter("@CastingName", castingName));
            parameterList.Add(new Parameter("@IsAll", isAll));
            parameterList.Add(new Parameter("@Block", block));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));

            parameterList.Add(new Parameter("@PageName", psPageName));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ItemId", castingId));
            if (!bomId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@BomId", bomId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RateContract_Register", parameterList);
        }

        public int DeleteFromRateContract(Guid rateContractId, int deletedBy, DateTime deletedOn)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 12));
            parameterList.Add(new Parameter("@RateContract_ID", rateContractId));
            parameterList.Add(new Parameter("@DeletedBy", deletedBy));
            parameterList.Add(new Parameter("@DeletedOn", deletedOn));

            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });

            return dbContext.GetResultFromReturnParameter("Rate_Contract", parameterList);
        }

        /// <summary>
        /// Unblock sends only the contract id with selector 13 of Rate_Contract; unlike
        /// DeleteFromRateContract, no user or timestamp is passed.
        /// </summary>
        public int UnblockFromRateContract(Guid rateContractId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 13));
            parameterList.Add(new Parameter("@RateContract_ID", rateContractId));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Rate_Contract", parameterList);
        }

        /// <summary>
        /// Selector 28 of Rate_Contract, scoped by entity, plant string and page name. None of the
        /// three values is checked for emptiness before it is added.
        /// </summary>
        public DataTable GetPendingRateContractRegister(int entityId, string plantId, string pageName)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 28));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@PageName", pageName));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameterList);
        }
        #endregion

        #region JonWork Loss Data Register

        public DataTable GetJonWorkLossDataRegister(Guid castingId, int metalId, int joId, Guid supplierId, int entityId, string plantId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 35));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (metalId != 0)
                parameterList.Add(new Parameter("@MetalId", metalId));
            if (joId != 0)
                parameterList.Add(new Parameter("@JOID", joId));

            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }
        #endregion

        #region JobOut Methods

        /// <summary>
        /// Page query of the job out register, selector 1 of Job_Out_Register.
        /// GetJobOutDetailsTotalRecords (selector 2) and GetJobOutDetailsDownload (selector 3) take
        /// the same filters without paging and must add them under the same conditions, so the
        /// count shown beside a page matches its rows. The date range is always sent here, with no
        /// MinValue check.
        /// </summary>
        public DataTable GetJobOutDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId,
            Guid supplierId, Guid processId, DateTime startDate,
            DateTime endDate, bool jobOutStatus, bool showAll, int giPage, int seriesId, int entityId, string plantId, Guid itemId, Guid bomId, Guid poId
            , bool isCancel, int batchId, string heatCode)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 1));
            parameterList.Add(new Parameter("@PageNumber", pageNumber));
            parameterList.Add(new Parameter("@PageSize", pageSize));
            parameterList.Add(new Parameter("@InitialLoad", initialLoad));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            // When showAll is true, jobOutStatus is ignored and @IsReturn is not sent at all. Only
            // when showAll is false does the status reach the procedure, while @ShowAll is sent in
            // both cases.
            if (!showAll)
                parameterList.Add(new Parameter("@IsReturn", jobOutStatus));
            parameterList.Add(new Parameter("@ShowAll", showAll));
            parameterList.Add(new Parameter("@gi_Page", giPage));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            // seriesId, like batchId below, treats 0 as "not set" and is then left out.
            // GetJobReturnDetails, by contrast, always sends its series id.
            if (seriesId != 0)
                parameterList.Add(new Parameter("@SeriesId", seriesId));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));

            // itemId is sent under the name @FromItemId and bomId under @BOM_Id, rather than the
            // @ItemId and @BomId names used by the rate contract calls.
            if (!itemId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@FromItemId", itemId));

            if (!bomId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@BOM_Id", bomId));

            if (!poId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@PurchaseOrderID", poId));
            // isCancel is always sent, true or false, while heatCode is skipped when it is null or
            // empty.
            parameterList.Add(new Parameter("@IsCancel", isCancel));
            if (batchId != 0)
                parameterList.Add(new Parameter("@BatchId", batchId));
            if (!string.IsNullOrEmpty(heatCode))
                parameterList.Add(new Parameter("@HeatCode", heatCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Job_Out_Register", parameterList);
        }

        public int GetJobOutDetailsTotalRecords(Guid castingId, Guid supplierId, Guid processId, DateTime startDate, DateTime endDate, bool jobOutStatus, bool showAll, int giPage, int seriesId, int entityId, string plantId, Guid itemId, Guid bomId, Guid poId, bool isCancel, int batchId, string heatCode)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 2));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            if (!showAll)
                parameterList.Add(new Parameter("@IsReturn", jobOutStatus));
            parameterList.Add(new Parameter("@ShowAll", showAll));
            parameterList.Add(new Parameter("@gi_Page", giPage));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (seriesId != 0)
                parameterList.Add(new Parameter("@SeriesId", seriesId));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));

            if (!itemId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@FromItemId", itemId));

            if (!bomId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@BOM_Id", bomId));

            if (!poId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@PurchaseOrderId", poId));
            parameterList.Add(new Parameter("@IsCancel", isCancel));
            if (batchId != 0)
                parameterList.Add(new Parameter("@BatchId", batchId));
            if (!string.IsNullOrEmpty(heatCode))
                parameterList.Add(new Parameter("@HeatCode", heatCode));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Job_Out_Register", parameterList);
        }

        /// <summary>
        /// Export of the job out register using selector 3 of Job_Out_Register. It sends no paging
        /// inputs and follows the same filter rules as the page and count calls.
        /// </summary>
        public DataTable GetJobOutDetailsDownload(Guid castingId, Guid supplierId, Guid processId, DateTime startDate, DateTime endDate, bool jobOutStatus, bool showAll, int giPage, int seriesId, int entityId, string plantId, Guid itemId, Guid bomId, Guid poId
            , bool isCancel, int batchId, string heatCode)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 3));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            if (!showAll)
                parameterList.Add(new Parameter("@IsReturn", jobOutStatus));
            parameterList.Add(new Parameter("@ShowAll", showAll));
            parameterList.Add(new Parameter("@gi_Page", giPage));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (seriesId != 0)
                parameterList.Add(new Parameter("@SeriesId", seriesId));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));


            if (!itemId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@FromItemId", itemId));

            if (!bomId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@BOM_Id", bomId));

            if (!poId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@PurchaseOrderId", poId));
            parameterList.Add(new Parameter("@IsCancel", isCancel));
            if (batchId != 0)
                parameterList.Add(new Parameter("@BatchId", batchId));
            if (!string.IsNullOrEmpty(heatCode))
                parameterList.Add(new Parameter("@HeatCode", heatCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Job_Out_Register", parameterList);
        }

        /// <summary>
        /// Despite the Check prefix, this returns the DataTable from SP_JobOut selector 18 rather
        /// than an integer status.
        /// </summary>
        public DataTable CheckJobReturnGenetare(long joId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 18));
            parameterList.Add(new Parameter("@JOID", joId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }


        /// <summary>
        /// Integer check for a single job out id through SP_JobOut selector 29, read from the
        /// procedure's return value.
        /// </summary>
        public int CheckPOPrepared(long joId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 29));
            parameterList.Add(new Parameter("@JOID", joId));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobOut", parameterList);
        }

        public int DeleteFromJobOut(int giPage, int jobOrderEnable, long joId, int deletedBy, DateTime deletedOn, bool heatFlag, bool isCastCodeEnable, bool batchwiseFlag, bool isCancel)
        {
            List<Parameter> parameterList = new List<Parameter>();
            // For a giPage outside 0 to 2, none of these branches adds a @Parameter entry, and the
            // later checks route the call to SP_JobWorkTransfer.
            if (giPage == 0)
            {
                parameterList.Add(new Parameter("@Parameter", 6));
            }
            else if (giPage == 1)
            {
                parameterList.Add(new Parameter("@Parameter", 7));
                parameterList.Add(new Parameter("@JOBORDERENABLE", jobOrderEnable));
            }
            else if (giPage == 2)
            {
                parameterList.Add(new Parameter("@Parameter", 45));
                parameterList.Add(new Parameter("@IsBatchWise", batchwiseFlag));
            }
            // These five values are added for every giPage value, after whatever the branch above
            // added.
            parameterList.Add(new Parameter("@JOID", joId));
            parameterList.Add(new Parameter("@DeletedBy", deletedBy));
            parameterList.Add(new Parameter("@DeletedOn", deletedOn));
            parameterList.Add(new Parameter("@HeatFlag", heatFlag));
            parameterList.Add(new Parameter("@IsCastCodeEnable", isCastCodeEnable));
            // The same giPage test decides both @IsCancel and the target procedure, so the
            // variants that send the cancel flag are exactly the ones that go to SP_JobOut.
            if (giPage == 0 || giPage == 2)
                parameterList.Add(new Parameter("@IsCancel", isCancel));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            if (giPage == 0 || giPage == 2)
                return dbContext.GetResultFromReturnParameter("SP_JobOut", parameterList);
            else
                return dbContext.GetResultFromReturnParameter("SP_JobWorkTransfer", parameterList);
        }

        /// <summary>
        /// Selector 7 of SP_JobOut keyed by the job out id; GetCastingDetailsOfJobReturn sends the
        /// same number to SP_JobReturn with a return id instead.
        /// </summary>
        public DataTable GetCastingDetailsOfJobOut(long joId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 7));
            parameterList.Add(new Parameter("@JOID", joId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        /// <summary>
        /// The invoice check for a job out goes to SP_JobWorkTransfer with selector 10, not to
        /// SP_JobOut. CheckInvoicePreparedForJobReturn does the return-side check in SP_JobReturn.
        /// </summary>
        public int CheckInvoicePrepared(long joId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 10));
            parameterList.Add(new Parameter("@JOID", joId));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobWorkTransfer", parameterList);
        }

        /// <summary>
        /// Challan data comes from SP_JobOut selector 12, with isCastCodeEnable and entityId always
        /// sent alongside the job out id.
        /// </summary>
        public DataTable GetJobDetailsReportChallan(long joId, bool isCastCodeEnable, int entityId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 12));
            parameterList.Add(new Parameter("@JOID", joId));
            parameterList.Add(new Parameter("@IsCastCodeEnable", isCastCodeEnable));
            parameterList.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        /// <summary>
        /// Same job out id as the challan call above, but selector 36 of SP_JobOut, with no other
        /// inputs.
        /// </summary>
        public DataTable GetJobOutGSTDetailsReportChallan(long joId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 36));
            parameterList.Add(new Parameter("@JOID", joId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }
        #endregion

        #region Job Return Methods

        /// <summary>
        /// Selector 11 of SP_JobReturn, scoped only by the entity and the plant string.
        /// </summary>
        public DataTable GetJobReturnNumber(int entityId, string plantId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 11));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobReturn", parameterList);
        }

        /// <summary>
        /// Page query of the job return register, selector 1 of Job_Return_Register.
        /// GetJobReturnDetailsTotalRecords (selector 2) mirrors these filters for the count. JRID
        /// and JOID treat 0 as "not set" and are then left out.
        /// </summary>
        public DataTable GetJobReturnDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId,
            Guid supplierId, Guid processId, long JRID, long JOID, DateTime startDate, DateTime endDate, int entityId, string plantId, int SeriesId,
            int batchId, string heatCode)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 1));
            parameterList.Add(new Parameter("@PageNumber", pageNumber));
            parameterList.Add(new Parameter("@PageSize", pageSize));
            parameterList.Add(new Parameter("@InitialLoad", initialLoad));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (JRID != 0)
                parameterList.Add(new Parameter("@JRID", JRID));
            if (JOID != 0)
                parameterList.Add(new Parameter("@JOID", JOID));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            // SeriesId is sent even when it is 0, unlike the job out register, which drops a zero
            // series id. A change here must be matched in the count method.
            parameterList.Add(new Parameter("@SeriesId", SeriesId));
            if (batchId != 0)
                parameterList.Add(new Parameter("@BatchId", batchId));
            if (!string.IsNullOrEmpty(heatCode))
                parameterList.Add(new Parameter("@HeatCode", heatCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Job_Return_Register", parameterList);
        }

        public int GetJobReturnDetailsTotalRecords(Guid castingId, Guid supplierId, Guid processId, long jrId, long joId, DateTime startDate, DateTime endDate, int entityId, string plantId, int SeriesId, int batchId, string heatCode)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 2));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (jrId != 0)
                parameterList.Add(new Parameter("@JRID", jrId));
            if (joId != 0)
                parameterList.Add(new Parameter("@JOID", joId));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@SeriesId", SeriesId));
            if (batchId != 0)
                parameterList.Add(new Parameter("@BatchId", batchId));
            if (!string.IsNullOrEmpty(heatCode))
                parameterList.Add(new Parameter("@HeatCode", heatCode));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Job_Return_Register", parameterList);
        }


        public DataTable GetJobReturnDetailsDownload(int withOutHeat, Guid castingId, Guid supplierId, Guid processId, long jrId, long joId, DateTime startDate, DateTime endDate, int entityId, string plantId, int itcTable, int SeriesId, int batchId, string heatCode)
        {
            List<Parameter> parameterList = new List<Parameter>();
            if (withOutHeat == 0)
                parameterList.Add(new Parameter("@Parameter", 1));
            else
                parameterList.Add(new Parameter("@Parameter", 2));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            if (!castingId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@CastingID", castingId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierID", supplierId));
            if (!processId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ProcessID", processId));
            if (jrId != 0)
                parameterList.Add(new Parameter("@JRID", jrId));
            if (joId != 0)
                parameterList.Add(new Parameter("@JOID", joId));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@ITCTable", itcTable));
            parameterList.Add(new Parameter("@SeriesId", SeriesId));
            if (batchId != 0)
                parameterList.Add(new Parameter("@BatchId", batchId));
            if (!string.IsNullOrEmpty(heatCode))
                parameterList.Add(new Parameter("@HeatCode", heatCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ITCReport", parameterList);
        }

        public int CheckInvoicePreparedForJobReturn(long jrId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 19));
            parameterList.Add(new Parameter("@JRID", jrId));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobReturn", parameterList);
        }

        /// <summary>
        /// Selector 6 of SP_JobReturn, the same number the job out delete sends to SP_JobOut for
        /// giPage 0. heatFlag and isCastCodeEnable are sent as given, and there is no page-type
        /// branching here.
        /// </summary>
        public int DeleteFromJobReturn(long jrId, int deletedBy, DateTime deletedOn, bool heatFlag, bool isCastCodeEnable)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 6));
            parameterList.Add(new Parameter("@JRID", jrId));
            parameterList.Add(new Parameter("@DeletedBy", deletedBy));
            parameterList.Add(new Parameter("@DeletedOn", deletedOn));
            parameterList.Add(new Parameter("@HeatFlag", heatFlag));
            parameterList.Add(new Parameter("@IsCastCodeEnable", isCastCodeEnable));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobReturn", parameterList);
        }

        /// <summary>
        /// Selector 7 of SP_JobReturn keyed by the return id; it pairs with
        /// GetCastingDetailsOfJobOut on the job out side.
        /// </summary>
        public DataTable GetCastingDetailsOfJobReturn(long jrId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 7));
            parameterList.Add(new Parameter("@JRID", jrId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobReturn", parameterList);
        }

        /// <summary>
        /// Process list from Rate_Contract selector 29; it needs only the entity id, with no plant
        /// or supplier input.
        /// </summary>
        public DataTable GetProcessNameFromRateContract(int entityId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 29));
            parameterList.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameterList);
        }

        public DataTable GetItemFromRateContract(Guid suppliedId, Guid processId, int entityId, int plantId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 30));
            parameterList.Add(new Parameter("@SupplierID", suppliedId));
            parameterList.Add(new Parameter("@processId", processId));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@PlantId", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameterList);
        }

        /// <summary>
        /// Selector 31 of Rate_Contract, narrowed by supplier, process and item; no plant value is
        /// sent.
        /// </summary>
        public DataTable GetBOMFromRateContract(Guid supplierId, Guid itemId, Guid processId, int entityId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 31));
            parameterList.Add(new Parameter("@SupplierID", supplierId));
            parameterList.Add(new Parameter("@processId", processId));
            parameterList.Add(new Parameter("@ItemId", itemId));
            parameterList.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameterList);
        }

        public DataTable GetBomTransDetail(Guid bomId, int plantId, int entityId, bool heatFlag)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 43));
            parameterList.Add(new Parameter("@BOM_Id", bomId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@HeatFlag", heatFlag));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        /// <summary>
        /// Selector 24 of SP_JobReturn, not the selector 24 of SP_JobOut that GetJobOutNOAndDate
        /// reads. jobWorkFromPO is always sent.
        /// </summary>
        public DataTable GetJobTransDetail(int joTranseId, bool jobWorkFromPO)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 24));
            parameterList.Add(new Parameter("@JoTranseId", joTranseId));
            parameterList.Add(new Parameter("@JOBWORKFROMPO", jobWorkFromPO));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobReturn", parameterList);
        }

        public int CheckItemIsReadyForReturn(Guid itemId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 30));
            parameterList.Add(new Parameter("@PatternId", itemId));

            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobReturn", parameterList);
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable, so every result table produced by selector 36
        /// for this inward id reaches the caller.
        /// </summary>
        public DataSet GetJobReturnDetailForEdit(Guid inwardId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 36));
            parameterList.Add(new Parameter("@Inward_Id", inwardId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_JobReturn", parameterList);
        }

        /// <summary>
        /// Selector 38 of SP_JobReturn. It sends the transaction id and the jobWorkFromPO flag that
        /// GetJobTransDetail sends, plus the two approval flags and editTime, all without checks.
        /// </summary>
        public DataTable GetPoForJobReturn(int joTranseId, bool jobWorkFromPO, bool isApprove, bool isFinalApprove, int editTime)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 38));
            parameterList.Add(new Parameter("@JoTranseId", joTranseId));
            parameterList.Add(new Parameter("@JOBWORKFROMPO", jobWorkFromPO));
            parameterList.Add(new Parameter("@Approve", isApprove));
            parameterList.Add(new Parameter("@FinalApprove", isFinalApprove));
            parameterList.Add(new Parameter("@EditTime", editTime));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobReturn", parameterList);
        }
        #endregion

        #region Job Out Consumed

        /// <summary>
        /// This method select JobOut Consumed material Details        
        /// </summary>
        /// <param name="plantId"></param>
        /// <param name="entityId"></param>
        /// <param name="supplierId"></param>
        /// <param name="joId"></param>
        /// <param name="itemId"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>

        public DataTable GetJobOutConsumedMaterial(string plantId, int entityId, Guid supplierId, int joId, Guid itemId, DateTime dateFrom, DateTime dateTo, Guid JOBOrderID, string PageName = null)
        {
            // SP_JOBOUTCONSUMEDMATERIAL takes named inputs with no selector. The date range is
            // always sent, while a joId of 0 and any unset Guid are left out.
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            if (joId != 0)
                parameterList.Add(new Parameter("@JOID", joId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierId", supplierId));
            if (!itemId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@ItemId", itemId));
            parameterList.Add(new Parameter("@DateFrom", dateFrom));
            parameterList.Add(new Parameter("@DateTo", dateTo));
            // PageName defaults to null and is added even then, unlike GetJRNO_JobReturn_Register,
            // which leaves out a null page name.
            parameterList.Add(new Parameter("@PageName", PageName));
            if (!JOBOrderID.IsNullOrEmpty())
                parameterList.Add(new Parameter("@JOBOrderID", JOBOrderID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JOBOUTCONSUMEDMATERIAL", parameterList);
        }

        /// <summary>
        /// Consumed item list from Rate_Contract selector 33, scoped by the entity only.
        /// </summary>
        public DataTable GetJobOutConsumedItem(int entityId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 33));
            parameterList.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Rate_Contract", parameterList);
        }

        /// <summary>
        /// This method gets all Item for  consumed
        /// </summary>
        /// <param name="joTranseId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAllItemForConsumed(int joTranseId, int entityId)
        {
            // Selector 48 of SP_JobOut; neither the transaction id nor the entity id is checked
            // before it is added.
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 48));
            parameterList.Add(new Parameter("@JOTranseID", joTranseId));
            parameterList.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        /// <summary>
        /// Get Item Stock
        /// </summary>
        /// <param name="plantId"></param>
        /// <param name="itemID"></param>
        /// <param name="isHeatFlag"></param>
        /// <returns></returns>
        public DataTable GetItemStockForConsumed(int plantId, Guid itemID, int entityId, bool isHeatFlag)
        {
            // Stock lookup through SP_JobOut selector 49. The int plantId goes under @PlantId and
            // the item id under @CastingId.
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 49));
            parameterList.Add(new Parameter("@PlantId", plantId));
            parameterList.Add(new Parameter("@CastingId", itemID));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@HeatFlag", isHeatFlag));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }

        /// <summary>
        ///  Get Batch Detail of Joout Item
        /// </summary>
        /// <param name="joTranseId"></param>
        /// <returns></returns>
        public DataTable GetJobOutItemBatchDetail(int joTranseId)
        {
            // Batch details come from SP_JobReturn selector 47, keyed only by the job out
            // transaction id.
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 47));
            parameterList.Add(new Parameter("@JoTranseId", joTranseId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobReturn", parameterList);
        }
        #endregion

        public DataTable GetJobOutItemValue(Guid itemId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 21));
            parameterList.Add(new Parameter("@CastingID", itemId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_FGRate", parameterList);
        }

        /// <summary>
        /// Selector 51 of SP_JobOut; SP_JobReturn uses the same number for
        /// CheckJobworkLossForJobReturn.
        /// </summary>
        public DataTable GetOtherItemCode(int entityId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 51));
            parameterList.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JobOut", parameterList);
        }
        #region Report
        public DataTable GetJobOutANDJobReturnTransaction(Guid castingId, string plantId, int entityId, DateTime fromDate, DateTime toDate, Guid supplierId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@CastingId", castingId));
            parameterList.Add(new Parameter("@FromDate", fromDate));
            parameterList.Add(new Parameter("@ToDate", toDate));
            parameterList.Add(new Parameter("@PlantId", plantId));
            if (!supplierId.IsNullOrEmpty())
                parameterList.Add(new Parameter("@SupplierId", supplierId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JOBOUTANDJOBRETURN_TRANSACTION", parameterList);
        }

        public DataTable GetRate(Guid castingId, string plantId, int entityId, DateTime fromDate, DateTime toDate)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@CastingId", castingId));
            parameterList.Add(new Parameter("@FromDate", fromDate));
            parameterList.Add(new Parameter("@ToDate", toDate));
            parameterList.Add(new Parameter("@PlantId", plantId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JOBOUTANDJOBRETURN_TRANSACTION", parameterList);
        }
        #endregion
        /// <summary>
        /// All six values are sent unchecked, so a null PageName or Type is still added to the
        /// list.
        /// </summary>
        public DataTable JobReturnComboFill(bool isPending, int entityId, string plantId, int pageType, string PageName, string Type)
        {
            List<Parameter> parameterList = new List<Parameter>();

            parameterList.Add(new Parameter("@IsPending", isPending));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@PageType", pageType));
            parameterList.Add(new Parameter("@PageName", PageName));
            parameterList.Add(new Parameter("@Type", Type));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JobReturnRegister_ComboFill", parameterList);
        }

        public DataTable GetJRNO_JobReturn_Register(int entityId, string plantId, DateTime fromDate, DateTime toDate, string pageName)
        {
            List<Parameter> parameterList = new List<Parameter>();

            parameterList.Add(new Parameter("@EntityID", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@FromDate", fromDate));
            parameterList.Add(new Parameter("@ToDate", toDate));
            if (pageName != null)
                parameterList.Add(new Parameter("@PageName", pageName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JRNO_JobReturn_Register", parameterList);
        }

        /// <summary>
        /// Follows the same MinValue rule as GetJobOutNumberDate: an unset bound is left out. For
        /// example, passing fromDate with a default toDate gives a range that is open at the end.
        /// </summary>
        public DataTable GetJONO_JobReturn_Register(bool isPending, int entityId, string plantId, int pageType, DateTime fromDate, DateTime toDate)
        {
            List<Parameter> parameterList = new List<Parameter>();

            parameterList.Add(new Parameter("@IsPending", isPending));
            parameterList.Add(new Parameter("@EntityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@PageType", pageType));

            if (fromDate != DateTime.MinValue)
                parameterList.Add(new Parameter("@FromDate", fromDate));
            if (toDate != DateTime.MinValue)
                parameterList.Add(new Parameter("@ToDate", toDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "JONO_JobReturn_Register", parameterList);
        }

        #region ITC
        /// <summary>
        /// Selector 3 of Job_Return_Register, read here for ITC 5C data. The job return download
        /// does not use this selector; it goes to ITCReport instead. The dates are always sent.
        /// </summary>
        public DataTable GetJobReturnDetailsforITC5C(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 3));
            parameterList.Add(new Parameter("@DateFrom", startDate));
            parameterList.Add(new Parameter("@DateTo", endDate));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Job_Return_Register", parameterList);
        }

        /// <summary>
        /// Selector 4 of Job_Return_Register, with the date range and both approval flags always
        /// sent.
        /// </summary>
        public DataTable GetInvoiceNoforITC5C(int entityId, string plantId, DateTime dateFrom, DateTime dateTo, bool isApprove, bool isApproveFinal)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 4));
            parameterList.Add(new Parameter("@entityId", entityId));
            parameterList.Add(new Parameter("@PlantIdString", plantId));
            parameterList.Add(new Parameter("@DateFrom", dateFrom));
            parameterList.Add(new Parameter("@DateTo", dateTo));
            parameterList.Add(new Parameter("@IsApprove", isApprove));
            parameterList.Add(new Parameter("@IsApproveFinal", isApproveFinal));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Job_Return_Register", parameterList);
        }
        #endregion

        public int CheckJobworkLossForJobReturn(long jrId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 51));
            parameterList.Add(new Parameter("@JRID", jrId));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobReturn", parameterList);
        }

        /// <summary>
        /// SP_JONumberFilter takes named inputs, and each optional input has its own "unset" test.
        /// Ids use Guid.Empty, both date pairs use DateTime.MinValue, and castingName uses
        /// String.Empty. jOID is sent even when 0, and reportType is always sent.
        /// </summary>
        public DataTable GetJoNo(Guid customerID, DateTime joDateFrom, DateTime joDateTo, int jOID, Guid castingID, string castingName, string plantIdString, int entityId, Guid processId, Guid supplierId, Guid itemId, DateTime dateFrom, DateTime dateTo, string reportType)
        {
            List<Parameter> parameterList = new List<Parameter>();

            if (customerID != Guid.Empty)
                parameterList.Add(new Parameter("@CustomerID", customerID));
            if (joDateFrom != DateTime.MinValue)
                parameterList.Add(new Parameter("@JoDateFrom", joDateFrom));
            if (joDateTo != DateTime.MinValue)
                parameterList.Add(new Parameter("@JoDateTo", joDateTo));
            parameterList.Add(new Parameter("@JOID", jOID));
            if (castingID != Guid.Empty)
                parameterList.Add(new Parameter("@CastingID", castingID));
            // Only the exact empty string skips this filter. A null castingName is not equal to
            // String.Empty, so @CastingName is added with a null value.
            if (castingName != String.Empty)
                parameterList.Add(new Parameter("@CastingName", castingName));

            parameterList.Add(new Parameter("@PlantIdString", plantIdString));
            if (processId != Guid.Empty)
                parameterList.Add(new Parameter("@ProcessId", processId));
            parameterList.Add(new Parameter("@EntityId", entityId));

            if (supplierId != Guid.Empty)
                parameterList.Add(new Parameter("@SupplierId", supplierId));
            if (itemId != Guid.Empty)
                parameterList.Add(new Parameter("@ItemId", itemId));
            if (dateFrom != DateTime.MinValue)
                parameterList.Add(new Parameter("@DateFrom", dateFrom));
            if (dateTo != DateTime.MinValue)
                parameterList.Add(new Parameter("@DateTo", dateTo));
            parameterList.Add(new Parameter("@ReportType", reportType));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_JONumberFilter", parameterList);
        }


        public DataTable GetHeatNo_JobOut(int parameter, int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            List<Parameter> parameterList = new List<Parameter>();

            parameterList.Add(new Parameter("@EntityID", EntityID));
            // Each nullable date is skipped when it is null and also when it equals
            // DateTime.MinValue, so either way of saying "no date" leaves that bound out.
            if (FromDate != null && FromDate != DateTime.MinValue)
                parameterList.Add(new Parameter("@FromDate", FromDate));
            if (ToDate != null && ToDate != DateTime.MinValue)
                parameterList.Add(new Parameter("@ToDate", ToDate));
            parameterList.Add(new Parameter("@parameter", parameter));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "HeatNo_HC_JobWork", parameterList);
        }

        /// <summary>
        /// SP_JobOut selector 55 keyed by the transaction id, which is taken as a long here, while
        /// the other transaction-id methods in this class take an int.
        /// </summary>
        public int CheckRouteChange(long joTransId)
        {
            List<Parameter> parameterList = new List<Parameter>();
            parameterList.Add(new Parameter("@Parameter", 55));
            parameterList.Add(new Parameter("@JOTranseID", joTransId));
            parameterList.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("SP_JobOut", parameterList);
        }
    }
}
