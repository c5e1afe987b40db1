/*
 * Builds stored-procedure parameter lists for the casting on-hold and rejection screens and runs
 * them through the shared dbContext. GetRejectionData and GetTotalRecords send the same filters to
 * Casting_On_Hold_Register. They differ only in the @Parameter code and the paging values, and the
 * count comes back through a ReturnValue parameter. Lookup methods query ManageRejection or
 * GetRejectionHeatCode for casting names, codes and heat codes. UpdateCastingRejFileUpload turns
 * the image lists into XML before calling ManageRejection. Each method builds a fresh parameter
 * list, so no state is kept between calls.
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
    /// <summary>
    /// This is Interaction logic for the User Module CastingOnHoldRegisterRepository class.
    /// </summary>
    internal class CastingOnHoldRegisterRepository : BaseRepository
    {
        public CastingOnHoldRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public async Task<DataTable> GetRejectionData(CastingOnHoldRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            // CastingId takes precedence over CastingName: with both set, only @CastingID is sent.
            // The name is used only when the id is null or Guid.Empty.
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
            else if (obj.CastingName != null && obj.CastingName != String.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (obj.CustomerId != null && obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerId));

            // A Batchid of 0 means no batch filter, so @batchid is not sent.
            if (obj.Batchid != 0)
                parameters.Add(new Parameter("@batchid", obj.Batchid));

            parameters.Add(new Parameter("@IsRework", obj.IsRework));
            // Paging values go only to this call. GetTotalRecords sends the same filters without
            // them, so a filter change made here should also be made there.
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@HeatCode", obj.HeatCode));

            // Only an exactly empty string is replaced by -1; any other value, null included, is
            // passed through unchanged.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            parameters.Add(new Parameter("@PageType", obj.PageType));

            // PageType 2 always adds @JOID, and adds @SupplierID only when it is set; other page
            // types send neither.
            if (obj.PageType == 2)
            {
                parameters.Add(new Parameter("@JOID", obj.JOID));
                if (obj.SupplierId != null && obj.SupplierId != Guid.Empty)
                    parameters.Add(new Parameter("@SupplierID", obj.SupplierId));
            }
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_On_Hold_Register", parameters);
        }

        /// <summary>
        /// Counts the rows matching the filters GetRejectionData uses, sending code 2 and no page
        /// number, page size or initial-load flag.
        /// </summary>
        public async Task<int> GetTotalRecords(CastingOnHoldRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
            else if (obj.CastingName != null && obj.CastingName != String.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (obj.CustomerId != null && obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerId));

            if (obj.Batchid != 0)
                parameters.Add(new Parameter("@batchid", obj.Batchid));

            parameters.Add(new Parameter("@IsRework", obj.IsRework));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@HeatCode", obj.HeatCode));

            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            parameters.Add(new Parameter("@PageType", obj.PageType));

            if (obj.PageType == 2)
            {
                parameters.Add(new Parameter("@JOID", obj.JOID));
                if (obj.SupplierId != null && obj.SupplierId != Guid.Empty)
                    parameters.Add(new Parameter("@SupplierID", obj.SupplierId));
            }

            // The int result is taken from the procedure's return value, which is captured by this
            // ReturnValue-direction parameter.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await this.dbContext.GetResultFromReturnParameterAsync("Casting_On_Hold_Register", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Fetches casting names through ManageRejection with code 16. It filters by customer only
        /// when one is set, and always by entity and plant list.
        /// </summary>
        public async Task<DataTable> GetCastingName(CastingOnHoldRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 16));

            if (obj.CustomerId != null && obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
        }

        public async Task<DataTable> GetCastingCode(CastingOnHoldRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            if (obj.CastingName != null && obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            else
            {
                if (obj.CustomerId != null && obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerID", obj.CustomerId));
            }
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
        }

        public async Task<DataTable> GetHeatCode(CastingOnHoldRegisterRequestContext obj)
        {

            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@PageType", obj.PageType));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetRejectionHeatCode", parameters);
        }

        /// <summary>
        /// Saves remarks and image changes for one rejection through ManageRejection code 43. Null
        /// Remarks become an empty string. Each image list is sent as XML, or as an empty string
        /// when it is null or has no items.
        /// </summary>
        public async Task<int> UpdateCastingRejFileUpload(CastingOnHoldRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 43));
            parameters.Add(new Parameter("@Remarks", obj.Remarks ?? string.Empty));
            parameters.Add(new Parameter("@RMImagePathId", obj.RMImagePathId));
            parameters.Add(new Parameter("@RejectionID", obj.RejectionID));
            if (obj.ImageList != null && obj.ImageList.Count > 0)
            {
                // DataTable.WriteXml names each row element after TableName, so "ImagePath" here
                // and "ImageDelete" below set the element names in the XML the procedure receives.
                var dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                dtImage.TableName = "ImagePath";
                using (var sw = new System.IO.StringWriter())
                {
                    // The XML text is read from the writer inside the using block, before the
                    // writer is disposed.
                    dtImage.WriteXml(sw);
                    parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                }
            }
            else
            {
                parameters.Add(new Parameter("@ImagePathDetails", string.Empty));
            }

            if (obj.DeleteImageList != null && obj.DeleteImageList.Count > 0)
            {
                var dtDelete = GlobalFunctionHelper.ToDataTable(obj.DeleteImageList);
                dtDelete.TableName = "ImageDelete";
                using (var sw = new System.IO.StringWriter())
                {
                    dtDelete.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                }
            }
            else
            {
                 parameters.Add(new Parameter("@ImageDelete", string.Empty));
            }

            // The procedure's return value becomes this method's int result.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return await this.dbContext.GetResultFromReturnParameterAsync("ManageRejection", parameters, CommandType.StoredProcedure);
        }
    }
}
