/*
 * Builds stored-procedure calls for a customer GRN register. A paged listing, its total count and
 * a download all go to Customer_Grn_Register with the same date, entity and optional filters, and
 * differ only in the @Parameter selector and whether paging values are sent. Item detail for one
 * GRN goes to Sp_WareHouse instead. A caller pages a grid by pairing GetAllRecordCustomerGRN with
 * GetTotalRecords on the same request object, so both see identical filters. Every method rethrows
 * any exception unchanged to its caller.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class CustomerGRNRegisterRepository : BaseRepository
    {
        public CustomerGRNRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        #region VIEW
        /// <summary>
        /// Returns one page of register rows. PageNumber, PageSize and InitialLoad are always sent
        /// with the date range and entity, while the remaining filters are sent only when set.
        /// </summary>
        public async Task<DataTable> GetAllRecordCustomerGRN(CustomerGRNRegister obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.GetAllRecord));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // LocationId picks one of three cases. A positive id such as 5 sends @LocationId =
                // 5, while -1 sends only @LocationInTrnsist as an empty string (see the last
                // filter line). A value of 0 sends neither, so no location parameter reaches the
                // procedure.
                if (obj.LocationId > 0) parameters.Add(new Parameter("@LocationId", obj.LocationId));
                if (obj.DispatchID != 0) parameters.Add(new Parameter("@DispatchID", obj.DispatchID));
                // Guid.Empty, 0, null and the empty string mean "no filter" here, so the matching
                // parameter is left out of the call rather than sent with that value.
                if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                if (obj.CustomerGRNNo != null && obj.CustomerGRNNo != string.Empty) parameters.Add(new Parameter("@CustomerGRNNo", obj.CustomerGRNNo));
                if (obj.LocationId == -1) parameters.Add(new Parameter("@LocationInTrnsist", ""));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Customer_Grn_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Counts rows for the same filters as GetAllRecordCustomerGRN but sends no paging values.
        /// Keeping the two filter lists in step is what lets the count match the grid's pages.
        /// </summary>
        public async Task<int> GetTotalRecords(CustomerGRNRegister obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.GetTotalCount));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.LocationId > 0) parameters.Add(new Parameter("@LocationId", obj.LocationId));
                if (obj.DispatchID != 0) parameters.Add(new Parameter("@DispatchID", obj.DispatchID));
                if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                if (obj.CustomerGRNNo != null && obj.CustomerGRNNo != string.Empty) parameters.Add(new Parameter("@CustomerGRNNo", obj.CustomerGRNNo));
                if (obj.LocationId == -1) parameters.Add(new Parameter("@LocationInTrnsist", ""));
                //For @RETURN_VALUE
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Customer_Grn_Register", parameters, System.Data.CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Fetches the filtered rows for export using the DataDownload selector. It sends no
        /// PageNumber, PageSize or InitialLoad values.
        /// </summary>
        public async Task<DataTable> DownloadCustomerGRN(CustomerGRNRegister obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)SPType.DataDownload));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.LocationId > 0) parameters.Add(new Parameter("@LocationId", obj.LocationId));
                if (obj.DispatchID != 0) parameters.Add(new Parameter("@DispatchID", obj.DispatchID));
                if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                if (obj.CustomerGRNNo != null && obj.CustomerGRNNo != string.Empty) parameters.Add(new Parameter("@CustomerGRNNo", obj.CustomerGRNNo));
                if (obj.LocationId == -1) parameters.Add(new Parameter("@LocationInTrnsist", ""));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Customer_Grn_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion
        /// <summary>
        /// Loads item lines for a single GRN, identified only by CustomerGRNId, using selector 24
        /// on Sp_WareHouse. No date, entity or paging filters are sent.
        /// </summary>
        public async Task<DataTable> ItemDetailCustomerGRN(CustomerGRNRegister obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 24));
                parameters.Add(new Parameter("@CustomerGRNId", obj.CustomerGRNId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_WareHouse", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}
