/*
 * Reads core-sand consumption report data through one stored procedure, CoreSandConsumptionReport,
 * whose @Parameter value picks the operation: 1 item lookup, 2 pattern lookup, 3 a page of rows, 4
 * the row count, 5 the full download. Each method copies fields from a
 * CoreMaterialConsumptionRequestContext into a new parameter list and passes it to the dbContext
 * inherited from BaseRepository. An optional id equal to Guid.Empty is left out of the call, and
 * an empty plant string is sent as -1. The page (3) and the count (4) send the same filters, so a
 * page and its total describe the same rows.
 */
using CommonUtilities;
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;

namespace DAL
{
    /// <summary>
    /// Holds no state of its own: every method builds a new parameter list per call and uses the
    /// dbContext passed to the base constructor.
    /// </summary>
    class CoreMaterialConsumptionRegisterRepository : BaseRepository
    {

        public CoreMaterialConsumptionRegisterRepository(DbContext dbContext)
          : base(dbContext)
        {
        }

        public async Task<DataTable> GetItemNameItemCode(CoreMaterialConsumptionRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@ItemId", obj.PurchaseItemId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CoreSandConsumptionReport", parameters);
        }

        /// <summary>
        /// Pattern lookup (selector 2), scoped by entity and plant. Unlike the item lookup it sends
        /// no item id.
        /// </summary>
        public async Task<DataTable> GethPatternCode(CoreMaterialConsumptionRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            // An empty PlantIdString is replaced by the number -1, so @PlantIdString is always
            // present. For example, "" is sent as -1, while a non-empty string is passed
            // unchanged. Every method in this class that sends a plant filter applies the same
            // substitution.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CoreSandConsumptionReport", parameters);
        }

        /// <summary>
        /// Page of report rows (selector 3). PageNumber, PageSize and InitialLoad are passed as
        /// given, with no range check here. The item and pattern filters are added only when their
        /// ids are not Guid.Empty, while the dates, entity and plant are always sent.
        /// </summary>
        public async Task<DataTable> GetCoreConsumptionData(CoreMaterialConsumptionRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@ItemId", obj.PurchaseItemId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CoreSandConsumptionReport", parameters);
        }

        /// <summary>
        /// Row count (selector 4) for the same filters as GetCoreConsumptionData, without the
        /// paging values. The two filter sets must stay matched, or the total shown by the pager
        /// will not fit the rows on the page.
        /// </summary>
        public async Task<Int32> GetTotalRecords(CoreMaterialConsumptionRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@ItemId", obj.PurchaseItemId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            // Because of the ReturnValue direction, this parameter receives the stored procedure's
            // return code instead of sending a value. It is appended after the inputs, and the
            // count comes back through it rather than through a result set.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("CoreSandConsumptionReport", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> GetCoreConsumptionDownloadData(CoreMaterialConsumptionRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@IsGroupWiseSandConsumption", obj.IsGroupWiseSandConsumption));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@ItemId", obj.PurchaseItemId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            parameters.Add(new Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            parameters.Add(new Parameter("@IsDatewise", obj.IsDateWise));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CoreSandConsumptionReport", parameters);
        }
    }
}
