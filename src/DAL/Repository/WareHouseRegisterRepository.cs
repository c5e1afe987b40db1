/*
 * Queries warehouse dispatch data through two stored procedures, Sp_WareHouse and
 * WareHouse_Register, passing the @Parameter number that tells the calls apart. Each method builds
 * its parameters from a WareHouseRegisterRequestContex and leaves out filters that hold a zero or
 * Guid.Empty value. The paged listing and its total come from WareHouse_Register with 1 and 2,
 * while invoice numbers, locations and the download use Sp_WareHouse with 8, 4 and 13. Table
 * results come from GetTabularResultAsync and the count from the @RETURN_VALUE parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    class WareHouseRegisterRepository : BaseRepository
    {
        public WareHouseRegisterRepository(DbContext dbContext) : base(dbContext) { }
        public async Task<DataTable> GetInvoiceNo(WareHouseRegisterRequestContex obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // Only an exactly empty PlantIdString is replaced by the integer -1; any other
                // value is passed through.
                if (obj.PlantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else parameters.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_WareHouse", parameters);
            }
            catch (Exception e) { throw; }
        }
        public async Task<DataTable> GetAllRecord(WareHouseRegisterRequestContex obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // A DispatchID of 0 and a CustomerId of Guid.Empty both mean no filter, while
                // LocationId is always sent, even when it is 0.
                if (obj.DispatchID != 0) parameters.Add(new Parameter("@DispatchID", obj.DispatchID));
                parameters.Add(new Parameter("@LocationId", obj.LocationId));
                if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "WareHouse_Register", parameters);
            }
            catch (Exception e) { throw; }
        }

        /// <summary>
        /// Uses the same filters as GetAllRecord minus paging, so the count covers every matching
        /// row, not one page. The keys must stay in step with GetAllRecord for the total to match
        /// the listing.
        /// </summary>
        public async Task<int> GetTotalRecords(WareHouseRegisterRequestContex obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.DispatchID != 0) parameters.Add(new Parameter("@DispatchID", obj.DispatchID));
                parameters.Add(new Parameter("@LocationId", obj.LocationId));
                if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerId));
                // A ReturnValue-direction parameter with no input value; the count is read back
                // from it.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("WareHouse_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception e) { throw; }
        }

        public async Task<DataTable> GetLocationDetails(WareHouseRegisterRequestContex obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_WareHouse", parameters);
            }
            catch (Exception e) { throw; }
        }

        public async Task<DataTable> GetWareHouseDownload(WareHouseRegisterRequestContex obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 13));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.DispatchID != 0) parameters.Add(new Parameter("@DispatchID", obj.DispatchID));
                parameters.Add(new Parameter("@LocationId", obj.LocationId));
                if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_WareHouse", parameters);
            }
            catch (Exception e) { throw; }
        }
    }
}
