/*
 * Backs the quotation comparison register through three stored procedures. "SP_RFQ" serves RFQ
 * numbers, images and the comparison report; "Material_Inward" serves supplier names; and
 * "RFQBulkUpdate" serves the comparison grid, the purchase-order check and the delete. Read
 * methods return rows as a DataTable, while the two async methods return the procedure's integer
 * return status through a ReturnValue parameter. Each method builds a fresh parameter list from
 * the request object, so the calls need no particular order.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class QuotationCompareRegisterRepository : BaseRepository
    {
        public QuotationCompareRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        public DataTable GetAllFRQNo(QuotationCompareRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            // Zero means no filter here: IsQuotationPrepare is sent only when it is nonzero, while
            // EntityId is always sent.
            if (obj.IsQuotationPrepare != 0)
                parameters.Add(new Parameter("@IsQuotationPrepare", obj.IsQuotationPrepare));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RFQ", parameters);
        }

        public DataTable GetSupplierName(QuotationCompareRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Inward", parameters);
        }

        public DataTable GetQuotationCompare(QuotationCompareRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            // Example: with SupplierId empty and MasterId 12, the call sends @Parameter 8,
            // @MasterId 12 and @EntityId. With both unset, only @Parameter and @EntityId go.
            if (obj.SupplierId != Guid.Empty)
                parameters.Add(new Parameter("@SupplierId", obj.SupplierId));
            if (obj.MasterId != 0)
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RFQBulkUpdate", parameters);
        }

        public DataTable GetImage(QuotationCompareRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 24));
            parameters.Add(new Parameter("@QuotationId", obj.QuotationId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RFQ", parameters);
        }
        public DataTable GetQuotationCompareReport(QuotationCompareRegisterRequestContest obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 31));
            if (obj.MasterId != 0)
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
            // Unlike GetQuotationCompare, the report filters by PurchaseItemId rather than
            // SupplierId. Both optional filters drop out on 0 or Guid.Empty.
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RFQ", parameters);
        }

        public async Task<int> IsAnyPOPreparedAgainstQuotationCompare(QuotationCompareRegisterRequestContest obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 13));
                // All three keys go unconditionally, so a MasterId of 0 or an empty id reaches the
                // procedure as is rather than being omitted.
                parameters.Add(new Parameter("@quotationCompareId", obj.quotationCompareId));
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                // The int returned is the procedure's return status, picked up through the
                // ReturnValue parameter. The catch rethrows exceptions unchanged.
                return await dbContext.GetResultFromReturnParameterAsync("RFQBulkUpdate", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public async Task<int> DeleteQuotationCompare(QuotationCompareRegisterRequestContest obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Only MasterId identifies what is deleted. No EntityId is sent, unlike in the
                // purchase-order check above.
                parameters.Add(new Parameter("@Parameter", 12));
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("RFQBulkUpdate", parameters, CommandType.StoredProcedure).ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
