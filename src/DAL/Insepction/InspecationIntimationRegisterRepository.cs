/*
 * Reads inspection intimation data: lookup lists of GRN and slip numbers, a paged register grid,
 * the grid's total row count, and the rows for an RDLC report. Every method builds a parameter
 * list that starts with a fixed @Parameter code and ends with one dbContext call against
 * Material_Inward, SPMaterialInspection or Inspection_Intimation_Register. Each method handles the
 * plant filter the same way: a null or empty PlantIdString becomes -1. GetInspectionIntimationData
 * and GetTotalRecords send the same filters to the same procedure; the first uses @Parameter 1
 * with paging, and the second uses @Parameter 2 and reads a return value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;


namespace DAL
{
    class InspecationIntimationRegisterRepository : BaseRepository
    {
        public InspecationIntimationRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// Returns GRN numbers from Material_Inward, narrowed to one customer only when CustomerId
        /// is not Guid.Empty.
        /// </summary>
        public async Task<DataTable> GetGRNNo(Models.Request.InspecationIntimationRegisterRequestContext obj)
        {

            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 43));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Models.Parameter("@CustomerId", obj.CustomerId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            // Both null and "" fall back to -1 here, so no method in this class sends a null plant
            // list to the procedure.
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Models.Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "Material_Inward", parameters);
        }
        /// <summary>
        /// Slip numbers come from SPMaterialInspection, not from the register procedure.
        /// </summary>
        public async Task<DataTable> GetSlipNo(Models.Request.InspecationIntimationRegisterRequestContext obj)
        {

            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 4));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Models.Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "SPMaterialInspection", parameters);
        }
        /// <summary>
        /// InitialLoad is forwarded unchanged alongside the page settings. The inward and slip
        /// filters are left out when they are Guid.Empty.
        /// </summary>
        public async Task<DataTable> GetInspectionIntimationData(Models.Request.InspecationIntimationRegisterRequestContext obj)
        {

            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 1));
            parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Models.Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            if (obj.SlipId != Guid.Empty)
                parameters.Add(new Models.Parameter("@SlipId", obj.SlipId));
            parameters.Add(new Models.Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Models.Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Models.Parameter("@PlantIdString", -1));


            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "Inspection_Intimation_Register", parameters);
        }

        /// <summary>
        /// Returns the count for the grid. It uses the same inward, slip, date, entity and plant
        /// filters as GetInspectionIntimationData but has no paging or InitialLoad, so a filter
        /// change in one method has to be made in the other for the two calls to keep matching
        /// inputs.
        /// </summary>
        public async Task<int> GetTotalRecords(Models.Request.InspecationIntimationRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 2));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            if (obj.SlipId != Guid.Empty)
                parameters.Add(new Models.Parameter("@SlipId", obj.SlipId));
            parameters.Add(new Models.Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Models.Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Models.Parameter("@PlantIdString", -1));

            // The extra parameter is marked ParameterDirection.ReturnValue, and
            // GetResultFromReturnParameterAsync produces the int result of this method from the
            // call, not a table.
            Models.Parameter returnParameter = new Models.Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Inspection_Intimation_Register",
                          parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> GetDataForRDLC(Models.Request.InspecationIntimationRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();

            parameters.Add(new Models.Parameter("@Parameter", 7));
            if (obj.SlipId != Guid.Empty)
                parameters.Add(new Models.Parameter("@SlipId", obj.SlipId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Models.Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "SPMaterialInspection", parameters);
        }
    }
}
