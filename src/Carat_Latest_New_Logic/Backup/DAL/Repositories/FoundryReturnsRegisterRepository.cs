/*
 * Queries foundry return records and their lookup lists through the inherited dbContext, each
 * method choosing a stored procedure branch with the number in @Parameter.
 * GetFoundryReturnMasterDetails and GetTotalRecordsFoundryReturn send identical filters to
 * Foundry_Returns_Register in modes 1 and 2. One returns a page of rows and the other a total read
 * from the procedure's return value, so their parameter lists must change together. The remaining
 * calls fetch lookup tables from Purchase_Item_Master and Casting_Master, or flag an item as
 * deleted.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Keeps no state of its own: every method builds a new parameter list per call and runs it on
    /// the dbContext passed to the constructor.
    /// </summary>
    internal class FoundryReturnsRegisterRepository : BaseRepository
    {
        #region Constructors
        public FoundryReturnsRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion
        #region FoundryReturnStock

        /// <summary>
        /// Mode 1 returns one page. The four item Guid filters are sent only when not Guid.Empty,
        /// while MetalId, RRType and EntityId are always sent, whatever their value.
        /// </summary>
        public DataTable GetFoundryReturnMasterDetails(GetFoundryReturnRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@PageNumber", obj.PageNumber));
            paremeters.Add(new Parameter("@PageSize", obj.PageSize));
            paremeters.Add(new Parameter("@InitialLoad", obj.InitialLoad));

            if (obj.ItemId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@ItemId", obj.ItemId));
            }
            if (obj.PurchaseItemGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            }
            if (obj.PurchaseItemCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
            }
            if (obj.PurchaseItemTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            }
            paremeters.Add(new Parameter("@MetalId", obj.MetalId));
            paremeters.Add(new Parameter("@RRType", obj.RRType));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Foundry_Returns_Register", paremeters);
        }

        /// <summary>
        /// Mode 2 takes the same parameters as GetFoundryReturnMasterDetails plus a return-value
        /// parameter, and the procedure's RETURN value becomes the count.
        /// </summary>
        public async Task<int> GetTotalRecordsFoundryReturn(GetFoundryReturnRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            paremeters.Add(new Parameter("@PageNumber", obj.PageNumber));
            paremeters.Add(new Parameter("@PageSize", obj.PageSize));
            paremeters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.ItemId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@ItemId", obj.ItemId));
            }
            if (obj.PurchaseItemGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            }
            if (obj.PurchaseItemCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
            }
            if (obj.PurchaseItemTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            }
            paremeters.Add(new Parameter("@MetalId", obj.MetalId));
            paremeters.Add(new Parameter("@RRType", obj.RRType));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));


            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Foundry_Returns_Register", paremeters, CommandType.StoredProcedure);

        }
     
        /// <summary>
        /// Mode 48 of Purchase_Item_Master looks up metal details for one item id, and the id is
        /// sent even when it is Guid.Empty.
        /// </summary>
        public DataTable GetPurchaseMetalDetailsByPurchaseItemID(GetFoundryReturnRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 48));
            paremeters.Add(new Parameter("@ItemId", obj.ItemId));
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }
        /// <summary>
        /// Mode 25 takes only EntityId, so the result is not narrowed to any item.
        /// </summary>
        public DataTable GetItemNameItemCodeFoundryReturn(GetFoundryReturnRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 25));
          
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }
        /// <summary>
        /// Mode 63 of Casting_Master is filtered by entity, with AssemblyNotFetch passed through as
        /// given.
        /// </summary>
        public DataTable GetMetalMasterunblock(GetFoundryReturnRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 63));

            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", paremeters);
        }

        public DataTable GetRRType()
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 75));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", paremeters);
        }

        public async Task<int> Delete_From_PurchaseItemMaster_Foundry_Return(GetFoundryReturnRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 24));
            parameters.Add(new Parameter("@ItemId", obj.ItemId));
            parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
            parameters.Add(new Parameter("@DeletedBy", obj.UserId));
            parameters.Add(new Parameter("@DeletedOn", DateTime.Now));

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Purchase_Item_Master", parameters, CommandType.StoredProcedure);

        }
        #endregion

    }
}
