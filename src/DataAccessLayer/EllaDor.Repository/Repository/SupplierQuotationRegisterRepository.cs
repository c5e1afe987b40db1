/*
 * Feeds the supplier quotation register. Quote numbers and quotation items come from "SP_RFQ",
 * while the paged rows and their total count come from "Supplier_Quotation_Register".
 * GetQuotationData and GetQuotationRegisterTotalRecords build identical parameter lists apart from
 * the @Parameter code, so a page and its total describe the same filtered set when both receive
 * the same request. All methods use the dbContext and keep no state.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class SupplierQuotationRegisterRepository : BaseRepository
    {
        public SupplierQuotationRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetAllQuoteNo(SupplierQuotationRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 19));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RFQ", parameters);
        }

        public DataTable GetQuotationData(SupplierQuotationRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            // A value of zero or Guid.Empty drops a filter, while dates, paging and entity are
            // always sent. Example: SeriesId 0, SupplierId empty and MasterId 5 sends eight
            // parameters: @Parameter 1, @MasterId 5, the two dates, the three paging values and
            // @EntityId.
            if (obj.SeriesId != 0)
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            if (obj.SupplierId != Guid.Empty)
                parameters.Add(new Parameter("@SupplierId", obj.SupplierId));
            if (obj.MasterId != 0)
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Supplier_Quotation_Register", parameters);
        }
        /// <summary>
        /// Any change to the filters in GetQuotationData must be mirrored here, since the total is
        /// requested with code 2 over the same parameters.
        /// </summary>
        public int GetQuotationRegisterTotalRecords(SupplierQuotationRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.SeriesId != 0)
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            if (obj.SupplierId != Guid.Empty)
                parameters.Add(new Parameter("@SupplierId", obj.SupplierId));
            if (obj.MasterId != 0)
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // The count arrives as the procedure's return status through this ReturnValue
            // parameter.
            Parameter returnParemeter = new Parameter();
            returnParemeter.ParameterName = "@ReturnValue";
            returnParemeter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParemeter);
            return dbContext.GetResultFromReturnParameter("Supplier_Quotation_Register", parameters, CommandType.StoredProcedure);
        }
        public DataTable GetQuotationItem(SupplierQuotationRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            // A QuotationId of 0 leaves only @Parameter 22 in the list.
            if (obj.QuotationId != 0)
                parameters.Add(new Parameter("@QuotationId", obj.QuotationId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RFQ", parameters);
        }
    }
}
