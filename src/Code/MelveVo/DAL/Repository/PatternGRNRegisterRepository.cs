/*
 * Builds stored-procedure parameter lists from one PatternGRNRegisterRequestContext and runs them
 * through the inherited dbContext to feed a material inward register: combo lists, a page of grid
 * rows and its total count, an export report, and lookups on Material_Inward, POvsReturnMaterial
 * and SP_Customer_Master. Each method creates a fresh list and adds each optional Guid or id
 * filter only when it is set, so an unset filter is left out of the call. The class keeps no state
 * of its own, so the methods can run in any order. GetAllData and GetTotalRecords must send the
 * same filters, or the count will not match the rows.
 */
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data.Common;
using DAL.Models;

namespace DAL
{
    internal class PatternGRNRegisterRepository : BaseRepository
    {
        public PatternGRNRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable InwardRegisterComboFill(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            // Here IsSRNService goes in under the name @SRNDetail, while GetAllData sends the same
            // value as @PageType.
            parms.Add(new Parameter("@SRNDetail", obj.IsSRNService));
            parms.Add(new Parameter("@Type", obj.Type));
            if (obj.PurchaseItemTypeId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            if (obj.PurchaseItemGroupId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            if (obj.PurchaseItemCategoryId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
            if (obj.PurchaseItem_Id != Guid.Empty) parms.Add(new Parameter("@PurchaseItem_Id", obj.PurchaseItem_Id));
            parms.Add(new Parameter("@OnlyPurchaseItem", obj.OnlyPurchaseItem));
            if (obj.CustomerId != Guid.Empty) parms.Add(new Parameter("@CustomerId", obj.CustomerId));
            parms.Add(new Parameter("@EntityId", obj.EntityId));
            // A null or empty plant list is replaced by -1, so @PlantIdString is never missing
            // from this call. For example, PlantIdString "" sends -1, and a non-empty
            // comma-separated list is passed unchanged.
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) parms.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parms.Add(new Parameter("@PlantIdString", -1));
            if (obj.CorePatternId != Guid.Empty) parms.Add(new Parameter("@CorePatternId", obj.CorePatternId));
            parms.Add(new Parameter("@IsMatInwJobWork", obj.IsMatInwJobWork));
            // An IsPageType of 0 counts as unset and is not sent.
            if (obj.IsPageType != 0) parms.Add(new Parameter("@IsPageType", obj.IsPageType));

            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "MaterialInwardRegister_ComboFill",
                    parms
                );
        }
        public DataTable GetAllData(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            if (obj.IsSRNService == 0 || obj.IsSRNService == 2 || obj.IsSRNService == 3 )
            {
                // Only IsSRNService 2 adds @IsInwardForPlant = 1. The values 0 and 3 leave it out.
                if (obj.IsSRNService == 2)
                {
                    parms.Add(new Parameter("@IsInwardForPlant", 1));
                }
                // IsPo is compared to "Yes" with ordinary string equality, which is
                // case-sensitive, so "yes" or null falls to the else branch.
                if (obj.IsPo == "Yes" || obj.IsSRNService == 3)
                {
                    parms.Add(new Parameter("@Parameter", 1));
                }
                else
                {
                    parms.Add(new Parameter("@Parameter", 2));
                }
            }
            else          
            {
                //for SRN report
                if (obj.IsPo == "Yes")
                {
                    parms.Add(new Parameter("@Parameter", 3));
                }
                else
                {
                    parms.Add(new Parameter("@Parameter", 4));
                }
            }

            //common filters
            parms.Add(new Parameter("@PageNumber", obj.PageNumber));
            // PageNumber, PageSize and InitialLoad are passed as given and paging is left to the
            // procedure. GetTotalRecords sends the same three values.
            parms.Add(new Parameter("@PageSize", obj.PageSize));
            parms.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PurchaseItemId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.CustomerId != Guid.Empty) parms.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseOrderId != Guid.Empty) parms.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.PurchaseItemGroupId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            if (obj.PurchaseItemSubGroupId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
            if (obj.PurchaseItemTypeId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            if (obj.InwardId != Guid.Empty) parms.Add(new Parameter("@InwardId", obj.InwardId));
            parms.Add(new Parameter("@DateFrom", obj.DateFrom));
            parms.Add(new Parameter("@DateTo", obj.DateTo));
            parms.Add(new Parameter("@RefDocNo", obj.RefDocNo));
            if (obj.PatternId != Guid.Empty) parms.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.CoreBoxId != Guid.Empty) parms.Add(new Parameter("@CoreBoxId", obj.CoreBoxId));
            // A SeriesId of 0 means no series filter and the parameter is not sent.
            if (obj.SeriesId != 0) parms.Add(new Parameter("@SeriesId", obj.SeriesId));
            // @PageType always carries the raw IsSRNService value, even though that value already
            // chose @Parameter above, so the procedure receives both.
            parms.Add(new Parameter("@PageType", obj.IsSRNService));


            // EntityId and IsMatInwJobWork are always sent. PlantIdString below goes through
            // exactly as given, without the -1 fallback that InwardRegisterComboFill applies to an
            // empty value.
            parms.Add(new Parameter("@EntityId", obj.EntityId));
            parms.Add(new Parameter("@IsMatInwJobWork", obj.IsMatInwJobWork));
            //multiple Plants passed in Comma
            parms.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "Raw_Material_Inward_Register",
                    parms
                );
        }
        #region GetTotalRecord
        /// <summary>
        /// Counts the rows for the grid served by GetAllData by calling the same procedure with
        /// count codes 5 to 8. These match the row codes one-to-one: 5 for 1, 6 for 2, 7 for 3 and
        /// 8 for 4. The filter set is the same as in GetAllData, so a filter added to one method
        /// must also be added to the other.
        /// </summary>
        public async Task<int> GetTotalRecords(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();


            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PurchaseItemId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseOrderId != Guid.Empty) parameters.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            parameters.Add(new Parameter("@DateFrom", obj.DateFrom));
            parameters.Add(new Parameter("@DateTo", obj.DateTo));
            parameters.Add(new Parameter("@RefDocNo", obj.RefDocNo));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.CoreBoxId != Guid.Empty) parameters.Add(new Parameter("@CoreBoxId", obj.CoreBoxId));
            if (obj.SeriesId != 0) parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
            if (obj.PurchaseItemGroupId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            if (obj.PurchaseItemSubGroupId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
            if (obj.PurchaseItemTypeId != Guid.Empty) parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            if (obj.InwardId != Guid.Empty) parameters.Add(new Parameter("@InwardId", obj.InwardId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            // Uses the same branching as GetAllData with the codes shifted by four. For example,
            // IsSRNService 0 with IsPo "Yes" gives 5 here and 1 there.
            if (obj.IsSRNService == 0 || obj.IsSRNService == 2 || obj.IsSRNService == 3)
            {
                if (obj.IsSRNService == 2)
                {
                    parameters.Add(new Parameter("@IsInwardForPlant", 1));
                }
                if (obj.IsPo == "Yes" || obj.IsSRNService == 3)
                {
                    parameters.Add(new Parameter("@Parameter", 5));
                }
                else
                {
                    parameters.Add(new Parameter("@Parameter", 6));
                }
            }
            else
            {
                if (obj.IsPo == "Yes")
                {
                    parameters.Add(new Parameter("@Parameter", 7));
                }
                else
                {
                    parameters.Add(new Parameter("@Parameter", 8));
                }
            }
            parameters.Add(new Parameter("@PageType", obj.IsSRNService));
            parameters.Add(new Parameter("@IsMatInwJobWork", obj.IsMatInwJobWork));

            // The count is taken from the procedure's return value rather than from a result set,
            // so a ReturnValue-direction parameter is appended after all the inputs.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("Raw_Material_Inward_Register", parameters, System.Data.CommandType.StoredProcedure);
        }
        #endregion

        public DataTable GetPONo(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 41));
            parms.Add(new Parameter("@EntityId", obj.EntityId));
            parms.Add(new Parameter("@SRNDetail", obj.IsSRNService));
            parms.Add(new Parameter("@DateFrom", obj.DateFrom));
            parms.Add(new Parameter("@DateTo", obj.DateTo));
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) parms.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parms.Add(new Parameter("@PlantIdString", -1));
            parms.Add(new Parameter("@IsCastingInward", obj.IsCastingInward));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "Material_Inward",
                    parms
                );
        }

        public DataTable GetAgainstRefNo(PatternGRNRegisterRequestContext obj)
        {

            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 1));
            if (obj.RawMaterialDetailId == 0) parms.Add(new Parameter("@DateFrom", obj.DateFrom));
            if (obj.RawMaterialDetailId == 0) parms.Add(new Parameter("@DateTo", obj.DateTo));

            parms.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.CustomerId != Guid.Empty) parms.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseItemId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            parms.Add(new Parameter("@PlantId", obj.PlantId));
            parms.Add(new Parameter("@RawMaterialDetailId", obj.RawMaterialDetailId));
            parms.Add(new Parameter("@EditMode", obj.EditMode));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "POvsReturnMaterial",
                    parms
                );
        }

        /// <summary>
        /// Code 3 of the same procedure, keyed only by RawMaterialDetailId. It is the rate
        /// companion of GetAgainstRefNo, which uses code 1.
        /// </summary>
        public DataTable GetAgainstRefRate(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 3));
            parms.Add(new Parameter("@RawMaterialDetailId", obj.RawMaterialDetailId));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "POvsReturnMaterial",
                    parms
                );
        }

        public DataTable GetInwadNo(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 73));
            parms.Add(new Parameter("@DateFrom", obj.DateFrom));
            parms.Add(new Parameter("@DateTo", obj.DateTo));
            parms.Add(new Parameter("@SRNDetail", obj.IsSRNService));
            parms.Add(new Parameter("@EntityId", obj.EntityId));
            parms.Add(new Parameter("@IsMatInwJobWork", obj.IsMatInwJobWork));
            parms.Add(new Parameter("@IsCastingInward", obj.IsCastingInward));
            
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "Material_Inward",
                    parms
                );
        }

        public DataTable GetRawMaterialInwardRegisterReport(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@PageType", obj.IsSRNService));
            if (obj.IsPo == "Yes" || obj.IsSRNService == 3)
            {
                parms.Add(new Parameter("@Parameter", 10));
            }
            else
            {
                parms.Add(new Parameter("@Parameter", 9));
            }
            if (obj.PurchaseItemId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.CustomerId != Guid.Empty) parms.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PurchaseOrderId != Guid.Empty) parms.Add(new Parameter("@PurchaseOrderId", obj.PurchaseOrderId));
            if (obj.PatternId != Guid.Empty) parms.Add(new Parameter("@PatternID", obj.PatternId));
            if (obj.CoreBoxId != Guid.Empty) parms.Add(new Parameter("@CoreBoxId", obj.CoreBoxId));
            if (obj.PurchaseItemGroupId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
            if (obj.PurchaseItemSubGroupId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemSubGroupId", obj.PurchaseItemSubGroupId));
            if (obj.PurchaseItemTypeId != Guid.Empty) parms.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
            if (obj.InwardId != Guid.Empty) parms.Add(new Parameter("@InwardId", obj.InwardId));
            parms.Add(new Parameter("@StartDate", obj.DateFrom));
            parms.Add(new Parameter("@EndDate", obj.DateTo));
            parms.Add(new Parameter("@RefDocNo", obj.RefDocNo));
            if (obj.SeriesId != 0) parms.Add(new Parameter("@SeriesId", obj.SeriesId));
            // IsSRNService 2 is translated into @IsTransfer = 1 and @IsSRNService = 0. Every other
            // value is sent unchanged as @IsSRNService, while @PageType above still carries the
            // raw value, including 2.
            if (obj.IsSRNService == 2) {
                parms.Add(new Parameter("@IsTransfer", 1));
                parms.Add(new Parameter("@IsSRNService", 0 ));
            }
            else {
                parms.Add(new Parameter("@IsSRNService", obj.IsSRNService));
            }
            parms.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) parms.Add(new Parameter("@PlantIdString", obj.PlantIdString)); else parms.Add(new Parameter("@PlantIdString", -1));
            parms.Add(new Parameter("@IsMatInwJobWork", obj.IsMatInwJobWork));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "Raw_Material_Inward_Register",
                    parms
                );
        }


        public DataTable GetCustomerFlag(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 34));
            parms.Add(new Parameter("@customerId", obj.CustomerId));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "SP_Customer_Master",
                    parms
                );
        }


        /// <summary>
        /// The purchase-return counterpart of GetAgainstRefNo, on code 4. The date range is sent
        /// only when InwardCastingPurchaseId is Guid.Empty, and CastingId takes the place of
        /// PurchaseItemId as the optional item filter.
        /// </summary>
        public DataTable GetAgainstRefNoPurchaseReturn(PatternGRNRegisterRequestContext obj)
        {

            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 4));
            if (obj.InwardCastingPurchaseId == Guid.Empty) parms.Add(new Parameter("@DateFrom", obj.DateFrom));
            if (obj.InwardCastingPurchaseId == Guid.Empty) parms.Add(new Parameter("@DateTo", obj.DateTo));

            parms.Add(new Parameter("@EntityId", obj.EntityId));
            if (obj.CustomerId != Guid.Empty) parms.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.CastingId != Guid.Empty) parms.Add(new Parameter("@CastingId", obj.CastingId));
            parms.Add(new Parameter("@PlantId", obj.PlantId));
            parms.Add(new Parameter("@InwardCastingPurchaseId", obj.InwardCastingPurchaseId));
            parms.Add(new Parameter("@EditMode", obj.EditMode));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "POvsReturnMaterial",
                    parms
                );
        }

        /// <summary>
        /// Code 5, keyed only by InwardCastingPurchaseId. It pairs with
        /// GetAgainstRefNoPurchaseReturn in the same way that code 3 pairs with code 1.
        /// </summary>
        public DataTable GetAgainstRefRatePurchaseReturn(PatternGRNRegisterRequestContext obj)
        {
            List<Parameter> parms = new List<Parameter>();
            parms.Add(new Parameter("@Parameter", 5));
            parms.Add(new Parameter("@InwardCastingPurchaseId", obj.InwardCastingPurchaseId));
            return dbContext.GetTabularResult<DataTable>
                (
                    CommandType.StoredProcedure,
                    "POvsReturnMaterial",
                    parms
                );
        }
    }
}
