/*
 * Builds parameter lists from a RawMaterialRejectionRequestContext and runs two stored procedures
 * through the inherited dbContext. RawMaterialRejection supplies lookup lists: rejection codes
 * with @Parameter 5 and item names with 4. Raw_Material_Rejection_Register returns register pages
 * with 1, the total count with 2, report rows with 3 and coat details with 4, so the same
 * @Parameter number means different operations in the two procedures. Filters follow one pattern:
 * Guid ids are sent only when neither null nor Guid.Empty, SeriesId only when it is non-zero, and
 * an empty PlantIdString becomes -1. Every method except GetCoatDetail sends IsOnlyAssemblyMethod.
 */
using DAL.Models;
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class RawMaterialRejectionRegisterRepository : BaseRepository
    {
        public RawMaterialRejectionRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// GET ALL Rejection Code
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>        
        public async Task<DataTable> GetAllRejectionCode(RawMaterialRejectionRequestContext obj)
        {
            try
            {
                // Rejection codes are scoped by entity and plant. GetItemName below sends only
                // @Parameter and IsOnlyAssemblyMethod, so this code does not limit its list to an
                // entity or plant.
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 5));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // An empty plant list is sent as the number -1; any other value, including null,
                // which is not equal to string.Empty, is passed as is.
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                parameters.Add(new Parameter("@IsOnlyAssemblyMethod", obj.IsOnlyAssemblyMethod));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "RawMaterialRejection", parameters);
            }
            catch (Exception)
            {
                // Every method here catches and rethrows with throw;, which keeps the original
                // stack trace, so database errors reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// GET ALL Item Name
        /// </summary>
        /// <param name="obj"></param>       
        /// <returns></returns>        
        public async Task<DataTable> GetItemName(RawMaterialRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // The value 4 here selects an operation of RawMaterialRejection, not the
                // coat-detail operation 4 of Raw_Material_Rejection_Register.
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@IsOnlyAssemblyMethod", obj.IsOnlyAssemblyMethod));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "RawMaterialRejection", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// GET ALL RECORD
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetAllRecord(RawMaterialRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Fetches one page of the register. The paging values, InitialLoad and the date
                // range are always sent, and the rejection and item ids only when set.
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));

                if (obj.RawMaterialRejectionId != null && obj.RawMaterialRejectionId != Guid.Empty)
                    parameters.Add(new Parameter("@RawMaterialRejectionId", obj.RawMaterialRejectionId));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));

                // A SeriesId of 0 means no series filter, so @SeriesId is left out; any non-zero
                // value is sent, negatives included.
                if (obj.SeriesId != 0)
                    parameters.Add(new Parameter("@SeriesId", obj.SeriesId));

                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                parameters.Add(new Parameter("@IsOnlyAssemblyMethod", obj.IsOnlyAssemblyMethod));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Raw_Material_Rejection_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// GET TOTAL RECORDS
        /// </summary>
        /// <param name="obj"></param>        
        /// <returns></returns>
        public async Task<int> GetTotalRecords(RawMaterialRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Counts rows with @Parameter 2 using GetAllRecord's filters, except that
                // @SeriesId, PageNumber, PageSize and InitialLoad are never sent here.
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));

                if (obj.RawMaterialRejectionId != null && obj.RawMaterialRejectionId != Guid.Empty)
                    parameters.Add(new Parameter("@RawMaterialRejectionId", obj.RawMaterialRejectionId));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));

                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                parameters.Add(new Parameter("@IsOnlyAssemblyMethod", obj.IsOnlyAssemblyMethod));

                //Set return value parameter
                Parameter returnParameter = new Parameter();
                // The count comes back through this ReturnValue parameter, which
                // GetResultFromReturnParameterAsync reads, and not from a result set. An SQL
                // Server RETURN value is an int, which matches Task<int>.
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                //Get Totle Records
                return await dbContext.GetResultFromReturnParameterAsync(
                                      "Raw_Material_Rejection_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// GET ALL REPORT RECORD
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetAllReportRecord(RawMaterialRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Uses the same filters as GetAllRecord plus @IsInwardBatchWise, sent with
                // @Parameter 3. The paging values are still passed, so the procedure receives page
                // bounds here as well.
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Parameter("@DateTo", obj.DateTo));

                if (obj.RawMaterialRejectionId != null && obj.RawMaterialRejectionId != Guid.Empty)
                    parameters.Add(new Parameter("@RawMaterialRejectionId", obj.RawMaterialRejectionId));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));

                if (obj.SeriesId != 0)
                    parameters.Add(new Parameter("@SeriesId", obj.SeriesId));

                parameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));

                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                parameters.Add(new Parameter("@IsOnlyAssemblyMethod", obj.IsOnlyAssemblyMethod));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Raw_Material_Rejection_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// GET Coat Detail
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetCoatDetail(RawMaterialRejectionRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                // Coat details come from the register procedure with @Parameter 4.
                // RawMaterialRejectionId is optional, while @PrintOrderNo, taken from the
                // lower-case printOrderNo property, is always sent; no entity, plant or
                // IsOnlyAssemblyMethod value is passed.
                parameters.Add(new Parameter("@Parameter", 4));
                if (obj.RawMaterialRejectionId != null && obj.RawMaterialRejectionId != Guid.Empty)
                    parameters.Add(new Parameter("@RawMaterialRejectionId", obj.RawMaterialRejectionId));
                parameters.Add(new Parameter("@PrintOrderNo", obj.printOrderNo));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Raw_Material_Rejection_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
