/*
 * Reads rejection and on-hold data for the machine shop. It fills stored procedure parameters from
 * a MachineShopRejectionRequestContext and runs them on the inherited dbContext. Lookup methods
 * fetch casting names, casting codes, heat codes and customer codes from ManageRejection,
 * Production and SP_Customer_Master, and an "@Parameter" number picks each branch.
 * GetRejectionDetails and GetTotalrecords send the same filter set to Casting_On_Hold_Register:
 * branch 1 returns a page of rows, and branch 2 returns the count through the procedure's return
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    internal class MachineShopRejectionRegisterRepository : BaseRepository
    {
        public MachineShopRejectionRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// ManageRejection branch 16. The customer filter is added only when CustomerID is not
        /// Guid.Empty. PlantIdString is sent as it is, even when it is null or empty.
        /// </summary>
        public async Task<DataTable> GetCastingName(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 16));
                if (obj.CustomerID != Guid.Empty)
                {
                    parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                }
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<DataTable> GetCastingCodeRejection(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 17));
                if (obj.CastingName != null && obj.CastingName != "")
                {
                    parameters.Add(new Parameter("@CastingName", obj.CastingName));
                }
                else if (obj.CustomerID != Guid.Empty)
                {
                    parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                }
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Production branch 75. The result is narrowed to one casting only when CastingID is not
        /// empty.
        /// </summary>
        public async Task<DataTable> HeatCodeGetData(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 75));
                if (obj.CastingID != Guid.Empty)
                    parameters.Add(new Parameter("@CastingID", obj.CastingID));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a page of Casting_On_Hold_Register branch 1. HeatCode, JOID, PageType, paging
        /// and dates are always sent. PlantIdString is left out only when it is exactly empty, so a
        /// null value passes the check and is sent.
        /// </summary>
        public async Task<DataTable> GetRejectionDetails(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                if (obj.CastingID != Guid.Empty)
                    parameters.Add(new Parameter("@CastingID", obj.CastingID));
                // Unlike GetCastingCodeRejection, this method can send CastingID, CastingName and
                // CustomerID together, and each one narrows the result on its own.
                if (obj.CastingName != null && obj.CastingName != string.Empty)
                    parameters.Add(new Parameter("@CastingName", obj.CastingName));
                if (obj.CustomerID != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                if (obj.batchid != 0)
                    parameters.Add(new Parameter("@batchid", obj.batchid));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                if (obj.PlantIdString != "")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                parameters.Add(new Parameter("@JOID", obj.JOID));
                if (obj.SupplierId != Guid.Empty)
                    parameters.Add(new Parameter("@SupplierID", obj.SupplierId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_On_Hold_Register", parameters);
            }

            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts rows for the same filters as GetRejectionDetails using branch 2, read from the
        /// return value. Unlike the machine-shop count, the paging values are still sent. Keep this
        /// filter list identical to GetRejectionDetails so that totals match pages.
        /// </summary>
        public async Task<int> GetTotalrecords(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                if (obj.CastingID != Guid.Empty)
                    parameters.Add(new Parameter("@CastingID", obj.CastingID));
                if (obj.CastingName != null && obj.CastingName != string.Empty)
                    parameters.Add(new Parameter("@CastingName", obj.CastingName));
                if (obj.CustomerID != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
                if (obj.batchid != 0)
                    parameters.Add(new Parameter("@batchid", obj.batchid));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                if (obj.PlantIdString != "")
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                parameters.Add(new Parameter("@JOID", obj.JOID));
                if (obj.SupplierId != Guid.Empty)
                    parameters.Add(new Parameter("@SupplierID", obj.SupplierId));
                // The output slot is appended after every input so the int can be read back from
                // it.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Casting_On_Hold_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns customer codes from SP_Customer_Master branch 49, keyed only by the requesting
        /// user.
        /// </summary>
        public async Task<DataTable> GetCustomerCode(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 49));
                parameters.Add(new Parameter("@UserID", obj.UserID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<DataTable> GetRejectionHeatNo(MachineShopRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Perform", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
