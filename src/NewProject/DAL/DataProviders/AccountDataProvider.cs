using DAL.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using DAL.Entities;

namespace DAL
{
    /// <summary>
    /// Thin facade over AccountRepository. Each public method passes its arguments through
    /// unchanged and returns the repository result as is. Filtering rules, date handling and
    /// empty-result behaviour all live in the repository.
    /// </summary>
    public class AccountDataProvider : BaseDataProvider
    {
        private AccountRepository accountRepository;

        /// <summary>
        /// Internal, so only code inside this assembly can build a provider. The repository is
        /// stored without a null check, so a null argument shows up as a NullReferenceException on
        /// the first call, not here.
        /// </summary>
        internal AccountDataProvider(AccountRepository accountRepository) : base()
        {
            this.accountRepository = accountRepository;
        }

        /// <summary>
        /// To Get Customerwise Payment
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="entityId"></param>
        /// <param name="plantId"></param>
        /// <returns></returns>
        public DataTable GetCustomerPaymentDetails(Guid customerId,int entityId,string plantId)
        {
            return accountRepository.GetCustomerPaymentDetails(customerId,entityId,plantId);
        }

        /// <summary>
        /// To Get Account Receivable data
        /// </summary>
        /// <param name="all"></param>
        /// <param name="due"></param>
        /// <param name="overDue"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAccountReceivable(DateTime startDate,DateTime endDate, Guid customerId,bool all, bool due, bool overDue, int entityId, string plantId)
        {
            // all, due and overDue are three adjacent bools. The receivable and payable methods in
            // this class share this exact parameter order. Swapping any two flags still compiles,
            // so keep the order identical to the repository signature.
            return accountRepository.GetAccountReceivable(startDate, endDate, customerId, all, due, overDue, entityId,plantId);
        }

        /// <summary>
        /// To Get Account Receivable Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="customerId"></param>
        /// <param name="all"></param>
        /// <param name="due"></param>
        /// <param name="overDue"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAccountReceivableReport(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            return accountRepository.GetAccountReceivableReport(startDate, endDate, customerId, all, due, overDue, entityId, plantId);
        }

        /// <summary>
        /// To Get Account Receivable Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="customerId"></param>
        /// <param name="all"></param>
        /// <param name="due"></param>
        /// <param name="overDue"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAccountReceivableReportCustomrtWise(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            return accountRepository.GetAccountReceivableReportCustomrtWise(startDate, endDate, customerId, all, due, overDue, entityId, plantId);
        }

        /// <summary>
        /// To get Account Payble Data based on filter
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="customerId"></param>
        /// <param name="all"></param>
        /// <param name="due"></param>
        /// <param name="overDue"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAccountPaybleData(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            return accountRepository.GetAccountPaybleData(startDate, endDate, customerId, all, due, overDue, entityId, plantId);
        }

        /// <summary>
        /// To Get Account Payble Details
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="customerId"></param>
        /// <param name="all"></param>
        /// <param name="due"></param>
        /// <param name="overDue"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAccountPaybleDetails(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            return accountRepository.GetAccountPaybleDetails(startDate, endDate, customerId, all, due, overDue, entityId,plantId);
        }
        /// <summary>
        /// To Get Account Payble Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="customerId"></param>
        /// <param name="all"></param>
        /// <param name="due"></param>
        /// <param name="overDue"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public DataTable GetAccountPaybleReport(DateTime startDate, DateTime endDate, Guid customerId, bool all, bool due, bool overDue, int entityId, string plantId)
        {
            return accountRepository.GetAccountPaybleReport(startDate, endDate, customerId, all, due, overDue, entityId, plantId);
        }

        /// <summary>
        /// Unlike the receivable and payable methods, this one takes no plantId. Its five Guid
        /// filters sit side by side, so a swapped pair compiles without error.
        /// </summary>
        public DataTable GetGetAvgPurchaseRateReport(DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid itemId
            , Guid supplierId, Guid groupId, Guid subGroupId, Guid typeId, int entityId)
        {
            return accountRepository.GetGetAvgPurchaseRateReport(invoiceDateFrom, invoiceDateTo, itemId, supplierId, groupId, subGroupId, typeId, entityId);
        }

        /// <summary>
        /// The predicate stays an expression tree rather than a compiled delegate, so the
        /// repository receives it in a form it can inspect, not only invoke.
        /// </summary>
        public IEnumerable<TallyConfiguration> GetTallyConfigurations(Expression<Func<TallyConfiguration, bool>> predicate)
        {
            return accountRepository.GetTallyConfigurations(predicate);
        }
        /// <summary>
        /// The bool result comes straight from the repository; this layer adds no check or retry of
        /// its own.
        /// </summary>
        public bool UpdateTallyCOnfiguration(TallyConfiguration tallyConfiguration)
        {
            return accountRepository.UpdateTallyCOnfiguration(tallyConfiguration);
        }
        public bool InsertTallyConfiguration(TallyConfiguration tallyConfiguration)
        {
            return accountRepository.InsertTallyConfiguration(tallyConfiguration);
        }
    }
}
