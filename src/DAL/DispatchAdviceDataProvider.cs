/*
 * Gives callers asynchronous access to dispatch-advice data: pending casting and order lookups,
 * customer transporters, ledger tax rates, invoice and company details, heat-wise stock, entry
 * numbers and e-way details, plus invoice insert and update. Every public method awaits the
 * matching method on the one DispatchAdviceRepository passed to the constructor. It returns that
 * DataTable or int unchanged, with no checks, mapping or caching of its own. Each await uses
 * ConfigureAwait(false), so the rest of a call does not resume on the caller's synchronization
 * context. The repository field is the only state, and the methods need no particular calling
 * order.
 */
using DAL.Models;
using DAL.Models.Request;
using System.Threading.Tasks;
using System.Data;

namespace DAL
{
    /// <summary>
    /// Sealed, and derives from BaseDataProvider, though no method here calls a base member.
    /// </summary>
    public sealed class DispatchAdviceDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Not readonly, but assigned only in the constructor; every method reads it, so it must be
        /// set before any call.
        /// </summary>
        private DispatchAdviceRepository dispatchAdviceRepository;

        /// <summary>
        /// Internal, so only code in the same assembly, or one granted access, can build a provider
        /// and choose its repository. A null repository is stored as is and fails only at the first
        /// method call, with a NullReferenceException.
        /// </summary>
        internal DispatchAdviceDataProvider(DispatchAdviceRepository dispatchAdviceRepository)
        {
            this.dispatchAdviceRepository = dispatchAdviceRepository;
        }
        

        /// <summary>
        /// Takes the whole DispatchAdviceRequestContext; which of its fields matter is decided by
        /// the repository, not here.
        /// </summary>
        public async Task<DataTable> PendingUniqueCastingFromCustomerAsync(DispatchAdviceRequestContext obj)
        {
                return await dispatchAdviceRepository.PendingUniqueCastingFromCustomerAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> PendingOrderNoAsync(DispatchAdviceRequestContext obj)
        {
                return await dispatchAdviceRepository.PendingOrderNoAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> PendingOrderNoByCastingAsync(DispatchAdviceRequestContext obj)
        {
                return await dispatchAdviceRepository.PendingOrderNoByCastingAsync(obj).ConfigureAwait(false);
        }

        //Fetch Customer Transporter
        public async Task<DataTable> FetchCustomerTransporterAsync(DispatchAdviceRequestContext obj)
        {
                return await dispatchAdviceRepository.FetchCustomerTransporterAsync(obj).ConfigureAwait(false);
        } 

        //Fetch Sales Tax Per
        public async Task<DataTable> Fetch_Ledger_TaxPer(DispatchAdviceRequestContext obj)
        {
                return await dispatchAdviceRepository.Fetch_Ledger_TaxPer(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// The only read here with no request object, so the caller passes no filter values at all.
        /// </summary>
        public async Task<DataTable> FetchLastEnteredInvoice()
        {
                return await dispatchAdviceRepository.FetchLastEnteredInvoice().ConfigureAwait(false);
        }

        public async Task<DataTable> GetTallyConfiguration(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.GetTallyConfiguration(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetInvoiceDetails(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.GetInvoiceDetails(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_CompanyDetail(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.Fetch_CompanyDetail(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetInvoiceCastingDetails(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.GetInvoiceCastingDetails(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> QtyByOrderId(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.QtyByOrderId(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes its own FetchHeatwiseStockBreakupRequest rather than the shared dispatch context
        /// type.
        /// </summary>
        public async Task<DataTable> FetchHeatwiseStockBreakupAsync(FetchHeatwiseStockBreakupRequest obj)
        {
            return await dispatchAdviceRepository.FetchHeatwiseStockBreakupAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_OrderDetails_MultipleCastingAsync(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.Fetch_OrderDetails_MultipleCastingAsync(obj).ConfigureAwait(false);
        }

        // Fetch Dispatch Advice Transport Details
        public async Task<DataTable> Fetch_DispatchAdviceTransportDetails(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.Fetch_DispatchAdviceTransportDetails(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Write calls return the repository's int as is; the provider neither interprets it nor
        /// throws on any value.
        /// </summary>
        public async Task<int> Insert_InvoiceAsync(DispatchAdviceRequestContext context)
        {
            return await dispatchAdviceRepository.Insert_InvoiceAsync(context).ConfigureAwait(false);
        }

        public async Task<int> Update_InvoiceAsync(DispatchAdviceRequestContext context)
        {
            return await dispatchAdviceRepository.Update_InvoiceAsync(context).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns an int rather than a table; the number is whatever the repository computes.
        /// </summary>
        public async Task<int> FetchCastingGradeStock(DispatchAdviceRequestContext context)
        {
            return await dispatchAdviceRepository.FetchCastingGradeStock(context).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes an EntryNumberRequest, not the dispatch context, and returns the repository's
        /// table unchanged.
        /// </summary>
        public async Task<DataTable> GetEntryNumber(EntryNumberRequest context)
        {
            return await dispatchAdviceRepository.GetEntryNumber(context).ConfigureAwait(false);
        }


        /* EWAY Registration */
        public async Task<DataTable> Fetch_Dispatch_Details(DispatchAdviceRequestContext obj)
        {
            // The four e-way reads from here on all take the dispatch context and forward it
            // untouched.
            return await dispatchAdviceRepository.Fetch_Dispatch_Details(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_Dispatch_Trans(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.Fetch_Dispatch_Trans(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_DispatchHeatwiseStock(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.Fetch_DispatchHeatwiseStock(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> Fetch_EwayDetails(DispatchAdviceRequestContext obj)
        {
            return await dispatchAdviceRepository.Fetch_EwayDetails(obj).ConfigureAwait(false);
        }
    }
}
