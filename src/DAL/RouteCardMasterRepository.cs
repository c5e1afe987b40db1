/*
 * Reads and writes route cards and their processes through several stored procedures on the
 * dbContext inherited from BaseRepository. Process_Master is called with numeric @Parameter values
 * to list processes, list default processes and check a default value. Route card insert, update,
 * fetch, delete and title lookup each use their own procedure. Insert and update turn
 * RouteCardDetailsList into an XML string: GlobalFunctionHelper.ToDataTable builds a DataTable,
 * and DataTable.WriteXml serializes it. Both return the procedure's integer return code. Optional
 * identifiers are sent only when they hold a value, meaning a non-empty Guid, a positive MetalId
 * or a non-empty string.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;

namespace DAL
{
    class RouteCardMasterRepository : BaseRepository
    {
        public RouteCardMasterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public async Task<DataTable> FetchProcessForRouteAsync()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  6),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> InsertRouteMasterAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                if (obj.RouteCardId != Guid.Empty)
                    parameters.Add(new Parameter("@RouteId", obj.RouteCardId));
                parameters.Add(new Parameter("@Title", obj.Title));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
                // The details are serialized only when the list is non-null and has at least one
                // item. Otherwise @RouteCardDetails is left out of the call entirely.
                if (obj.RouteCardDetailsList != null && obj.RouteCardDetailsList.Count > 0)
                {
                    DataTable dt = GlobalFunctionHelper.ToDataTable(obj.RouteCardDetailsList);
                    // The table name sets the element name written for each row. The procedure's
                    // XML reading must match this name, so renaming it changes the input the
                    // procedure receives.
                    dt.TableName = "RouteCardTrans";
                    using (StringWriter sw = new StringWriter())
                    {
                        // WriteXml(TextWriter) writes only the data rows, with no schema, and the
                        // resulting string goes to the procedure as a single parameter value.
                        dt.WriteXml(sw);
                        parameters.Add(new Parameter("@RouteCardDetails", sw.ToString()));
                    }
                }
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Insert_Route_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> UpdateRouteMasterAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@RouteCardId", obj.RouteCardId));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                parameters.Add(new Parameter("@ModifiedOn", DateTime.Now));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // The procedure receives DeleteProcessList as the caller's string, unchanged. A
                // null or empty string leaves the parameter out.
                if (!string.IsNullOrEmpty(obj.DeleteProcessList))
                    parameters.Add(new Parameter("@DeleteProcessList", obj.DeleteProcessList));
                if (obj.RouteCardDetailsList != null && obj.RouteCardDetailsList.Count > 0)
                {
                    DataTable dt = GlobalFunctionHelper.ToDataTable(obj.RouteCardDetailsList);
                    dt.TableName = "RouteCardTrans";
                    using (StringWriter sw = new StringWriter())
                    {
                        dt.WriteXml(sw);
                        parameters.Add(new Parameter("@RouteCardDetails", sw.ToString()));
                    }
                }
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Update_Route_master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchProcessAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                if (obj.RouteCardId != Guid.Empty)
                    parameters.Add(new Parameter("@RouteCardId", obj.RouteCardId));
                if(obj.CastingId !=Guid.Empty)
                    parameters.Add(new Parameter("@CastingID", obj.CastingId));
                if (obj.MetalId > 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalId));
                parameters.Add(new Parameter("@IsCustomRouteCard", obj.IsCustomRouteCard));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_Process", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When RouteCardId is Guid.Empty, the parameter list stays empty and Delete_Process runs
        /// with no arguments. The result comes back as a DataTable, not a return code.
        /// </summary>
        public async Task<DataTable> DeleteProcessAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                if (obj.RouteCardId != Guid.Empty)
                    parameters.Add(new Parameter("@RouteCardId", obj.RouteCardId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Delete_Process", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sends both RouteCardId and EntityID every time, whatever their values.
        /// </summary>
        public async Task<DataTable> FetchProcessUsingIdAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@RouteCardId", obj.RouteCardId),
                   new Parameter("@EntityID", obj.EntityID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_Process_Using_Id", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The only filter here is EntityID.
        /// </summary>
        public async Task<DataTable> FetchTitleAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@EntityID",  obj.EntityID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_Title", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> ChkDefaultValueAsync(RouteCardMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  10),
                   new Parameter("@ProcessId", obj.ProcessId)
                };
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchDefaultProcessAsync()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                   new Parameter("@Parameter",  9)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
