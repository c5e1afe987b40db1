/*
 * Gives callers one entry point for receipts and payments by holding one ReceiptRepository and
 * handing every call straight to it, returning its DataTable or int unchanged. The repository
 * reference is the only state kept, so these methods need no call order among themselves. Every
 * call is synchronous and blocks the caller until the repository returns. The constructor is
 * internal, so instances come from inside the assembly, for example through
 * DataProviderFactory.GetDataProvider<T>, which resolves the type from the IoC container.
 */
using System;
using System.Data;


namespace DAL
{
    public class ReceiptDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, and every method dereferences it. A
        /// null constructor argument therefore shows up as a NullReferenceException on the first
        /// call, not at construction.
        /// </summary>
        private ReceiptRepository receiptRepository;

        internal ReceiptDataProvider(ReceiptRepository receiptRepository)
        {
            this.receiptRepository = receiptRepository;
        }
        public DataTable FetchLedgerGroup()
        {
            return receiptRepository.FetchLedgerGroup();
        }
        public DataTable FetchParticulars()
        {
            return receiptRepository.FetchParticulars();
        }

        /// <summary>
        /// All thirteen arguments, including the dtInvoiceDetail table, go to the repository in the
        /// same order, and the int it returns is passed back as given.
        /// </summary>
        public int SaveAccountingMaster(int AccountingId, string EntryNo, long AccountingNo, DateTime AccountingDate, string Remarks, int AccountingTypeId, int EntityId, int Userid, DataTable dtInvoiceDetail, Guid LedgerId, float TransAmount, int RefTypeCommonId, string PageName )
        {
            return receiptRepository.SaveAccountingMaster(AccountingId, EntryNo, AccountingNo, AccountingDate, Remarks, AccountingTypeId, EntityId, Userid, dtInvoiceDetail, LedgerId, TransAmount,RefTypeCommonId, PageName);
        }
        //Fetch Receipt details
        public DataTable FetchReceiptDetails(int PageSize, int PageNumber, string StartDate, string EndDate, int DispatchId, Guid CustomerId, Guid Accountid)
        {
            // The date bounds arrive as strings and are passed on as they are, with no parsing
            // here; PageSize and PageNumber are forwarded the same way.
            return receiptRepository.FetchReceiptDetails(PageSize, PageNumber, StartDate, EndDate, DispatchId, CustomerId, Accountid); 

        }
        /// <summary>
        /// Takes only the date range; the dispatch, customer and account filters that
        /// FetchReceiptDetails accepts are not part of this call.
        /// </summary>
        public int GetTotalRecords(string StartDate, string EndDate)
        {
            return receiptRepository.GetTotalRecords(StartDate, EndDate);
        }
        public DataTable GetInvoiceDetails(int AccountingTransId)
        {
            return receiptRepository.GetInvoiceDetails(AccountingTransId);
        }
        public DataTable GetReceiptDetailsById(int AccountingId)
        {
            return receiptRepository.GetReceiptDetailsById(AccountingId);
        }
        public int DeleteReceipt(int AccountingId,int UserId, Guid CustomerId, Guid LedgerId, int Amount,string Page_Name)
        {
            return receiptRepository.DeleteReceipt( AccountingId, UserId, CustomerId, LedgerId, Amount, Page_Name);
        }
        public DataTable GetReceiptTransData(int AccountingTransId)
        {
            return receiptRepository.GetReceiptTransData(AccountingTransId);
        }
        public int CheckType(Guid LedgerId)
        {
            return receiptRepository.CheckType(LedgerId);
        }
        public DataTable GetInvoiceNumber(string StartDate, string EndDate)
        {
            return receiptRepository.GetInvoiceNumber(StartDate, EndDate);
        }
        public DataTable GetCurrentBalance(Guid LedgerId,Guid CustomerId,int Type)
        {
            return receiptRepository.GetCurrentBalance(LedgerId, CustomerId,Type);
        }
        public DataTable FetchInvoicebreakupForPaymentReceipt(Guid CustomerId, int AccountingId, DateTime ReceiptDate, int edittime, int EntityId)
        {
            // The public name ends in PaymentReceipt, but the call goes to the repository's
            // FetchInvoicebreakupForReceipt; edittime and EntityId are forwarded unchanged.
            return receiptRepository.FetchInvoicebreakupForReceipt(CustomerId, AccountingId, ReceiptDate, edittime, EntityId);
        }
        public DataTable FetchInvoicebreakupForPayment(Guid CustomerId, DateTime PaymentDate, int edittime, int EntityId)
        {
            return receiptRepository.FetchInvoicebreakupForPayment(CustomerId, PaymentDate, edittime, EntityId);
        }
        //get payment details
        public DataTable FetchPaymentDetails(int PageSize, int PageNumber, string StartDate, string EndDate, Guid PurchaseInvoiceId, Guid CustomerId, int EntityId, Guid Accountid)
        {
            // Forwards eight arguments in order; compared with the receipt listing, it adds
            // EntityId and a PurchaseInvoiceId Guid filter.
            return receiptRepository.FetchPaymentDetails(PageSize, PageNumber, StartDate, EndDate, PurchaseInvoiceId, CustomerId, EntityId, Accountid);

        }
        /// <summary>
        /// Unlike the receipt and payment listings, this method takes its range as DateTime values
        /// rather than strings.
        /// </summary>
        public DataTable GetSupplierInvoiceNo(int entityId, DateTime StartDate, DateTime EndDate)
        {
            return receiptRepository.GetSupplierInvoiceNo(entityId, StartDate, EndDate);
        }
        public DataTable GetPaymentInvoiceDetails(int AccountingTransId)
        {
            return receiptRepository.GetPaymentInvoiceDetails(AccountingTransId);
        }
        public int GetTotalPaymentRecords(string StartDate, string EndDate)
        {
            return receiptRepository.GetTotalPaymentRecords(StartDate, EndDate);
        }
        public DataTable GetPaymentTransData(int AccountingId)
        {
            return receiptRepository.GetPaymentTransData(AccountingId);
        }
        public DataTable BindCustomerForPayment()
        {
            return receiptRepository.BindCustomerForPayment();
        }
        public DataTable BindAccountForPayment()
        {
            return receiptRepository.BindAccountForPayment();
        }
        //Receipt
        public DataTable BindCustomerForReceipt()
        {
            return receiptRepository.BindCustomerForReceipt();
        }
        public DataTable BindAccountForReceipt()
        {
            return receiptRepository.BindAccountForReceipt();
        }
    }
}
