/*
 * Builds parameter lists for shift operations and runs them as stored procedures through the
 * shared dbContext. SP_EmployeeDetails handles fetching, saving and deleting shifts, and
 * SP_AutoPlanning handles the process lookups and the short-code check. The integer @Parameter
 * selects the operation inside each procedure, so one code can serve two calls: 6 is sent by
 * InsertShiftDetails to SP_EmployeeDetails and by ShiftProcess to SP_AutoPlanning. Reads return a
 * DataTable, while writes and the short-code check return the procedure's integer return code
 * through an @RETURN_VALUE parameter. Insert and update send the shift's process list as an XML
 * string.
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
    internal class ShiftMasterRepository : BaseRepository
    {
        public ShiftMasterRepository(DbContext dbContext) : base(dbContext)
        { }
        public async Task<DataTable> FetchShift(ShiftMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));
                if (obj.ShiftTypeNew != 0) { parameters.Add(new Parameter("@ShiftTypeNew", obj.ShiftTypeNew)); }
                parameters.Add(new Parameter("@ShiftType", obj.ShiftType));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> InsertShiftDetails(ShiftMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                parameters.Add(new Parameter("@ShiftName", obj.ShiftName));
                parameters.Add(new Parameter("@StartTime", obj.StartTime));
                parameters.Add(new Parameter("@EndTime", obj.EndTime));
                parameters.Add(new Parameter("@ShortCode", obj.ShortCode));
                parameters.Add(new Parameter("@EntityIdShift", obj.EntityId));
                parameters.Add(new Parameter("@Isdelete", 0));
                parameters.Add(new Parameter("@ShiftType", obj.ShiftType));
                parameters.Add(new Parameter("@Capacity", obj.Capacity));

                // Process ProcessDetailList using XML
                if (obj.ProcessDetailList != null && obj.ProcessDetailList.Count > 0)
                {
                    var dtProcessDetails = GlobalFunctionHelper.ToDataTable(obj.ProcessDetailList);
                    // The table name becomes the element name for each row in the XML, so the
                    // procedure receives rows as ProcessDetail elements.
                    dtProcessDetails.TableName = "ProcessDetail";
                    using (var sw = new StringWriter())
                    {
                        // Because the table belongs to no DataSet, WriteXml writes the rows under
                        // a DocumentElement root, with no schema included.
                        dtProcessDetails.WriteXml(sw);
                        parameters.Add(new Parameter("@ProcessDetail", sw.ToString()));
                    }
                }

                // The ReturnValue direction lets GetResultFromReturnParameterAsync hand back the
                // procedure's integer return code.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_EmployeeDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> UpdateShiftDetails(ShiftMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@ShiftName", obj.ShiftName));
                parameters.Add(new Parameter("@StartTime", obj.StartTime));
                parameters.Add(new Parameter("@EndTime", obj.EndTime));
                parameters.Add(new Parameter("@ShortCode", obj.ShortCode));
                parameters.Add(new Parameter("@ShiftId", obj.ShiftId));
                parameters.Add(new Parameter("@ShiftType", obj.ShiftType));
                parameters.Add(new Parameter("@Capacity", obj.Capacity));

                // Process ProcessDetailList using XML
                if (obj.ProcessDetailList != null && obj.ProcessDetailList.Count > 0)
                {
                    // The process list is serialized the same way as in the insert, so both calls
                    // send an identically shaped @ProcessDetail.
                    var dtProcessDetails = GlobalFunctionHelper.ToDataTable(obj.ProcessDetailList);
                    dtProcessDetails.TableName = "ProcessDetail";
                    using (var sw = new StringWriter())
                    {
                        dtProcessDetails.WriteXml(sw);
                        parameters.Add(new Parameter("@ProcessDetail", sw.ToString()));
                    }
                }

                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_EmployeeDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> ShiftProcess(ShiftMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                if (obj.ShiftId > 0) { parameters.Add(new Parameter("@ShiftID", obj.ShiftId)); }
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_AutoPlanning", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> DeleteShift(ShiftMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                parameters.Add(new Parameter("@ShiftID", obj.ShiftId));
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_EmployeeDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> ProcessNameForShiftPlanning()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 25));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_AutoPlanning", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> CheckShortCode(ShiftMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 11));
                parameters.Add(new Parameter("@ShortCode", obj.ShortCode));
                if (obj.ShiftId > 0) { parameters.Add(new Parameter("@ShiftID", obj.ShiftId)); }
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                parameters.Add(new Parameter("@ShiftType", obj.ShiftType));
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_AutoPlanning", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
