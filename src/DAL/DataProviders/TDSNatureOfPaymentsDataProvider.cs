/*
 * Handles TDS nature-of-payment ledgers: save, paged fetch, fetch by id, delete, a total count and
 * a ledger-name list, each forwarded synchronously to the TDS repository supplied at construction.
 */
using DAL.Models.Request;
using System.Data;

namespace DAL
{
    public sealed class TDSNatureOfPaymentsDataProvider : BaseDataProvider
    {
        private TDSNatureOfPaymentsRepository TDSNatureOfPaymentsRepository;

        internal TDSNatureOfPaymentsDataProvider(TDSNatureOfPaymentsRepository TDSNatureOfPaymentsRepository)
        {
            this.TDSNatureOfPaymentsRepository = TDSNatureOfPaymentsRepository;
        }

        /// <summary>
        /// Rates and the exemption limit are floats and pass through without rounding or range
        /// checks, so a value like 0.1 keeps float's binary approximation.
        /// </summary>
        public int SaveSMLedger(int SMLedgerId, string SMLedgerName, string TDSsection, float TDSRateOfTax, float TDSRateOfTaxOther, float TDSRateOfTaxNoPAN, float TDSRateOfTaxOtherNoPAN, float ExcemptionLimit, int entityId, int UserID)
        {
            return this.TDSNatureOfPaymentsRepository.SaveSMLedger(SMLedgerId,SMLedgerName,TDSsection,TDSRateOfTax, TDSRateOfTaxOther, TDSRateOfTaxNoPAN, TDSRateOfTaxOtherNoPAN,ExcemptionLimit, entityId,  UserID);
        }

        /// <summary>
        /// PageSize comes before PageNumber here, the reverse of HRDataProvider.Fetch_AllEarning.
        /// GetTotalCount takes no filter, so its count does not reflect LedgerName.
        /// </summary>
        public DataTable FetchSMLedger(int PageSize, int PageNumber, string LedgerName)
        {
            return this.TDSNatureOfPaymentsRepository.FetchSMLedger(PageSize, PageNumber,LedgerName);
        }
        public DataTable FetchSMLedgerByID(int SMLedgerId)
        {
            return this.TDSNatureOfPaymentsRepository.FetchSMLedgerByID(SMLedgerId);
        }
        public int DeleteSMLedger(int SMLedgerId, int UserID)
        {
            return this.TDSNatureOfPaymentsRepository.DeleteSMLedger(SMLedgerId,UserID);
        }

        public int GetTotalCount()
        {
            return this.TDSNatureOfPaymentsRepository.GetTotalCount();
        }

        public DataTable GetLedgerName()
        {
            return this.TDSNatureOfPaymentsRepository.GetLedgerName();
        }
    }
}
