/*
 * Runs RFQ register stored procedures for one RFQRegisterRequestContext. On Rfq_Register, code 1
 * returns a page of rows, code 2 its total count and code 3 an unpaged export. On SP_RFQ, codes 9,
 * 14, 29 and 10 serve item rows, a multi-table download, a quotation check and a delete. SeriesId
 * or MasterId of 0, and a SupplierId of Guid.Empty, mean the filter is left out. Codes 1 and 2
 * take identical filters, so one request gives a page and a count that agree. The class holds no
 * state beyond the inherited dbContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Data.Common;
using DAL.Models;
using DAL.Models.Request;
using System.Data.SqlClient;

namespace DAL
{
    internal class RFQRegisterRepository : BaseRepository
    {
        public RFQRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// FromDate, ToDate, the paging values and EntityId are always sent. Only the series,
        /// supplier and master filters are optional.
        /// </summary>
        public DataTable GetRFQRegisterData(RFQRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            if (obj.SupplierId != Guid.Empty ) parameters.Add(new Parameter("@SupplierId", obj.SupplierId));
            if (obj.MasterId != 0) parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>
                (
                    System.Data.CommandType.StoredProcedure,
                    "Rfq_Register",
                    parameters
                );
        }

        /// <summary>
        /// Sends the same filters as GetRFQRegisterData with code 2 and reads the count from the
        /// procedure's return value, which is appended last. Keep both filter lists in step.
        /// </summary>
        public int GetRFQGridTotalRecord(RFQRegisterRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            if (obj.SupplierId != Guid.Empty ) parameters.Add(new Parameter("@SupplierId", obj.SupplierId));
            if (obj.MasterId != 0) parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@FromDate",obj.FromDate));
            parameters.Add(new Parameter("@ToDate",obj.ToDate));
            parameters.Add(new Parameter("@PageNumber",obj.PageNumber));
            parameters.Add(new Parameter("@PageSize",obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad",obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("Rfq_Register", parameters, System.Data.CommandType.StoredProcedure);
        }
        /// <summary>
        /// An RFQId of 0 is not sent, so in that case the procedure receives only code 9.
        /// </summary>
        public DataTable GetRFQItem(RFQRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 9));

            if (obj.RFQId != 0) parameters.Add(new Parameter("@RFQId", obj.RFQId));
            return dbContext.GetTabularResult<DataTable>
                (
                    System.Data.CommandType.StoredProcedure,
                    "SP_RFQ",
                    parameters
                );
        }
        /// <summary>
        /// Code 3 uses the same filters as the grid but leaves out PageNumber, PageSize and
        /// InitialLoad, so the export is not paged.
        /// </summary>
        public DataTable GetRFQReportDownload(RFQRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            if (obj.SupplierId != Guid.Empty ) parameters.Add(new Parameter("@SupplierId", obj.SupplierId));
            if (obj.MasterId != 0) parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId)); 
            return dbContext.GetTabularResult<DataTable>
                (
                    System.Data.CommandType.StoredProcedure,
                    "Rfq_Register",
                    parameters
                );
        }

        /// <summary>
        /// Returns a DataSet so that every result set code 14 produces is kept. RFQId is always
        /// sent, even when it is 0, while MasterId is sent only when it is non-zero.
        /// </summary>
        public DataSet GetRFQRegisterGridDownload(RFQRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            if (obj.MasterId != 0) parameters.Add(new Parameter("@MasterId", obj.MasterId));
            parameters.Add(new Parameter("@RFQId", obj.RFQId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataSet>
                (
                    System.Data.CommandType.StoredProcedure,
                    "SP_RFQ",
                    parameters
                );
        }

        /// <summary>
        /// Runs code 29 with MasterId and EntityId, both always sent. The catch block rethrows with
        /// a bare throw, which keeps the original exception and stack trace.
        /// </summary>
        public async Task<DataTable> CheckQuotationPrepared(RFQRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 29));
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>
                      (
                          System.Data.CommandType.StoredProcedure,
                          "SP_RFQ",
                          parameters
                      );
            }
            catch (Exception)
            {

                throw;
            }
        }

        public async Task<int> DeleteRFQRegister(RFQRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 10));
                parameters.Add(new Parameter("@MasterId", obj.MasterId));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                parameters.Add(new Parameter("@DeletedBy", obj.DeletedBy));
                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_RFQ", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
