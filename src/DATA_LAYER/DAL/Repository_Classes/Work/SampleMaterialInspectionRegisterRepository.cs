/*
 * Reads sample material inspection data through two stored procedures and returns each result as a
 * DataTable. GetOnlySampleItemNameCode and GetGRNNo call "MaterialSampleInspection" with
 * @Parameter 1 and 2. GetMaterialSampleInspectionDetail calls
 * "Sample_Material_Inspection_Register" and sends no mode. Each method adds a Guid filter only
 * when it differs from Guid.Empty. The dbContext given to BaseRepository is the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    internal class SampleMaterialInspectionRegisterRepository : BaseRepository
    {
        public SampleMaterialInspectionRegisterRepository(DbContext dbContext) : base(dbContext){ }

        #region Only_Sample_Item_Name_Code Method
        /// <summary>
        /// PurchaseItemId
        /// </summary>
        /// <param name="obj"> SampleMaterialInspectionRegisterRequestContext Object</param>
        /// <returns>DataTable</returns>
        public async Task<DataTable> GetOnlySampleItemNameCode(SampleMaterialInspectionRegisterRequestContext obj)
        {
            try
            {
                // Mode 1 gets the optional item, customer and inward filters, and it always sends
                // EmpID, FromRegister and EntityID, even when they are left at their defaults.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                if(obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                if (obj.InwardId != Guid.Empty)
                    parameters.Add(new Parameter("@InwardId", obj.InwardId));
                // These three values are sent without any check, unlike the Guid filters above.
                parameters.Add(new Parameter("@EmpID", obj.EmpID));
                parameters.Add(new Parameter("@FromRegister", obj.FromRegister));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MaterialSampleInspection", parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Get_GRN_No Method
        /// <summary>
        /// PurchaseItemId
        /// </summary>
        /// <param name="obj"> SampleMaterialInspectionRegisterRequestContext Object</param>
        /// <returns>DataTable</returns>
        public async Task<DataTable> GetGRNNo(SampleMaterialInspectionRegisterRequestContext obj)
        {
            try
            {
                // Mode 2 takes only the three optional Guid filters; when all three are Guid.Empty
                // the procedure receives @Parameter alone.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                if (obj.InwardId != Guid.Empty)
                    parameters.Add(new Parameter("@InwardId", obj.InwardId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MaterialSampleInspection", parameters);

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Get_Material_Sample_Inspection_Detail
        /// <summary>
        /// PurchaseItemId
        /// </summary>
        /// <param name="obj"> SampleMaterialInspectionRegisterRequestContext Object</param>
        /// <returns>DataTable</returns>
        public async Task<DataTable> GetMaterialSampleInspectionDetail(SampleMaterialInspectionRegisterRequestContext obj)
        {
            try
            {
                // No @Parameter is added because this procedure takes no mode. CustomerId is not
                // sent here even when set, so only item, inward and the date range narrow the
                // result.
                List<Parameter> parameters = new List<Parameter>();
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.InwardId != Guid.Empty)
                    parameters.Add(new Parameter("@InwardId", obj.InwardId));
                // The date range is always sent; with both Guids empty it is the only filter left.
                parameters.Add(new Parameter("@FromDate", obj.FromDate));
                parameters.Add(new Parameter("@ToDate", obj.ToDate));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sample_Material_Inspection_Register", parameters);

            }
            catch (Exception)
            {
                // Rethrows unchanged, matching every other method in this repository.
                throw;
            }
        }
        #endregion
    }
}
