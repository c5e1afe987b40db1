/*
 * Builds stored-procedure parameter lists from a ConsumptionRegisterRequestContext and runs them
 * through the dbContext inherited from BaseRepository, returning tables, a data set or an integer.
 * Each method creates a fresh list, adds an integer @Parameter value first, then adds filters,
 * leaving optional ones out when they are null, empty, zero or Guid.Empty. Consumption_Register is
 * called three ways: as paged rows in a DataTable, as a count read from the procedure's return
 * value, and as a DataSet. The matrix and detail reports send the dates as @StartDate/@EndDate
 * with no paging values, while item and batch lookups use their own procedures with few filters.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
using CommonUtilities;
using System;

namespace DAL
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly; it keeps no fields of its own and
    /// every query goes through the inherited dbContext.
    /// </summary>
    class ConsumptionRegisterRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository, which is where the dbContext used by each method
        /// here comes from.
        /// </summary>
        public ConsumptionRegisterRepository(DbContext dbContext)
            : base(dbContext)
        {
        }
        public async Task<DataTable> GetItemNameItemCode(ConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 19));
            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));

            DataTable resultQueryRecordset = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            return resultQueryRecordset;
        }

        /// <summary>
        /// Returns one page of Consumption_Register rows; PageNumber, PageSize and InitialLoad are
        /// sent as given, with no range check here, so values such as a zero page size reach the
        /// procedure unchanged.
        /// </summary>
        public async Task<DataTable> GetConsumptionData(ConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));

            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            // Guid.Empty is treated as no item chosen, so @PurchaseItemId is omitted.
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            // A Batchid of 0 leaves @batchid out of the list.
            if (obj.Batchid != 0)
                parameters.Add(new Parameter("@batchid", obj.Batchid));
            // The date range and EntityId are sent on every call, unconditionally.
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // PlantIdString falls back to -1 only when it equals string.Empty; a null value is not
            // equal to string.Empty, so it is added as a null parameter instead. Example: "" sends
            // -1, while any other non-null string is sent as is.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            // Furnace and Shift are checked only against string.Empty, so empty strings are
            // omitted while null ones are still added.
            if (obj.Furnace != string.Empty)
                parameters.Add(new Parameter("@Furnace", obj.Furnace));
            if (obj.Shift != string.Empty)
                parameters.Add(new Parameter("@Shift", obj.Shift));
            // OperatorId is always sent, with no check for an unset value.
            parameters.Add(new Parameter("@OperatorId", obj.OperatorId));

            // The three item classification filters are omitted when the IsNullOrEmpty extension
            // call reports true; their request names map to @PurchaseItemGroupId,
            // @PurchaseItemSubGroupId and @PurchaseItemTypeId.
            if (!obj.itemGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.itemGroupId));
            if (!obj.itemSubGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.itemSubGroupId));
            if (!obj.itemTypeId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.itemTypeId));

            // Same procedure as GetTotalRecords and GetConsumptionDetailReport; the @Parameter
            // value sent first is what differs between these calls.
            DataTable resultQueryRecordset = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Consumption_Register", parameters);
            return resultQueryRecordset;
        }

        public async Task<int> GetTotalRecords(ConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));

            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.Batchid != 0)
                parameters.Add(new Parameter("@batchid", obj.Batchid));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            if (obj.Furnace != string.Empty)
                parameters.Add(new Parameter("@Furnace", obj.Furnace));
            if (obj.Shift != string.Empty)
                parameters.Add(new Parameter("@Shift", obj.Shift));
            parameters.Add(new Parameter("@OperatorId", obj.OperatorId));

            if (!obj.itemGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.itemGroupId));
            if (!obj.itemSubGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.itemSubGroupId));
            if (!obj.itemTypeId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.itemTypeId));

            // The count comes back through a ReturnValue-direction parameter rather than a result
            // set; it is built without a value and added after all inputs, and the list holding it
            // is what GetResultFromReturnParameterAsync receives.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Consumption_Register", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> GetConsumptionMatrixReport(ConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));

            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.Batchid != 0)
                parameters.Add(new Parameter("@batchid", obj.Batchid));
            parameters.Add(new Parameter("@StartDate", obj.DateFrom));
            parameters.Add(new Parameter("@EndDate", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            if (obj.Furnace != string.Empty)
                parameters.Add(new Parameter("@Furnace", obj.Furnace));
            if (obj.Shift != string.Empty)
                parameters.Add(new Parameter("@Shift", obj.Shift));
            parameters.Add(new Parameter("@OperatorId", obj.OperatorId));

            if (!obj.itemGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.itemGroupId));
            if (!obj.itemSubGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.itemSubGroupId));
            if (!obj.itemTypeId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.itemTypeId));

            DataTable resultQueryRecordset = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatwiseMeltingDetail", parameters);
            return resultQueryRecordset;
        }

        public async Task<DataSet> GetConsumptionDetailReport(ConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 3));

            if (obj.ItemName != null && obj.ItemName != string.Empty)
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.Batchid != 0)
                parameters.Add(new Parameter("@batchid", obj.Batchid));
            parameters.Add(new Parameter("@StartDate", obj.DateFrom));
            parameters.Add(new Parameter("@EndDate", obj.DateTo));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            if (obj.Furnace != string.Empty)
                parameters.Add(new Parameter("@Furnace", obj.Furnace));
            if (obj.Shift != string.Empty)
                parameters.Add(new Parameter("@Shift", obj.Shift));
            parameters.Add(new Parameter("@OperatorId", obj.OperatorId));

            if (!obj.itemGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.itemGroupId));
            if (!obj.itemSubGroupId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.itemSubGroupId));
            if (!obj.itemTypeId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.itemTypeId));

            DataSet resultQueryRecordset = await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Consumption_Register", parameters);
            return resultQueryRecordset;
        }

        /// <summary>
        /// Batch lookup against the Charge procedure, filtered only by entity, date range and
        /// plant; the item, batch, furnace, shift, operator and group fields on the request are
        /// ignored here.
        /// </summary>
        public async Task<DataTable> GetBatchNo(ConsumptionRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 13));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            // Same -1 fallback as the other methods: only an exact string.Empty is replaced, and a
            // null value is passed through.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            DataTable resultQueryRecordset = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
            return resultQueryRecordset;
        }
    }
}
