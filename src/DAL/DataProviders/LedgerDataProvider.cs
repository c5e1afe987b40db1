/*
 * Serves ledger groups, ledger masters, TDS ledgers and GST nature-of-transaction lists, and
 * saves, updates or deletes ledgers, all by delegating to the ledger repository passed in at
 * construction. Query methods accept LINQ expression predicates that go to the repository
 * unchanged, so how and where they are evaluated is decided there. Bulk paths take whole
 * DataTables for statutory TDS data and cost centres.
 */
using DAL.Entities;
using DAL.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

namespace DAL
{
    public sealed class LedgerDataProvider : BaseDataProvider
    {
        private LedgerRepository ledgerRepository;

        internal LedgerDataProvider(LedgerRepository ledgerRepository)
        {
            this.ledgerRepository = ledgerRepository;
        }

        public IEnumerable<LedgerGroup> GetLedgerGroup(Expression<Func<LedgerGroup, bool>> predicate)
        {
            return ledgerRepository.GetLedgerGroup(predicate);
        }

        public IEnumerable<LedgerMaster> GetLedgerMaster(Expression<Func<LedgerMaster, bool>> predicate)
        {
            return ledgerRepository.GetLedgerMaster(predicate);
        }

        /// <summary>
        /// taxType and tdsRateName are optional; whatever values they end up with are forwarded as
        /// given, so callers may omit them.
        /// </summary>
        public int SaveLedger(string ledgerName, int entityId, int userId, int underGroupId, string taxPer, string taxType = "", string tdsRateName = "")
        {
            return ledgerRepository.SaveLedger(ledgerName, entityId, userId, underGroupId, taxPer, taxType, tdsRateName);
        }

        public int UpdateLedger(string ledgerName, int userId, int underGroupId, Guid ledgerId, string taxPer)
        {
            return ledgerRepository.UpdateLedger(ledgerName, userId, underGroupId, ledgerId, taxPer);
        }
        public int DeleteLedger(Guid ledgerId, int userId)
        {
            return ledgerRepository.DeleteLedger(ledgerId, userId);
        }

        public DataTable GeLedgerDetail(string Group, int entityId, int isPurchaseGroup = 0)
        {
            return ledgerRepository.GeLedgerDetail(Group, entityId, isPurchaseGroup);
        }

        /// <summary>
        /// Delegates to the repository's SaveStatutoryMasterTDS, so this provider's method name
        /// differs from the one that does the work; dt is passed on as a whole table along with the
        /// entity and user.
        /// </summary>
        public int SaveStatutoryMaster(DataTable dt, int entityId, int userId)
        {
            return ledgerRepository.SaveStatutoryMasterTDS(dt, entityId, userId);
        }

        public IEnumerable<SMLedger> GetSMLedger()
        {
            return ledgerRepository.GetSMLedger();
        }

        public DataTable GetTdsLedgerDetail(Guid ledgerId)
        {
            return ledgerRepository.GetTdsLedgerDetail(ledgerId);
        }
        public IEnumerable<GSTNatureOfTransaction> GetNatureOfTransactions(Expression<Func<GSTNatureOfTransaction, bool>> predicate)
        {
            return ledgerRepository.GetNatureOfTransactions(predicate);
        }

        /// <summary>
        /// The DataTable is passed through without any check on its columns or row count.
        /// </summary>
        public int SaveCostCenterFromTally(DataTable dt, int userId)
        {
            return ledgerRepository.SaveCostCenterFromTally(dt, userId);
        }
    }
}
