/*
 * Wraps a single stored procedure, ManageAccountingMaster, for receipt and payment work: every
 * method builds a parameter list whose "@Parameter" code picks the operation inside the procedure,
 * adds that operation's inputs, and hands the list to the dbContext inherited from BaseRepository.
 * Lookups come back as DataTables from GetTabularResult, while the save, delete, count and
 * type-check calls return an int through either GetResultFromReturnParameter or Insert. The
 * repository holds no state of its own beyond the injected context, so its methods can be called
 * in any order. The codes sent run from 1 to 24, and code 4 is never used here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Models;
using CommonUtilities;
using System.IO; 
namespace DAL
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly; all database
    /// access goes through the base class's dbContext.
    /// </summary>
    class ReceiptRepository : BaseRepository
    {
        /// <summary>
        /// Only forwards the context to BaseRepository, which keeps it as the dbContext every
        /// method below uses.
        /// </summary>
        public ReceiptRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// Sends only operation code 1 with no filters, so the rows returned depend entirely on
        /// what the procedure does for that code.
        /// </summary>
        public DataTable FetchLedgerGroup()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Same shape as FetchLedgerGroup but with operation code 2.
        /// </summary>
        public DataTable FetchParticulars()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        public int SaveAccountingMaster(int AccountingId, String EntryNo, Int64 AccountingNo, DateTime AccountingDate, String Remarks, int AccountingTypeId, int EntityId, int Userid, DataTable dtInvoiceDetail, Guid LedgerId, float TransAmount,int RefTypeCommonId, string PageName)
        {
            var parameters = new List<Parameter>();
            string InvoiceDetail = String.Empty;
            // A null table is allowed; @InvoiceDetail is then sent as an empty string instead of
            // XML.
            if (dtInvoiceDetail != null)
            {
                using (StringWriter profilesXML = new StringWriter())
                {
                    // Renaming the caller's table changes it for the caller too. WriteXml needs a
                    // non-empty TableName, and each row is written as an element with this name,
                    // so the XML depends on it.
                    dtInvoiceDetail.TableName = "InvoiceDetail";
                    dtInvoiceDetail.WriteXml(profilesXML);
                    InvoiceDetail = profilesXML.ToString();
                }
            }
            // @DispatchId, @AccountingTransId and @PaymentAmount are always sent as 0 on this
            // path, whatever the caller holds.
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@DispatchId", 0));
            parameters.Add(new Parameter("@AccountingId", AccountingId));
            parameters.Add(new Parameter("@AccountingTransId", 0));
            parameters.Add(new Parameter("@EntryNo", EntryNo));
            parameters.Add(new Parameter("@AccountingNo", AccountingNo));
            parameters.Add(new Parameter("@AccountingDate", AccountingDate));
            parameters.Add(new Parameter("@Remarks", Remarks));
            parameters.Add(new Parameter("@AccountingTypeId", AccountingTypeId));
            parameters.Add(new Parameter("@EntityId", EntityId));
            parameters.Add(new Parameter("@Userid", Userid));
            parameters.Add(new Parameter("@InvoiceDetail", InvoiceDetail));
            parameters.Add(new Parameter("@PaymentAmount", 0));
            parameters.Add(new Parameter("@LedgerId", LedgerId));
            // TransAmount is a float here, while DeleteReceipt sends the same @TransAmount as an
            // int.
            parameters.Add(new Parameter("@TransAmount", TransAmount));
            parameters.Add(new Parameter("@RefTypeCommonId", RefTypeCommonId));
            parameters.Add(new Parameter("@PageName", PageName));
            // The ReturnValue direction makes the procedure's RETURN status the value
            // GetResultFromReturnParameter reads back, and that value is what the caller gets.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("ManageAccountingMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Returns one page of receipts for a date range. The dates pass through as strings without
        /// parsing, and the three trailing arguments are optional filters.
        /// </summary>
        public DataTable FetchReceiptDetails(int PageSize, int PageNumber, string StartDate, string EndDate, int DispatchId, Guid CustomerId,Guid Accountid)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@PageSize", PageSize));
            parameters.Add(new Parameter("@PageNumber", PageNumber));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            // A filter is left out of the list rather than sent as a blank. For example,
            // DispatchId 0 means @DispatchID is never added, so the procedure falls back to
            // whatever default it has for that parameter.
            if (DispatchId != 0)
                parameters.Add(new Parameter("@DispatchID", DispatchId));
            // Whether a Guid counts as empty is decided by the CommonUtilities IsNullOrEmpty
            // extension; only non-empty ids are sent.
            if (!CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", CustomerId));
            // The account filter goes to the procedure under the name @LedgerId, not under a name
            // matching the argument.
            if (!Accountid.IsNullOrEmpty())
                parameters.Add(new Parameter("@LedgerId", Accountid));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }

        /// <summary>
        /// Code 5 with the same date strings as FetchReceiptDetails; the int result comes from
        /// dbContext.Insert, not from GetResultFromReturnParameter.
        /// </summary>
        public int GetTotalRecords(string StartDate, string EndDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.Insert("ManageAccountingMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// A return-value parameter is attached, but only the tabular result is handed back, so any
        /// return status is not visible to callers.
        /// </summary>
        public DataTable GetInvoiceDetails(int AccountingTransId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@AccountingTransId", AccountingTransId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }

        /// <summary>
        /// Loads one receipt by AccountingId using code 8; the return-value parameter plays no part
        /// in the result.
        /// </summary>
        public DataTable GetReceiptDetailsById(int AccountingId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@AccountingId", AccountingId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Deletes through code 9 and returns the procedure's status. Customer, ledger, amount and
        /// page name are sent with the id, so the caller must supply them as well.
        /// </summary>
        public int DeleteReceipt(int AccountingId, int UserId, Guid CustomerId, Guid LedgerId, int Amount,string Page_Name)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@AccountingId", AccountingId));
            parameters.Add(new Parameter("@Userid", UserId));
            parameters.Add(new Parameter("@CustomerId", CustomerId));
            parameters.Add(new Parameter("@LedgerId", LedgerId));
            parameters.Add(new Parameter("@TransAmount", Amount));
            parameters.Add(new Parameter("@PageName", Page_Name));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("ManageAccountingMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Code 10 lookup by AccountingId; only the DataTable is returned.
        /// </summary>
        public DataTable GetReceiptTransData(int AccountingId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@AccountingId", AccountingId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);            
        }
        /// <summary>
        /// Sends only the ledger id with code 11 and returns the int that dbContext.Insert yields
        /// for this call.
        /// </summary>
        public int CheckType(Guid LedgerId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@LedgerId", LedgerId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.Insert("ManageAccountingMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Code 12 with the same string date range used by the receipt list and count.
        /// </summary>
        public DataTable GetInvoiceNumber(string StartDate, string EndDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Both ids and the balance type are always sent, since none of them is optional on this
        /// path.
        /// </summary>
        public DataTable GetCurrentBalance(Guid LedgerId, Guid CustomerId,int Type)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
            parameters.Add(new Parameter("@LedgerId", LedgerId));
            parameters.Add(new Parameter("@CustomerId", CustomerId));
            parameters.Add(new Parameter("@BalanceType ", Type));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Code 14 builds the invoice breakup for a receipt. AccountingId and edittime are passed
        /// straight through to the procedure, so their meaning for new versus edited receipts is
        /// decided there.
        /// </summary>
        public DataTable FetchInvoicebreakupForReceipt(Guid CustomerId,int AccountingId, DateTime ReceiptDate,int edittime,int EntityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@CustomerId", CustomerId));
            parameters.Add(new Parameter("@ReceiptDate", ReceiptDate));
            parameters.Add(new Parameter("@AccountingId", AccountingId));
            parameters.Add(new Parameter("@edittime", edittime));
            parameters.Add(new Parameter("@EntityId ", EntityId)); 
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        public DataTable FetchInvoicebreakupForPayment(Guid CustomerId, DateTime PaymentDate, int edittime, int EntityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@CustomerId", CustomerId));
            parameters.Add(new Parameter("@PaymentDate", PaymentDate));
            parameters.Add(new Parameter("@edittime", edittime));
            parameters.Add(new Parameter("@EntityId", EntityId));            
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Payment list with paging. EntityId is always sent, and customer, purchase invoice and
        /// account are added only when non-empty, in the same way as FetchReceiptDetails.
        /// </summary>
        public DataTable FetchPaymentDetails(int PageSize, int PageNumber, string StartDate, string EndDate, Guid PurchaseInvoiceId, Guid CustomerId, int EntityId, Guid Accountid)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 16));
            parameters.Add(new Parameter("@EntityId", EntityId));
            parameters.Add(new Parameter("@PageSize", PageSize));
            parameters.Add(new Parameter("@PageNumber", PageNumber));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            if (!CustomerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", CustomerId));
            if (!PurchaseInvoiceId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseInvoiceId", PurchaseInvoiceId));
            // As in the receipt list, the account filter travels as @LedgerId.
            if (!Accountid.IsNullOrEmpty())
                parameters.Add(new Parameter("@LedgerId", Accountid));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Unlike the other date-range methods, this one takes real DateTime values and adds no
        /// return-value parameter.
        /// </summary>
        public DataTable GetSupplierInvoiceNo(int entityId,DateTime StartDate,DateTime EndDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Payment counterpart of GetInvoiceDetails, selected by code 18.
        /// </summary>
        public DataTable GetPaymentInvoiceDetails(int AccountingTransId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            parameters.Add(new Parameter("@AccountingTransId", AccountingTransId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Payment counterpart of GetTotalRecords; its count also comes from dbContext.Insert.
        /// </summary>
        public int GetTotalPaymentRecords(string StartDate, string EndDate)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 19));
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.Insert("ManageAccountingMaster", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Payment counterpart of GetReceiptTransData, using code 20.
        /// </summary>
        public DataTable GetPaymentTransData(int AccountingId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 20));
            parameters.Add(new Parameter("@AccountingId", AccountingId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Codes 21 to 24 take no inputs and only fill customer and account lists for the payment
        /// and receipt screens.
        /// </summary>
        public DataTable BindCustomerForPayment()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 21));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Account list for the payment screen, using code 22.
        /// </summary>
        public DataTable BindAccountForPayment()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Customer list for the receipt screen, using code 23.
        /// </summary>
        public DataTable BindCustomerForReceipt()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
        /// <summary>
        /// Account list for the receipt screen, using code 24.
        /// </summary>
        public DataTable BindAccountForReceipt()
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 24));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageAccountingMaster", parameters);
        }
    }    
}
