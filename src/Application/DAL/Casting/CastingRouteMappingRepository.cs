/*
 * Builds parameter lists for the Casting_Master and FetchCastingProcessMappingDetail stored
 * procedures and returns their results for casting route mapping. Every method sends an integer
 * selector as @Parameter along with values copied from one CastingRouteMappingRequestContext, then
 * calls the DbContext passed to the base class. Read methods return the procedure's table. The
 * stock lookup returns an int taken from a return-value parameter. Insert and delete return a
 * status string read from the first row. Route lists reach the database as one XML string built
 * from a DataTable, not as separate rows, and the class holds no state of its own between calls.
 */
using DAL.Models;
using DAL.Models.Request;
using CommonUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
namespace DAL
{
    /// <summary>
    /// Has no fields of its own; every call goes through the dbContext inherited from
    /// BaseRepository.
    /// </summary>
    internal class CastingRouteMappingRepository : BaseRepository
    {

        public CastingRouteMappingRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Sends selector 119 with the casting id to Casting_Master and returns the table
        /// unchanged; CastingId is sent even when it is Guid.Empty.
        /// </summary>
        public async Task<DataTable> Fetch_CastingProcess(CastingRouteMappingRequestContext obj)
        {

            var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 119)
            ,new Parameter("@CastingId", obj.CastingId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);

        }


        public async Task<int> Fetch_Casting_Stock_WithProcess(CastingRouteMappingRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
            new Parameter("@Parameter",5)
            ,new Parameter("@CastingId", obj.CastingId)
            ,new Parameter("@RouteCardId",obj.RouteCardId)
            ,new Parameter("@ProcessId",obj.ProcessId)
            };

            var returnParameter = new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };

            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("FetchCastingProcessMappingDetail", parameters, CommandType.StoredProcedure);

        }


        public async Task<string> InsertRouteCard(CastingRouteMappingRequestContext obj)
        {
            try
            {
                // A null or empty route list returns "5" without calling the database, so callers
                // must treat "5" as one more status alongside whatever the procedure returns.
                if (obj.CastingRouteList == null || obj.CastingRouteList.Count == 0)
                {
                    return "5";
                }
                List<Parameter> parameters = new List<Parameter>();
                DataTable dtCastingRoute = null;
                string strParameter = "Parameter";
                int intParameterValue = 103;
                parameters.Add(new Parameter("@" + strParameter, intParameterValue));
                parameters.Add(new Parameter("@RouteCardId", obj.RouteCardId));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                // After the early return above this condition always holds here, so this method
                // always sends @Cast_Route.
                if (obj.CastingRouteList != null && obj.CastingRouteList.Count > 0)
                {
                    // The list becomes a DataTable named CastingRoute and is written as XML, so
                    // each route turns into one CastingRoute element inside a single string
                    // parameter; renaming the table changes the element names the procedure
                    // receives.
                    dtCastingRoute = obj.CastingRouteList.ToDataTable<CastingRouteDto>();
                    dtCastingRoute.TableName = "CastingRoute";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtCastingRoute.WriteXml(sw);
                        parameters.Add(new Parameter("@Cast_Route", sw.ToString()));
                    }
                }
                DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
                // The status comes from the Result column of the first row; no rows falls back to
                // "1", and a DBNull Result gives an empty string.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Result"].ToString();
                }
                return "1";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<string> DeleteRouteCard(CastingRouteMappingRequestContext obj)
        {
            try
            {
                // Unlike InsertRouteCard, no RouteCardId or EntityId is sent and an empty list is
                // not rejected: with no routes, Casting_Master receives only selector 106.
                List<Parameter> parameters = new List<Parameter>();
                DataTable dtCastingRoute = null;
                string strParameter = "Parameter";
                int intParameterValue = 106;

                parameters.Add(new Parameter("@" + strParameter, intParameterValue));

                if (obj.CastingRouteList != null && obj.CastingRouteList.Count > 0)
                {
                    dtCastingRoute = obj.CastingRouteList.ToDataTable<CastingRouteDto>();
                    dtCastingRoute.TableName = "CastingRoute";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtCastingRoute.WriteXml(sw);
                        parameters.Add(new Parameter("@Cast_Route", sw.ToString()));
                    }
                }
                DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
                // Same status rule as InsertRouteCard: first row's Result, or "1" when the
                // procedure returns no rows.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Result"].ToString();
                }
                return "1";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> FetchCastingDetailsForRouteCardMapping(CastingRouteMappingRequestContext obj)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 114));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                if (!string.IsNullOrEmpty(obj.CastingName))
                    parameters.Add(new Parameter("@CastingName", obj.CastingName));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));
                if (obj.MetalId != 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalId));
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                if (obj.ComponentId != Guid.Empty)
                    parameters.Add(new Parameter("@ComponentId", obj.ComponentId));
                parameters.Add(new Parameter("@PendingAllocation", obj.PendingRouteAllocation));
                // PlantIdString is passed as one string, with no splitting or checking done here.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                parameters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));
                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }



    }
}
