/*
 * Runs the de-assemble stored procedures through the inherited dbContext, building a fresh
 * parameter list from a DeAssembleRequestContext on every call. Lookups and listings go through
 * GetTabularResultAsync and come back as a DataTable. Insert, update, delete and the register
 * count go through GetResultFromReturnParameterAsync with a trailing @RETURN_VALUE parameter, and
 * return an int. Several methods call the same procedure, Sp_DeAssembleEntry,
 * InsertUpdateDeAssemble or DeAssemble_Register, and differ only in the @Parameter number they
 * send. Optional filters are left out of the list when unset rather than sent as null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
using CommonUtilities;

namespace DAL
{
    /// <summary>
    /// Keeps no state of its own beyond the dbContext passed to the base class. Every method builds
    /// its own parameter list, so the methods can be called in any order without affecting one
    /// another.
    /// </summary>
    class DeAssembleRepository : BaseRepository
    {
        public DeAssembleRepository(DbContext dbContext) : base(dbContext) { }

        public async Task<DataTable> GetRejectionDataForDeAssemble(DeAssembleRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", obj.parameter));
            parameters.Add(new Parameter("@EntityID", obj.entityId));
            parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
            if (!obj.castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", obj.castingId));
            // castingName is dropped when it is null, empty or only whitespace, so a name like "
            // " does not reach the procedure as a filter.
            if (!string.IsNullOrWhiteSpace(obj.castingName)) parameters.Add(new Parameter("@CastingName", obj.castingName));
            // The two dates are checked separately, so a range with only a start date sends
            // @DateFrom alone.
            if (obj.dateFrom != null) parameters.Add(new Parameter("@DateFrom", obj.dateFrom));
            if (obj.dateTo != null) parameters.Add(new Parameter("@DateTo", obj.dateTo));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DeAssembleEntry", parameters);

        }

        public async Task<DataTable> GetItemDataForDeAssemble(DeAssembleRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityID", obj.entityId));
            if (!obj.castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", obj.castingId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DeAssembleEntry", parameters);

        }

        public async Task<int> InsertDeAssemble(DeAssembleRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@PlantId", obj.plantID));
            paremeters.Add(new Parameter("@IsInwardBatchWise", obj.isInwardBatchWise));
            paremeters.Add(new Parameter("@Created_By", obj.created_By));
            paremeters.Add(new Parameter("@Created_On", obj.created_On));
            paremeters.Add(new Parameter("@Sr_No", obj.sr_No));
            paremeters.Add(new Parameter("@InwardDate ", obj.inwardDate));
            paremeters.Add(new Parameter("@Remarks", obj.remarks));
            // @DeAssembleQty is the only parameter given an explicit DbType (Int32). The others
            // get no DbType here.
            paremeters.Add(new Parameter("@DeAssembleQty", obj.deAssembleQty, DbType.Int32));
            paremeters.Add(new Parameter("@EntityID", obj.entityId));
            // @DeAssembleId is filled from castingId, the same field the read methods send as
            // @CastingId.
            paremeters.Add(new Parameter("@DeAssembleId", obj.castingId));
            paremeters.Add(new Parameter("@SeriesId", obj.SeriesId));

            // Material rows travel as a single XML string. A null table, or one with zero rows,
            // leaves @MaterialDetails out of the call altogether.
            if (obj.materialDetails != null && obj.materialDetails.Rows.Count > 0)
            {
                string XML = "";
                using (var sw = new System.IO.StringWriter())
                {
                    // DataTable.WriteXml needs a table name, and it writes each row as an element
                    // with that name, so "ReturnTrans" fixes the shape of the XML. This assignment
                    // also renames the caller's own DataTable.
                    obj.materialDetails.TableName = "ReturnTrans";
                    obj.materialDetails.WriteXml(sw);
                    XML = sw.ToString();
                }
                paremeters.Add(new Parameter("@MaterialDetails", XML));
            }

            // @CastingFinalRejectionIds and @SeriesId are sent only on insert; UpdateDeAssemble
            // omits both.
            paremeters.Add(new Parameter("@CastingFinalRejectionIds", obj.CastingFinalRejectionIds));
            // A ReturnValue-direction parameter with no input value. It carries the procedure's
            // integer return value back to the caller.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("InsertUpdateDeAssemble", paremeters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> GetItemRate(DeAssembleRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PurchaseItemId", obj.purchaseItemId));
            parameters.Add(new Parameter("@IsInwardBatchWise", obj.isInwardBatchWise));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DeAssembleEntry", parameters);

        }

        public async Task<DataTable> GetDeAssembleNo(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@DateFrom", obj.dateFrom));
                parameters.Add(new Parameter("@DateTo", obj.dateTo));
                parameters.Add(new Parameter("@EntityID", obj.entityId));
                // Only an exactly empty plantIdString is replaced by the integer -1. Any other
                // text, including whitespace, is sent as given.
                if (obj.plantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                else parameters.Add(new Parameter("@PlantIdString", -1));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DeAssembleEntry", parameters);
            }
            catch (Exception e) { throw; }


        }

        public async Task<DataTable> GetDeAssembleRegisterData(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                // A Guid filter is skipped both when it is null and when it equals Guid.Empty.
                if (obj.purchaseItemId != null && obj.purchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.purchaseItemId));
                parameters.Add(new Parameter("@DateFrom", obj.dateFrom));
                parameters.Add(new Parameter("@DateTo", obj.dateTo));
                if (obj.inward_Id != null && obj.inward_Id != Guid.Empty) parameters.Add(new Parameter("@inward_Id", obj.inward_Id));
                // itemName is skipped only when null or ""; a whitespace-only name is still sent,
                // unlike castingName below.
                if (obj.itemName != null && obj.itemName != "") parameters.Add(new Parameter("@ItemName", obj.itemName));
                parameters.Add(new Parameter("@EntityID", obj.entityId));
                if (obj.plantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                else parameters.Add(new Parameter("@PlantIdString", -1));
                if (!obj.castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", obj.castingId));
                if (!string.IsNullOrWhiteSpace(obj.castingName)) parameters.Add(new Parameter("@CastingName", obj.castingName));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "DeAssemble_Register", parameters);
            }
            catch (Exception e) { throw; }
        }

        public async Task<int> GetDeAssembleRegisterTotalRecords(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Parameter("@PageSize", obj.PageSize));
                parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.purchaseItemId != null && obj.purchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.purchaseItemId));
                parameters.Add(new Parameter("@DateFrom", obj.dateFrom));
                parameters.Add(new Parameter("@DateTo", obj.dateTo));
                if (obj.inward_Id != null && obj.inward_Id != Guid.Empty) parameters.Add(new Parameter("@inward_Id", obj.inward_Id));
                if (obj.itemName != null && obj.itemName != "") parameters.Add(new Parameter("@ItemName", obj.itemName));
                parameters.Add(new Parameter("@EntityID", obj.entityId));
                if (obj.plantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                else parameters.Add(new Parameter("@PlantIdString", -1));

                if (!obj.castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", obj.castingId));
                if (!string.IsNullOrWhiteSpace(obj.castingName)) parameters.Add(new Parameter("@CastingName", obj.castingName));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("DeAssemble_Register", parameters, CommandType.StoredProcedure);
            }
            catch (Exception e) { throw; }
        }

        public async Task<DataTable> GetDeAssembleDownload(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                if (obj.purchaseItemId != null && obj.purchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.purchaseItemId));
                parameters.Add(new Parameter("@DateFrom", obj.dateFrom));
                parameters.Add(new Parameter("@DateTo", obj.dateTo));
                if (obj.inward_Id != null && obj.inward_Id != Guid.Empty) parameters.Add(new Parameter("@inward_Id", obj.inward_Id));
                if (obj.itemName != null && obj.itemName != "") parameters.Add(new Parameter("@ItemName", obj.itemName));
                parameters.Add(new Parameter("@EntityID", obj.entityId));
                if (obj.plantIdString != "") parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                else parameters.Add(new Parameter("@PlantIdString", -1));
                if (!obj.castingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", obj.castingId));
                if (!string.IsNullOrWhiteSpace(obj.castingName)) parameters.Add(new Parameter("@CastingName", obj.castingName));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "DeAssemble_Register", parameters);
            }
            catch (Exception e) { throw; }
        }

        public async Task<DataTable> GetDeAssembleItemInfo(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                if (obj.inward_Id != null && obj.inward_Id != Guid.Empty) parameters.Add(new Parameter("@inward_Id", obj.inward_Id));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "DeAssemble_Register", parameters);
            }
            catch (Exception e) { throw; }
        }



        public async Task<DataTable> GetDeAssembleDataForEdit(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", obj.parameter));
                if (obj.inward_Id != null && obj.inward_Id != Guid.Empty) parameters.Add(new Parameter("@inward_Id", obj.inward_Id));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DeAssembleEntry", parameters);
            }
            catch (Exception e) { throw; }
        }

        public async Task<int> UpdateDeAssemble(DeAssembleRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            paremeters.Add(new Parameter("@PlantId", obj.plantID));
            paremeters.Add(new Parameter("@IsInwardBatchWise", obj.isInwardBatchWise));
            paremeters.Add(new Parameter("@Created_By", obj.created_By));
            paremeters.Add(new Parameter("@Created_On", obj.created_On));
            paremeters.Add(new Parameter("@Sr_No", obj.sr_No));
            paremeters.Add(new Parameter("@InwardDate ", obj.inwardDate));
            paremeters.Add(new Parameter("@Remarks", obj.remarks));
            paremeters.Add(new Parameter("@DeAssembleQty", obj.deAssembleQty, DbType.Int32));
            paremeters.Add(new Parameter("@EntityID", obj.entityId));
            paremeters.Add(new Parameter("@DeAssembleId", obj.castingId));

            if (obj.materialDetails != null && obj.materialDetails.Rows.Count > 0)
            {
                string XML = "";
                using (var sw = new System.IO.StringWriter())
                {
                    obj.materialDetails.TableName = "ReturnTrans";
                    obj.materialDetails.WriteXml(sw);
                    XML = sw.ToString();
                }
                paremeters.Add(new Parameter("@MaterialDetails", XML));
            }
            paremeters.Add(new Parameter("@ModifiedDateTime", obj.ModifiedDateTime));
            paremeters.Add(new Parameter("@inward_Id", obj.inward_Id));

            // Unlike materialDetails, dtDeleteData is serialized whenever it is non-null. An empty
            // table still sends a DeleteData XML string with no row elements.
            if (obj.dtDeleteData != null)
            {
                string XMLDelete = string.Empty;
                using (var stringWriter = new System.IO.StringWriter())
                {
                    // The table is renamed for the same reason as materialDetails above, and this
                    // changes the caller's DataTable name too.
                    obj.dtDeleteData.TableName = "DeleteData";
                    obj.dtDeleteData.WriteXml(stringWriter);
                    XMLDelete = stringWriter.ToString();
                }
                paremeters.Add(new Parameter("@DeleteData", XMLDelete));
            }



            paremeters.Add(new Parameter("@Modified_By", obj.modified_By));
            paremeters.Add(new Parameter("@Modified_On", obj.modified_On));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("InsertUpdateDeAssemble", paremeters, CommandType.StoredProcedure);
        }

        public async Task<int> DeleteDeAssemble(DeAssembleRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 3));
            paremeters.Add(new Parameter("@inward_Id", obj.inward_Id));
            paremeters.Add(new Parameter("@IsInwardBatchWise", obj.isInwardBatchWise));
            paremeters.Add(new Parameter("@DeletedBy", obj.deletedBy));
            paremeters.Add(new Parameter("@DeletedOn", obj.deletedOn));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("InsertUpdateDeAssemble", paremeters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> EditLogDeAssemble(DeAssembleRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                if (obj.inward_Id != null && obj.inward_Id != Guid.Empty) parameters.Add(new Parameter("@inward_Id", obj.inward_Id));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "EditLogDeAssemble", parameters);
            }
            catch (Exception e) { throw; }
        }

        public async Task<DataTable> GetItemStockForBatchwiseOff(DeAssembleRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@EntityID", obj.entityId));
            parameters.Add(new Parameter("@PlantId", obj.plantID));
            if (!obj.purchaseItemId.IsNullOrEmpty()) parameters.Add(new Parameter("@purchaseItemId", obj.purchaseItemId));
            parameters.Add(new Parameter("@rawmaterialDetailId", obj.rawmaterialDetailId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_DeAssembleEntry", parameters);

        }
    }
}
