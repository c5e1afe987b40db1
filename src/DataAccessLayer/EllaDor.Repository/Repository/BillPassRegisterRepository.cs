/*
 * Serves the bill pass register. Three reads return DataTable rows, and one delete returns the
 * stored procedure's integer return status. Invoice lookups go to "Bill_Pass_Register". The filter
 * lists, the detail read and the delete all go to "InvoiceBillPass" and differ only in the
 * @Parameter code each method sends. Every call builds its own parameter list, so the methods
 * share nothing but the dbContext.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class BillPassRegisterRepository : BaseRepository
    {
        public BillPassRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetInvoicePass(BillPassRegisterRequestContext  obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            // Each filter is optional. An empty Guid, or a null or empty InvoiceNo, leaves that
            // parameter out rather than sending a blank value, so a request with no filters sends
            // only @Parameter.
            if (obj.CustomerID != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            if (obj.InvoiceNo != null && obj.InvoiceNo != string.Empty)
                parameters.Add(new Parameter("@InvoiceNo", obj.InvoiceNo));
            if (obj.InwardID != Guid.Empty)
                parameters.Add(new Parameter("@InwardID", obj.InwardID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Bill_Pass_Register", parameters);
        }
        public DataTable GetInvoiceNoRegisterFilter()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceBillPass", parameters);
        }
        public DataTable GetGrnNoRegisterFilter()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceBillPass", parameters);
        }

        public DataTable BillPassDetail(BillPassRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@PurchaseInvoiceID", obj.PurchaseInvoiceID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "InvoiceBillPass", parameters);
        }
        public async Task<int> DeleteInvoiceBillPass(BillPassRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@PurchaseInvoiceID", obj.PurchaseInvoiceID));
                // The ReturnValue-direction parameter is added last so the procedure's RETURN
                // status can come back through it. The method's int comes from
                // GetResultFromReturnParameterAsync.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                // ConfigureAwait(false) lets the continuation run without the caller's
                // synchronization context. The bare throw below rethrows any failure with its
                // original stack trace.
                return await dbContext.GetResultFromReturnParameterAsync("InvoiceBillPass", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
