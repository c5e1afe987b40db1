/*
 * Serves shared lookup and configuration data, such as currencies, tax ledger templates,
 * templates, entry numbers, GST data, page and app configuration, images and API logging, by
 * passing calls to one CommonRepository. Most methods return the repository's DataTable, DataSet
 * or entity list untouched. Four list methods (currencies, tax ledger templates, other-charge
 * ledgers and UQC records) add a default ordering here unless the caller passes its own. The
 * repository comes in through the internal constructor and is shared by every call, and
 * GetEntryNumber is the only asynchronous member.
 */
using DAL.Entities;
using DAL.Models;
using DAL.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class CommonDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Shared by every method; it is set once in the constructor and not reassigned in this
        /// class.
        /// </summary>
        private CommonRepository commonRepository;

        internal CommonDataProvider(CommonRepository commonRepository)
        {
            this.commonRepository = commonRepository;
        }

        #region  " public methods "

        public IEnumerable<CommonDataMaster> GetCommonData(Expression<Func<CommonDataMaster, bool>> predicate)
        {
            return commonRepository.GetCommonData(predicate);
        }

        /// <summary>
        /// Ordering happens after the repository call: a supplied orderByPredicate replaces the
        /// default ascending CurrencyID order rather than adding to it.
        /// </summary>
        public IEnumerable<CurrencyMaster> GetCurrency(Func<IQueryable<CurrencyMaster>, IOrderedQueryable<CurrencyMaster>> orderByPredicate = null)
        {
            var records = commonRepository.GetCurrency();
            // AsQueryable lets the caller's IQueryable-based ordering delegate run over the
            // returned collection; for example, q => q.OrderByDescending(c => c.CurrencyID) puts
            // the highest id first.
            if (orderByPredicate != null) return orderByPredicate(records.AsQueryable());
            return records.OrderBy(x => x.CurrencyID);
        }

        public IEnumerable<TaxLedgerTemplate> GetTaxLedgerTemplates(Func<IQueryable<TaxLedgerTemplate>, IOrderedQueryable<TaxLedgerTemplate>> orderByPredicate = null)
        {
            var records = commonRepository.GetTaxLedgerTemplates();
            if (orderByPredicate != null) return orderByPredicate(records.AsQueryable());
            // The default sort is descending on IsDefault; if that field is a boolean, true sorts
            // before false, so default templates come first.
            return records.OrderByDescending(x => x.IsDefault);
        }

        /// <summary>
        /// This overload filters by entity in the repository and applies no ordering of its own,
        /// unlike the ordering overload above.
        /// </summary>
        public IEnumerable<TaxLedgerTemplate> GetTaxLedgerTemplates(int entityId)
        {
            return commonRepository.GetTaxLedgerTemplates(entityId);
        }

        public IEnumerable<TemplateMaster> GetTemplates(int entityId)
        {
            return commonRepository.GetTemplates(entityId);
        }
       
        public TemplateMaster GetTemplate(Guid templateId, int entityId)
        {
            return commonRepository.GetTemplate(templateId, entityId);
        }
        
        /// <summary>
        /// The EntryNumber object goes to the repository unchanged, and the awaited DataTable is
        /// handed back as it is.
        /// </summary>
        public async Task<DataTable> GetEntryNumber(EntryNumber entryNumber)
        {
            return await commonRepository.GetEntryNumber(entryNumber);
        }
        public DataTable GetPrefixSuffix(int seriesId, DateTime ApplyDate)
        {
            return commonRepository.GetPrefixSuffix(seriesId, ApplyDate);
        }
        public DataTable GetDynamicGSTControl(Guid templateId, int entityId)
        {
            return commonRepository.GetDynamicGSTControl(templateId, entityId);
        }

        public IEnumerable<LedgerMaster> GetOtherChargeDetail(Func<IQueryable<LedgerMaster>, IOrderedQueryable<LedgerMaster>> orderByPredicate = null)
        {
            var data = commonRepository.GetOtherChargeDetail();
            // A caller's ordering takes precedence; otherwise ledgers come back in ascending SrNo
            // order, so SrNo 3, 1, 2 becomes 1, 2, 3.
            if (orderByPredicate != null) return orderByPredicate(data.AsQueryable());
            return data.OrderBy(x => x.SrNo);
        }

        public DataTable GetOrderWiseFlagForPendingProduction()
        {
            return commonRepository.GetOrderWiseFlagForPendingProduction();
        }

        /// <summary>
        /// GetDateBefore and GetDateForward both key only on formName and return the repository's
        /// integer as it is.
        /// </summary>
        public int GetDateBefore(string formName)
        {
            return commonRepository.GetDateBefore(formName);
        }

        public int GetDateForward(string formName)
        {
            return commonRepository.GetDateForward(formName);
        }

        public DataTable GetReforderNo(string pageName, int entityId, string plantId, DateTime startDate, DateTime endDate)
        {
            return commonRepository.GetReforderNo(pageName, entityId, plantId, startDate, endDate);
        }
        public DataTable GetOANo(string pageName, int entityId, string plantId, DateTime startDate, DateTime endDate)
        {
            return commonRepository.GetOANo(pageName, entityId, plantId, startDate, endDate);
        }

        /// <summary>
        /// Takes the same inputs as GetOANo but in a different order, and passes them on in that
        /// order.
        /// </summary>
        public DataTable GetOANoFilter(string pageName, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return commonRepository.GetOANoFilter(pageName, startDate, endDate, entityId, plantId);
        }
        public DataTable GetOtherName()
        {
            return commonRepository.GetOtherName();
        }
        public DataTable GetApprovalAmount(int entityId)
        {
            return commonRepository.GetApprovalAmount(entityId);
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers receive every result table the
        /// repository fills.
        /// </summary>
        public DataSet GetGSTTaxes(int entityId)
        {
            return commonRepository.GetGSTTaxes(entityId);
        }

        public DataTable GetPageConfigurations(int entityId)
        {
            return commonRepository.GetPageConfigurations(entityId);
        }

        public DataTable GetAppConfigurations()
        {
            return commonRepository.GetAppConfigurations();
        }

        public DataTable GetSignature(int entityId, int pageId)
        {
            return commonRepository.GetSignature(entityId, pageId);
        }

        public DataTable FetchExcelReportName(string pageCode, int entityId)
        {
            return commonRepository.FetchExcelReportName(pageCode, entityId);
        }

        public IEnumerable<UQCMaster> GetUqcData(Func<IQueryable<UQCMaster>, IOrderedQueryable<UQCMaster>> orderByPredicate = null)
        {
            var data = commonRepository.GetUqcData();
            if (orderByPredicate != null) return orderByPredicate(data.AsQueryable());
            // The default order is ascending on the UQC value itself.
            return data.OrderBy(x => x.UQC);
        }

        public DataTable GetUQCByUOMId(Guid uomId)
        {
            return commonRepository.GetUQCByUOMId(uomId);
        }

        public DataTable GetCommonDataTable(string GroupName)
        {
            return commonRepository.GetCommonDataTable(GroupName);
        }

        public DataTable GetImageById(Guid id)
        {
            return commonRepository.GetImageById(id);
        }

        public DataTable GetServerConfigurations()
        {
            return commonRepository.GetServerConfigurations();
        }

        /// <summary>
        /// Runs synchronously and returns nothing, so the caller learns of a failure only if the
        /// repository throws.
        /// </summary>
        public void InsertAPILog(string api, string status, string reason)
        {
            commonRepository.InsertAPILog(api, status, reason);
        }

        public DataTable GetDefaultDiePattern(int entityId)
        {
            return commonRepository.GetDefaultDiePattern(entityId);
        }

        #endregion
    }
}
