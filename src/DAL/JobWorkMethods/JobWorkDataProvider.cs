/*
 * Exposes job-work operations (job-out, job-return, rate contracts, consumed material, loss and
 * challan data) by handing every argument, unchanged and in the same order, to one
 * JobWorkRepository held in a field and returning its result as is. Nothing here validates,
 * converts, caches or catches, so null handling, defaults and errors all come from the repository.
 * Listing screens use three sibling calls that share one filter list: a paged fetch, a
 * total-record count and an unpaged download.
 */
using System;
using System.Data;

namespace DAL
{
    public sealed class JobWorkDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned only by the constructor; with no null check, a null repository shows up as a
        /// NullReferenceException at the first forwarded call, not when the provider is built.
        /// </summary>
        JobWorkRepository jobWorkRepository;
        /// <summary>
        /// Internal, so only code in this assembly can create a provider and choose which
        /// repository it wraps.
        /// </summary>
        internal JobWorkDataProvider(JobWorkRepository jobWorkRepository)
        {
            this.jobWorkRepository = jobWorkRepository;
        }
        /// <summary>
        /// showHeatWise, showHeatCode and showInMatrix reach the repository exactly as given;
        /// nothing here checks that startDate precedes endDate or that the Guid filters are
        /// non-empty.
        /// </summary>
        public DataTable GetItemWiseJobOutAndJobReturnDetail(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId,Guid processId, bool showHeatWise, bool showHeatCode, int entityId, string plantId, bool showInMatrix)
        {
            return jobWorkRepository.GetItemWiseJobOutAndJobReturnDetail(startDate , endDate, castingId, customerId, processId, showHeatWise, showHeatCode, entityId, plantId,showInMatrix);
        }
        public DataTable GetJobOutNumberDate(bool isPending, int entityId, string plantId, int pageType, DateTime DateFrom, DateTime DateTo)
        {
            return jobWorkRepository.GetJobOutNumberDate(isPending, entityId, plantId, pageType, DateFrom, DateTo);
        }
        public DataTable GetJobOutNOAndDate(int entityId, string plantId)
        {
            return jobWorkRepository.GetJobOutNOAndDate(entityId, plantId);
        }
        /// <summary>
        /// jobId is a long and castingName a free-text string next to castingId; both go through
        /// untouched, so how an empty name or a zero id filters is decided by the repository.
        /// </summary>
        public DataTable GetJobWorkPaymentReport(DateTime startDate, DateTime endDate, Guid castingId, Guid customerId, long jobId, string castingName, int entityId, string plantId,Guid processId)
        {
            return jobWorkRepository.GetJobWorkPaymentReport(startDate, endDate, castingId, customerId, jobId, castingName, entityId, plantId, processId);
        }
        /// <summary>
        /// Paged half of the rate-contract listing: pageNumber, pageSize and initialLoad go only to
        /// this call, while the other ten filters match GetRateContractDetailsTotalRecords and
        /// GetRateContractDetailsDownload. When a filter is added or changed, update all three so
        /// the grid, its page count and the export agree.
        /// </summary>
        public DataTable GetRateContractDetails(int pageNumber, int pageSize, int initialLoad, Guid supplierId, Guid processId, string castingName, Guid castingId, int isAll, int block, int entityId, string plantId, string psPageName, Guid bomId)
        {
            return jobWorkRepository.GetRateContractDetails(pageNumber, pageSize, initialLoad, supplierId, processId, castingName, castingId, isAll, block, entityId, plantId, psPageName, bomId);
        }
        public int GetRateContractDetailsTotalRecords(Guid supplierId, Guid processId, string castingName, Guid castingId, int isAll, int block, int entityId, string plantId, string psPageName, Guid bomId)
        {
            return jobWorkRepository.GetRateContractDetailsTotalRecords(supplierId, processId, castingName, castingId, isAll, block, entityId, plantId, psPageName, bomId);
        }
        public DataTable GetRateContractDetailsDownload(Guid supplierId, Guid processId, string castingName, Guid castingId, int isAll, int block, int entityId, string plantId, string psPageName, Guid bomId)
        {
            return jobWorkRepository.GetRateContractDetailsDownload(supplierId, processId, castingName, castingId, isAll, block, entityId, plantId, psPageName, bomId);
        }
        /// <summary>
        /// The caller supplies who deleted and when; deletedOn is forwarded as given, so its clock
        /// and time zone are the caller's choice. The int result is the repository's and is not
        /// interpreted here.
        /// </summary>
        public int DeleteFromRateContract(Guid rateContractId, int deletedBy, DateTime deletedOn)
        {
            return jobWorkRepository.DeleteFromRateContract(rateContractId, deletedBy, deletedOn);
        }
        public int UnblockFromRateContract(Guid rateContractId)
        {
            return jobWorkRepository.UnblockFromRateContract(rateContractId);
        }
        public DataTable GetPendingRateContractRegister(int entityId, string plantId, string pageName)
        {
            return jobWorkRepository.GetPendingRateContractRegister(entityId, plantId, pageName);
        }
        public DataTable GetJonWorkLossDataRegister(Guid castingId, int metalId, int joId, Guid supplierId, int entityId, string plantId)
        {
            return jobWorkRepository.GetJonWorkLossDataRegister(castingId, metalId, joId, supplierId, entityId, plantId);
        }
        /// <summary>
        /// Widest paged listing here: pageNumber, pageSize and initialLoad are followed by
        /// seventeen filters that must stay identical in order and type to
        /// GetJobOutDetailsTotalRecords and GetJobOutDetailsDownload. Every argument is positional,
        /// so swapping two of the same type, such as startDate and endDate or two Guids, still
        /// compiles and silently changes the filter.
        /// </summary>
        public DataTable GetJobOutDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId, Guid supplierId, Guid processId, DateTime startDate, DateTime endDate, bool jobOutStatus, bool showAll, int giPage, int seriesId, int entityId, string plantId, Guid itemId, Guid bomId, Guid poId, bool isCancel, int batchId, string heatCode)
        {
            return jobWorkRepository.GetJobOutDetails(pageNumber, pageSize, initialLoad, castingId, supplierId, processId, startDate, endDate, jobOutStatus, showAll, giPage, seriesId, entityId, plantId, itemId, bomId, poId, isCancel, batchId, heatCode);
        }
        public int GetJobOutDetailsTotalRecords(Guid castingId, Guid supplierId, Guid processId, DateTime startDate, DateTime endDate, bool jobOutStatus, bool showAll, int giPage, int seriesId, int entityId, string plantId, Guid itemId, Guid bomId, Guid poId, bool isCancel, int batchId, string heatCode)
        {
            return jobWorkRepository.GetJobOutDetailsTotalRecords(castingId, supplierId, processId, startDate, endDate, jobOutStatus, showAll, giPage, seriesId, entityId, plantId, itemId, bomId, poId, isCancel, batchId, heatCode);
        }
        public DataTable GetJobOutDetailsDownload(Guid castingId, Guid supplierId, Guid processId, DateTime startDate, DateTime endDate, bool jobOutStatus, bool showAll, int giPage, int seriesId, int entityId, string plantId, Guid itemId, Guid bomId, Guid poId, bool isCancel, int batchId, string heatCode)
        {
            return jobWorkRepository.GetJobOutDetailsDownload(castingId, supplierId, processId, startDate, endDate, jobOutStatus, showAll, giPage, seriesId, entityId, plantId, itemId, bomId, poId, isCancel, batchId, heatCode);
        }
        /// <summary>
        /// CheckJobReturnGenetare, CheckPOPrepared and CheckInvoicePrepared are independent calls;
        /// DeleteFromJobOut does not run any of them, so a caller that wants them as guards must
        /// call them first.
        /// </summary>
        public DataTable CheckJobReturnGenetare(long joId)
        {
            return jobWorkRepository.CheckJobReturnGenetare(joId);
        }
        public int CheckPOPrepared(long joId)
        {
            return jobWorkRepository.CheckPOPrepared(joId);
        }
        /// <summary>
        /// isCancel defaults to false; as a C# optional parameter that default is compiled into
        /// each calling site, so changing it here reaches callers only once they are rebuilt. The
        /// other switches, including the ints giPage and jobOrderEnable, are required.
        /// </summary>
        public int DeleteFromJobOut(int giPage, int jobOrderEnable, long joId, int deletedBy, DateTime deletedOn, bool heatFlag, bool isCastCodeEnable, bool batchwiseFlag, bool isCancel = false)
        {
            return jobWorkRepository.DeleteFromJobOut(giPage, jobOrderEnable, joId, deletedBy, deletedOn, heatFlag, isCastCodeEnable, batchwiseFlag, isCancel);
        }
        public DataTable GetCastingDetailsOfJobOut(long joId)
        {
            return jobWorkRepository.GetCastingDetailsOfJobOut(joId);
        }
        public int CheckInvoicePrepared(long joId)
        {
            return jobWorkRepository.CheckInvoicePrepared(joId);
        }
        public DataTable GetJobDetailsReportChallan(long joId, bool isCastCodeEnable, int entityId)
        {
            return jobWorkRepository.GetJobDetailsReportChallan(joId, isCastCodeEnable, entityId);
        }
        public DataTable GetJobOutGSTDetailsReportChallan(long joId)
        {
            return jobWorkRepository.GetJobOutGSTDetailsReportChallan(joId);
        }
        public DataTable GetJobReturnNumber(int entityId, string plantId)
        {
            return jobWorkRepository.GetJobReturnNumber(entityId, plantId);
        }
        /// <summary>
        /// jrId and joId narrow the page to one return or one job-out; the parameter SeriesId keeps
        /// its capital S, which matters to callers that use named arguments.
        /// </summary>
        public DataTable GetJobReturnDetails(int pageNumber, int pageSize, int initialLoad, Guid castingId, Guid supplierId, Guid processId, long jrId, long joId, DateTime startDate, DateTime endDate, int entityId, string plantId, int SeriesId, int batchId, string heatCode)
        {
            return jobWorkRepository.GetJobReturnDetails(pageNumber, pageSize, initialLoad, castingId, supplierId, processId, jrId, joId, startDate, endDate, entityId, plantId, SeriesId, batchId, heatCode);
        }
        public int GetJobReturnDetailsTotalRecords(Guid castingId, Guid supplierId, Guid processId, long jrId, long joId, DateTime startDate, DateTime endDate, int entityId, string plantId, int SeriesId, int batchId, string heatCode)
        {
            return jobWorkRepository.GetJobReturnDetailsTotalRecords(castingId, supplierId, processId, jrId, joId, startDate, endDate, entityId, plantId, SeriesId, batchId, heatCode);
        }
        /// <summary>
        /// Not a strict mirror of the paged call: it adds the int withOutHeat in front and the int
        /// itcTable after plantId, so callers must supply both even though the paged and count
        /// methods take neither.
        /// </summary>
        public DataTable GetJobReturnDetailsDownload(int withOutHeat, Guid castingId, Guid supplierId, Guid processId, long jrId, long joId, DateTime startDate, DateTime endDate, int entityId, string plantId, int itcTable, int SeriesId, int batchId, string heatCode)
        {
            return jobWorkRepository.GetJobReturnDetailsDownload(withOutHeat, castingId, supplierId, processId, jrId, joId, startDate, endDate, entityId, plantId, itcTable, SeriesId, batchId, heatCode);
        }
        public int CheckInvoicePreparedForJobReturn(long jrId)
        {
            return jobWorkRepository.CheckInvoicePreparedForJobReturn(jrId);
        }
        /// <summary>
        /// Like DeleteFromJobOut but with no batchwise or cancel switch;
        /// CheckInvoicePreparedForJobReturn and CheckJobworkLossForJobReturn are separate calls
        /// that this method does not run.
        /// </summary>
        public int DeleteFromJobReturn(long jrId, int deletedBy, DateTime deletedOn, bool heatFlag, bool isCastCodeEnable)
        {
            return jobWorkRepository.DeleteFromJobReturn(jrId, deletedBy, deletedOn, heatFlag, isCastCodeEnable);
        }
        public DataTable GetCastingDetailsOfJobReturn(long jrId)
        {
            return jobWorkRepository.GetCastingDetailsOfJobReturn(jrId);
        }
        public DataTable GetProcessNameFromRateContract(int entityId)
        {
            return jobWorkRepository.GetProcessNameFromRateContract(entityId);
        }
        /// <summary>
        /// plantId is an int here, as in GetBomTransDetail and GetItemStockForConsumed, while most
        /// other methods take a string; convert at the call site. The first parameter keeps the
        /// spelling suppliedId.
        /// </summary>
        public DataTable GetItemFromRateContract(Guid suppliedId, Guid processId, int entityId, int plantId)
        {
            return jobWorkRepository.GetItemFromRateContract(suppliedId, processId, entityId, plantId);
        }
        public DataTable GetBOMFromRateContract(Guid supplierId, Guid itemId, Guid processId, int entityId)
        {
            return jobWorkRepository.GetBOMFromRateContract(supplierId, itemId, processId, entityId);
        }
        public DataTable GetBomTransDetail(Guid bomId, int plantId, int entityId, bool heatFlag)
        {
            return jobWorkRepository.GetBomTransDetail(bomId, plantId, entityId, heatFlag);
        }
        public DataTable GetJobTransDetail(int joTransId, bool jobWorkFromPO)
        {
            return jobWorkRepository.GetJobTransDetail(joTransId, jobWorkFromPO);
        }
        public int CheckItemIsReadyForReturn(Guid itemId)
        {
            return jobWorkRepository.CheckItemIsReadyForReturn(itemId);
        }
        /// <summary>
        /// The only method here returning a DataSet, so one call can carry several tables, laid out
        /// in whatever order the repository fills them.
        /// </summary>
        public DataSet GetJobReturnDetailForEdit(Guid inwardId)
        {
            return jobWorkRepository.GetJobReturnDetailForEdit(inwardId);
        }
        public DataTable GetPoForJobReturn(int joTranseId, bool jobWorkFromPO, bool isApprove, bool isFinalApprove, int editTime)
        {
            return jobWorkRepository.GetPoForJobReturn(joTranseId, jobWorkFromPO, isApprove, isFinalApprove, editTime);
        }
        /// <summary>
        /// PageName defaults to null while JOBOrderID has no default; both are forwarded together
        /// with dateFrom and dateTo unchanged.
        /// </summary>
        public DataTable GetJobOutConsumedMaterial(string plantId, int entityId, Guid supplierId, int joId, Guid itemId, DateTime dateFrom, DateTime dateTo, Guid JOBOrderID, string PageName = null)
        {
            return jobWorkRepository.GetJobOutConsumedMaterial(plantId, entityId, supplierId, joId, itemId, dateFrom, dateTo, JOBOrderID, PageName);
        }
        public DataTable GetJobOutConsumedItem(int entityId)
        {
            return jobWorkRepository.GetJobOutConsumedItem(entityId);
        }
        public DataTable GetAllItemForConsumed(int joTranseId, int entityId)
        {
            return jobWorkRepository.GetAllItemForConsumed(joTranseId, entityId);
        }
        public DataTable GetOtherItemCode(int entityId)
        {
            return jobWorkRepository.GetOtherItemCode(entityId);
        }
        public DataTable GetItemStockForConsumed(int plantId, Guid itemID, int entityId, bool isHeatFlag)
        {
            return jobWorkRepository.GetItemStockForConsumed(plantId, itemID, entityId, isHeatFlag);
        }
        public DataTable GetJobOutItemBatchDetail(int joTranseId)
        {
            return jobWorkRepository.GetJobOutItemBatchDetail(joTranseId);
        }
        public DataTable GetJobOutItemValue(Guid itemId)
        {
            return jobWorkRepository.GetJobOutItemValue(itemId);
        }
        public DataTable GetJobOutANDJobReturnTransaction(Guid castingId, string plantId, int entityId, DateTime fromDate, DateTime toDate, Guid supplierId)
        {
            return jobWorkRepository.GetJobOutANDJobReturnTransaction(castingId, plantId, entityId, fromDate, toDate, supplierId);
        }
        /// <summary>
        /// The public name ends in Combofill while the repository method is JobReturnComboFill; C#
        /// names are case-sensitive, so callers must use this spelling.
        /// </summary>
        public DataTable JobReturnCombofill(bool isPending, int entityId, string plantId, int pageType, string PageName, string Type)
        {
            return jobWorkRepository.JobReturnComboFill(isPending, entityId, plantId, pageType, PageName, Type);
        }
        public DataTable GetJRNO_JobReturn_Register(int entityId, string plantId, DateTime fromDate, DateTime toDate, string pageName = null)
        {
            return jobWorkRepository.GetJRNO_JobReturn_Register(entityId, plantId, fromDate, toDate, pageName);
        }
        public DataTable GetJONO_JobReturn_Register(bool isPending, int entityId, string plantId, int pageType, DateTime fromDate, DateTime toDate)
        {
            return jobWorkRepository.GetJONO_JobReturn_Register(isPending, entityId, plantId, pageType, fromDate, toDate);
        }
        public DataTable GetJobReturnDetailsforITC5C(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return jobWorkRepository.GetJobReturnDetailsforITC5C(startDate, endDate, entityId, plantId);
        }
        public DataTable GetInvoiceNoforITC5C(int entityId, string plantId, DateTime dateFrom, DateTime dateTo, bool isApprove, bool isApproveFinal)
        {
            return jobWorkRepository.GetInvoiceNoforITC5C(entityId, plantId, dateFrom, dateTo, isApprove, isApproveFinal);
        }
        public int CheckJobworkLossForJobReturn(long jrId)
        {
            return jobWorkRepository.CheckJobworkLossForJobReturn(jrId);
        }
        /// <summary>
        /// Takes two separate date ranges, joDateFrom to joDateTo and dateFrom to dateTo, plus
        /// reportType as a string; both ranges are passed as given, so which one applies to a
        /// report type is decided by the repository.
        /// </summary>
        public DataTable GetJoNo(Guid customerID, DateTime joDateFrom, DateTime joDateTo, int jOID, Guid castingID, string castingName, string plantIdString, int entityId, Guid processId, Guid supplierId, Guid itemId, DateTime dateFrom, DateTime dateTo, string reportType)
        {
            return jobWorkRepository.GetJoNo(customerID, joDateFrom, joDateTo, jOID, castingID, castingName, plantIdString, entityId, processId, supplierId, itemId, dateFrom, dateTo, reportType);
        }
        public int CheckRouteChange(long joTransId)
        {
            return jobWorkRepository.CheckRouteChange(joTransId);
        }

        /// <summary>
        /// The dates are nullable and passed through as they are; a null bound reaches the
        /// repository unchanged, and this class supplies no fallback range.
        /// </summary>
        public DataTable GetHeatNo_JobOut(int parameter, int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            return jobWorkRepository.GetHeatNo_JobOut(parameter, EntityID, FromDate, ToDate);
        }
    }
}
