/*
 * Fetches receivable, payable, payment and average purchase rate reports as DataTables from stored
 * procedures, and reads, updates and inserts TallyConfiguration rows through DbContext's generic
 * methods. Each report method fills a Parameter list with the procedure's own names and passes it
 * to GetTabularResult. Several methods share one signature and differ only in the procedure they
 * call and in how they name the date parameters. A Guid.Empty customer is left out, so that filter
 * is not sent.
 */
using CommonUtilities;
using DAL.Entities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
namespace DAL
{
    internal class AccountRepository : BaseRepository
    {
        #region Constructors

        public AccountRepository(DbContext dbContext)
            : base(dbContext)
        {

        }
        #endregion
        /// <summary>
        /// plantId is sent as given, with no empty or null check, while the customer filter is
        /// dropped for Guid.Empty.
        /// </summary>
        public DataTable GetCustomerPaymentDetails(Guid customerId, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"Fetch_Customer_Payment_Details", parameters);
        }
        public DataTable GetAccountReceivable(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@All", all));
            parameters.Add(new Parameter("@Due", due));
            parameters.Add(new Parameter("@OverDue", overDue));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"FetchAccountReceivableReport", parameters);
        }
        public DataTable GetAccountReceivableReport(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DispatchDateFrom", startDate));
            parameters.Add(new Parameter("@DispatchDateTo", endDate));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@All", all));
            parameters.Add(new Parameter("@Due", due));
            parameters.Add(new Parameter("@OverDue", overDue));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"AccountReceivableReport", parameters);
        }

        /// <summary>
        /// Identical to GetAccountReceivable except that it calls FetchAccountReceivableDetail.
        /// </summary>
        public DataTable GetAccountReceivableReportCustomrtWise(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@All", all));
            parameters.Add(new Parameter("@Due", due));
            parameters.Add(new Parameter("@OverDue", overDue));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"FetchAccountReceivableDetail", parameters);
        }

        public DataTable GetAccountPaybleData(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SupplierInvoiceDateFrom", startDate));
            parameters.Add(new Parameter("@SupplierInvoiceDateTo", endDate));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@All", all));
            parameters.Add(new Parameter("@Due", due));
            parameters.Add(new Parameter("@OverDue", overDue));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"AccountPayableReport", parameters);
        }
        public DataTable GetAccountPaybleDetails(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@All", all));
            parameters.Add(new Parameter("@Due", due));
            parameters.Add(new Parameter("@OverDue", overDue));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"FetchAccountPayableDetail", parameters);
        }

        /// <summary>
        /// Differs from GetAccountPaybleDetails only in the procedure, FetchAccountpayableReport.
        /// </summary>
        public DataTable GetAccountPaybleReport(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@All", all));
            parameters.Add(new Parameter("@Due", due));
            parameters.Add(new Parameter("@OverDue", overDue));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"FetchAccountpayableReport", parameters);
        }

        public DataTable GetGetAvgPurchaseRateReport(DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid itemId, Guid supplierId, Guid groupId, Guid subGroupId, Guid typeId, int entityId)
        {
            var parameters = new List<Parameter>();
            if (!itemId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemId", itemId));
            if (!supplierId.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierId", supplierId));
            if (!groupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemGroupId", groupId));
            if (!subGroupId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemSubGroupId", subGroupId));
            if (!typeId.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemTypeId", typeId));

            parameters.Add(new Parameter("@InvoiceDateFrom", invoiceDateFrom));
            parameters.Add(new Parameter("@InvoiceDateTo", invoiceDateTo));
            parameters.Add(new Parameter("@entityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"ReportAvgPurchaseRate", parameters);
        }

        /// <summary>
        /// Returns whatever DbContext.GetAll yields for the given predicate.
        /// </summary>
        public IEnumerable<TallyConfiguration> GetTallyConfigurations(Expression<Func<TallyConfiguration, bool>> predicate)
        {
            return dbContext.GetAll<TallyConfiguration>(predicate);
        }
        /// <summary>
        /// Passes the bool result of DbContext.Update straight through.
        /// </summary>
        public bool UpdateTallyCOnfiguration(TallyConfiguration tallyConfiguration)
        {
            return dbContext.Update<TallyConfiguration>(tallyConfiguration);
        }
        /// <summary>
        /// Passes the bool result of DbContext.Insert straight through.
        /// </summary>
        public bool InsertTallyConfiguration(TallyConfiguration tallyConfiguration)
        {
            return dbContext.Insert<TallyConfiguration>(tallyConfiguration);
        }
    }
}
