/*
 * Builds parameter lists for two stored procedures, "Purchase_Item_Register" and
 * "Purchase_Item_Master", and runs them through the dbContext inherited from BaseRepository. Each
 * method chooses the procedure's operation with an integer @Parameter code, copies filters from a
 * PurchaseItemRegisterRequestContext, and returns either a DataTable or the procedure's integer
 * return value. A Guid filter equal to Guid.Empty is left out of the list rather than sent. The
 * paged list and its count send the same filters under codes 1 and 2, so both filter sets must be
 * changed together to keep page rows and totals in step.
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
      /// Stateless apart from the shared dbContext, so each call builds a fresh parameter list and
      /// nothing is kept between calls.
      /// </summary>
      internal class  PurchaseItemRegisterRepository: BaseRepository
      {
         
          /// <summary>
          /// The context is handed to the base class, which exposes it as the dbContext used by
          /// every method here.
          /// </summary>
          public PurchaseItemRegisterRepository(DbContext dbContext) : base(dbContext)
          {
          }
        
          public DataTable  GetPurchaseItemMasterDetails(PurchaseItemRegisterRequestContext obj)
          {
              List<Parameter> parameters = new List<Parameter>();
              parameters.Add(new Parameter("@Parameter", 1));
              parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
              parameters.Add(new Parameter("@PageSize", obj.PageSize));
              parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
              // Guid.Empty means no filter for this field, so the parameter is omitted instead of
              // being passed as an all-zero Guid.
              if(obj.ItemId!=Guid.Empty)
              parameters.Add(new Parameter("@ItemId", obj.ItemId));
              if (obj.PurchaseItemGroupId != Guid.Empty)
              parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
              if (obj.PurchaseItemCategoryId != Guid.Empty)
              parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
              if (obj.PurchaseItemTypeId != Guid.Empty)
              parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
              if (obj.CustomerId != Guid.Empty)
              parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
              if (obj.SysDepartmentID != Guid.Empty)
              parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID));
              parameters.Add(new Parameter("@EntityId", obj.EntityId));
              parameters.Add(new Parameter("@IsAll", obj.IsAll));
              parameters.Add(new Parameter("@Block", obj.Block));
              return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Register", parameters);
          }

        /// <summary>
        /// Runs code 2 with the same parameters as the page query and reads the count from the
        /// procedure's return value instead of a result set.
        /// </summary>
        public async Task<int> GetTotalPurchaseItemMasterDetails(PurchaseItemRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.ItemId != Guid.Empty)
                parameters.Add(new Parameter("@ItemId", obj.ItemId));
            if (obj.PurchaseItemGroupId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            if (obj.PurchaseItemCategoryId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
            if (obj.PurchaseItemTypeId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.SysDepartmentID != Guid.Empty)
                parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@IsAll", obj.IsAll));
            parameters.Add(new Parameter("@Block", obj.Block));
            // This parameter carries no input; its ReturnValue direction makes it receive the
            // procedure's RETURN status, which becomes the method's int result.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Purchase_Item_Register", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Runs code 3 on Purchase_Item_Master to look up one item by code, by id, or both;
        /// EntityId is always sent.
        /// </summary>
        public DataTable GetDetailsFromPurchaseItemMaster(PurchaseItemRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            // An ItemCode that is null or empty is treated as absent, so only a non-empty code
            // reaches the procedure.
            if (obj.ItemCode != null && obj.ItemCode != "")
                parameters.Add(new Parameter("@ItemCode", obj.ItemCode));
            if (obj.ItemId != Guid.Empty)
                parameters.Add(new Parameter("@ItemId", obj.ItemId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
        }

          public DataTable GetCustomersFromCustomerPurchaseitemMappping(PurchaseItemRegisterRequestContext obj)
          {
              List<Parameter> parameters = new List<Parameter>();
              parameters.Add(new Parameter("@Parameter", 4));
              if (obj.ItemId != Guid.Empty)
                  parameters.Add(new Parameter("@ItemId", obj.ItemId));
              return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
          }

          /// <summary>
          /// Uses code 3 on Purchase_Item_Register with the list filters but without PageNumber,
          /// PageSize or InitialLoad, so the filtered rows are requested without any page values.
          /// </summary>
          public DataTable GetPurchaseItemDetailsExcel(PurchaseItemRegisterRequestContext obj)
          {
              List<Parameter> parameters = new List<Parameter>();
              parameters.Add(new Parameter("@Parameter", 3));
             
              if (obj.ItemId != Guid.Empty)
                  parameters.Add(new Parameter("@ItemId", obj.ItemId));
              if (obj.PurchaseItemGroupId != Guid.Empty)
                  parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
              if (obj.PurchaseItemCategoryId != Guid.Empty)
                  parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
              if (obj.PurchaseItemTypeId != Guid.Empty)
                  parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
              if (obj.CustomerId != Guid.Empty)
                  parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
              if (obj.SysDepartmentID != Guid.Empty)
                  parameters.Add(new Parameter("@SysDepartmentID", obj.SysDepartmentID));
              parameters.Add(new Parameter("@EntityId", obj.EntityId));
              parameters.Add(new Parameter("@IsAll", obj.IsAll));
              parameters.Add(new Parameter("@Block", obj.Block));
              return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Register", parameters);
          }

          /// <summary>
          /// Runs code 15 on Purchase_Item_Master for stock data, narrowed to one item only when
          /// ItemId is set.
          /// </summary>
          public DataTable Fetch_Item_Stock(PurchaseItemRegisterRequestContext obj)
          {
              List<Parameter> parameters = new List<Parameter>();
              parameters.Add(new Parameter("@Parameter", 15));

              if (obj.ItemId != Guid.Empty)
                  parameters.Add(new Parameter("@ItemId", obj.ItemId));
              
              return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
          }

          /// <summary>
          /// Runs code 6 to record a deletion: ItemId is sent unconditionally here, even when it is
          /// Guid.Empty, unlike the lookups, and DeletedBy is taken from UserId.
          /// </summary>
          public async Task<int> Delete_From_PurchaseItemMaster(PurchaseItemRegisterRequestContext obj)
          {
              List<Parameter> parameters = new List<Parameter>();
              parameters.Add(new Parameter("@Parameter", 6));
              parameters.Add(new Parameter("@ItemId", obj.ItemId));
              parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
              parameters.Add(new Parameter("@DeletedBy", obj.UserId));
              // DateTime.Now is the local clock of the host running this code, not UTC, so the
              // stored timestamp follows that machine's time zone.
              parameters.Add(new Parameter("@DeletedOn", DateTime.Now));
              Parameter returnParameter = new Parameter();
              returnParameter.ParameterName = "@ReturnValue";
              returnParameter.Direction = ParameterDirection.ReturnValue;
              // The procedure's RETURN status comes back through this parameter and is passed to
              // the caller as the int result.
              parameters.Add(returnParameter);
              return dbContext.GetResultFromReturnParameter("Purchase_Item_Master", parameters, CommandType.StoredProcedure);
          }
      }
  }
