/*
 * Gives synchronous access to ledger-group records by passing each call, with its arguments in the
 * same order, to a LedgerGroupRepository supplied at construction; results and exceptions come
 * straight back to the caller.
 */
using System.Data;

namespace DAL
{
    public class LedgerGroupDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set only by the constructor and never null-checked.
        /// </summary>
        private LedgerGroupRepository ledgerGroupRepository;
        internal LedgerGroupDataProvider(LedgerGroupRepository ledgerGroupRepository)
        {
            this.ledgerGroupRepository = ledgerGroupRepository;
        }
        /// <summary>
        /// All six arguments are forwarded by position, and five of them are int, so swapping, for
        /// example, userId and prime at a call site still compiles.
        /// </summary>
        public int SaveLedgerGroup(int LedgerGroupId, string ledgerGroupName, string ledgerUniqueCode,int underOfLedgerId, int userId, int prime)
        {
            return this.ledgerGroupRepository.SaveLedgerGroup(LedgerGroupId, ledgerGroupName, ledgerUniqueCode,underOfLedgerId, userId, prime);
        }
        public DataTable FetchLedgerGroup(int PageSize, int PageNumber, int LedgerGroupId)
        {
            // PageSize precedes PageNumber and both are forwarded in that order, so callers must
            // not swap them.
            return this.ledgerGroupRepository.FetchLedgerGroup(PageSize, PageNumber, LedgerGroupId);
        }
        public DataTable FetchLedgerGroupByID(int ledgerGroupId)
        {
            return this.ledgerGroupRepository.FetchLedgerGroupByID(ledgerGroupId);
        }
        public int DeleteLedgerGroup(int LedgerGroupId, int userId)
        {
            return this.ledgerGroupRepository.DeleteLedgerGroup(LedgerGroupId, userId);
        }
        public int GetTotalCount(int LedgerGroupId)
        {
            // Takes only LedgerGroupId, with no paging values, and returns the repository's count
            // unchanged.
            return this.ledgerGroupRepository.GetTotalCount(LedgerGroupId);
        }
        public DataTable BindLedgerGroup()
        {
            return this.ledgerGroupRepository.BindLedgerGroup();
        }
    }
}
