/*
 * Wraps the GateIn and Gate_In_Register stored procedures, turning a
 * GateInOutRegisterRequestContext into parameter lists run through the inherited dbContext.
 * GetInAllDetails returns one page of rows, and GetTotalRecords returns the matching count through
 * the procedure's return value. GateInOutDownload returns the rows without paging values. The
 * remaining GateIn calls fetch party names, or fetch data for one GateInMasterID as DataSets that
 * can hold several tables. Nothing is cached between calls.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    
    internal class GetInOutRegisterRepository : BaseRepository
    {
        public GetInOutRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Returns party names filtered only by InOrOutType, with no entity scope.
        /// </summary>
        public async Task<DataTable> GetPartyNames(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@InOrOutType", obj.InOrOutType));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GateIn", parameters);
        }
        /// <summary>
        /// PartyName and GateNo are passed as they are, even when null or empty. FromDate, ToDate,
        /// All and IsPending are sent on every call.
        /// </summary>
        public async Task<DataTable> GetInAllDetails(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@InOrOutType", obj.InOrOutType));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@PartyName", obj.PartyName));
            parameters.Add(new Parameter("@GateNo", obj.GateNo));
            parameters.Add(new Parameter("@EntityId",  obj.EntityId));

            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));            
            parameters.Add(new Parameter("@All", obj.All));
            parameters.Add(new Parameter("@IsPending", obj.IsPending));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Gate_In_Register", parameters);
        }

        public async Task<int> GetTotalRecords(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@InOrOutType", obj.InOrOutType));

            if(obj.PartyName!= null && obj.PartyName != string.Empty)
                parameters.Add(new Parameter("@PartyName", obj.PartyName));
            if (obj.GateNo != null && obj.GateNo != string.Empty)
                 parameters.Add(new Parameter("@GateNo", obj.GateNo));
            parameters.Add(new Parameter("@InOrOutType", obj.InOrOutType));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));
            parameters.Add(new Parameter("@All", obj.All));
            parameters.Add(new Parameter("@IsPending", obj.IsPending));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Gate_In_Register", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Uses code 3 with the same filters as the paged call but no PageNumber, PageSize or
        /// InitialLoad, so this method does not page the rows.
        /// </summary>
        public async Task<DataTable> GateInOutDownload(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PartyName", obj.PartyName));
            parameters.Add(new Parameter("@GateNo", obj.GateNo));
            parameters.Add(new Parameter("@InOrOutType", obj.InOrOutType));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@FromDate", obj.FromDate));
            parameters.Add(new Parameter("@ToDate", obj.ToDate));
            parameters.Add(new Parameter("@All", obj.All));
            parameters.Add(new Parameter("@IsPending", obj.IsPending));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Gate_In_Register", parameters);
        }
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so every result set the procedure emits for
        /// this GateInMasterID is kept together.
        /// </summary>
        public async Task<DataSet> GetInIDWiseDetails(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@GateInMasterID", obj.GateInMasterID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@InOrOutType", obj.InOrOutType));

            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "GateIn", parameters);
        }

        public async Task<DataSet> GetInRegisterChallanReport(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@GateInMasterId", obj.GateInMasterID));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "GateIn", parameters);
        }
        public async Task<DataSet> GetInRegisterChallanTrans(GateInOutRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            parameters.Add(new Parameter("@GateInMasterId", obj.GateInMasterID));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "GateIn", parameters);
        }
    }
}
