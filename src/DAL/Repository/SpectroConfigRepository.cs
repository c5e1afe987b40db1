/*
 * Reads and saves spectro element settings through the SpectroConfig stored procedure, with the
 * @Parameter number choosing the call: 1 and 7 return tables, 2 saves. Saving turns each non-empty
 * list into a named DataTable, serializes it with WriteXml, and passes the XML string as a
 * parameter. The int result comes from the @RETURN_VALUE parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL {
    class SpectroConfigRepository : BaseRepository {
        public SpectroConfigRepository(DbContext dbContext) : base(dbContext) { }

        public async Task<DataTable> FetchElements()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SpectroConfig", parameters);
            }
            catch (Exception ex) { throw ex; }
        }



        public async Task<DataTable> FetchPhysicalElements()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SpectroConfig", parameters);
            }
            catch (Exception ex) { throw ex; }
        }

        public async Task<int> UpdateSpectroConfigAsync(SpectroConfigRequestContext obj) 
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                //Save
                parameters.Add(new Parameter("@Parameter", 2));

                if (obj.SpectroConfigList != null && obj.SpectroConfigList.Count > 0)
                {
                    var dtConfig = GlobalFunctionHelper.ToDataTable(obj.SpectroConfigList);
                    // WriteXml needs a table name and uses it as the element name for every row,
                    // so this name sets the XML shape sent as @SpectroConfigTable.
                    dtConfig.TableName = "SpectroConfigTable";
                    using (var sw = new System.IO.StringWriter())
                    {
                        dtConfig.WriteXml(sw);
                        string xmlConfig = sw.ToString();
                        parameters.Add(new Parameter("@SpectroConfigTable", xmlConfig));
                    }

                }

                if (obj.SpectroConfigPhyList != null && obj.SpectroConfigPhyList.Count > 0)
                {
                    var dtConfigPhy = GlobalFunctionHelper.ToDataTable(obj.SpectroConfigPhyList);
                    // The physical list gets its own table name, so its rows are written as
                    // SpectroConfigTablePhy elements, distinct from the first list.
                    dtConfigPhy.TableName = "SpectroConfigTablePhy";
                    using (var sw = new System.IO.StringWriter())
                    {
                        dtConfigPhy.WriteXml(sw);
                        string xmlConfigPhy = sw.ToString();
                        parameters.Add(new Parameter("@SpectroConfigTablePhy", xmlConfigPhy));
                    }
                }
                
                
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SpectroConfig", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
