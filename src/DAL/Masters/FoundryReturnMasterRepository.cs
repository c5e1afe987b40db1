/*
 * Builds parameter lists for stored-procedure calls made through the dbContext passed to
 * BaseRepository, to insert or update a purchase-item record with foundry-return fields and to
 * read its metal and colour details. Insert and update both call Purchase_Item_Master. They differ
 * in the @Parameter code and in the fields they send, and both turn the optional MetalGradeTable
 * and ColorCodeTable lists into XML strings before the call. The two readers return a DataTable:
 * one comes from Purchase_Item_Master keyed by ItemId and one from FetchRRColorDetail.
 */
using DAL.Models;
using DAL.Models.Request.Masters;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Every method relies on the dbContext supplied through the constructor and handed to
    /// BaseRepository; no other state is kept between calls.
    /// </summary>
    class FoundryReturnMasterRepository : BaseRepository
    {
        #region ctor
        public FoundryReturnMasterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public async Task<int> InsertFoundryReturnsAsync(FoundryReturnRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",20),
                    new Parameter("@ItemName",obj.ItemName),
                    new Parameter("@ItemCode",obj.ItemCode),
                    new Parameter("@PurchaseItemTypeId",obj.PurchaseItemTypeId),
                    new Parameter("@PurchaseItemCategoryId",obj.PurchaseItemCategoryId),
                    new Parameter("@PurchaseItemGroupId",obj.PurchaseItemGroupId),
                     new Parameter("@UnitOfMeasure",obj.UnitOfMeasure),
                     new Parameter("@Remarks",obj.Remarks),
                     new Parameter("@IFCharge",obj.IFCharge),
                     new Parameter("@CreatedBy",obj.UserId),
                     new Parameter("@CreatedOn",DateTime.Now),
                     new Parameter("@IsDeleted",obj.IsDeleted),
                    new Parameter("@EntityId",obj.EntityId),
                     new Parameter("@MetalId",obj.MetalId),
                        new Parameter("@Cost",obj.Cost),
                        new Parameter("@ApplyDate",obj.ApplyDate),
                        new Parameter("@RRType",obj.RRType),


                    };

                // A null or empty PlantIdString is replaced by the number -1, so @PlantIdString is
                // always sent; for example an empty string sends -1, while "3,5" is sent as
                // written.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));



                // A list is serialized only when it has at least one row. ToDataTable turns it
                // into a table, and DataTable.WriteXml writes each row as an element named after
                // TableName, so the name set next decides the row element in the XML. A null or
                // empty list sends an empty string instead, so the parameter is still supplied.
                if (obj.MetalGradeTable != null && obj.MetalGradeTable.Count > 0)
                {
                    DataTable dtAddress = GlobalFunctionHelper.ToDataTable(obj.MetalGradeTable);
                    dtAddress.TableName = "PurchaseMetalGradeMapping";
                    using (var sw = new StringWriter())
                    {
                        dtAddress.WriteXml(sw);
                        parameters.Add(new Parameter("@PurchaseMetalGradeMapping", sw.ToString()));
                    }
                }
                else
                {
                    parameters.Add(new Parameter("@PurchaseMetalGradeMapping", ""));
                }

                // This uses the same conversion as the metal-grade list, with rows named
                // ColorCodeDetail; a null list and a list with zero items both send an empty
                // string.
                if (obj.ColorCodeTable != null && obj.ColorCodeTable.Count > 0)
                {
                    DataTable dtAddress = GlobalFunctionHelper.ToDataTable(obj.ColorCodeTable);
                    dtAddress.TableName = "ColorCodeDetail";
                    using (var sw = new StringWriter())
                    {
                        dtAddress.WriteXml(sw);
                        parameters.Add(new Parameter("@ColorCodeDetail", sw.ToString()));
                    }
                }
                else
                {
                    parameters.Add(new Parameter("@ColorCodeDetail", ""));
                }


                // The return-value parameter is appended after every input so that the procedure's
                // RETURN result can be read back as this method's int.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Purchase_Item_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<int> UpdateFoundryReturnsAsync(FoundryReturnRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",27),
                    new Parameter("@ItemId",obj.ItemId),
                    new Parameter("@ItemName",obj.ItemName),
                    new Parameter("@ItemCode",obj.ItemCode),
                    new Parameter("@PurchaseItemTypeId",obj.PurchaseItemTypeId) ,
                    new Parameter("@PurchaseItemCategoryId",obj.PurchaseItemCategoryId),
                    new Parameter("@PurchaseItemGroupId",obj.PurchaseItemGroupId),
                    new Parameter("@UnitOfMeasure",obj.UnitOfMeasure),
                     new Parameter("@Remarks",obj.Remarks),
                     new Parameter("@Modified_By",obj.UserId),
                     new Parameter("@Modified_On",DateTime.Now),
                    new Parameter("@EntityId",obj.EntityId),
                     new Parameter("@Cost",obj.Cost),
                        new Parameter("@ApplyDate",obj.ApplyDate),
                        new Parameter("@RRType",obj.RRType),

                    };


            // The grid lists are encoded exactly as in the insert, so both paths send the same XML
            // layout for PurchaseMetalGradeMapping and ColorCodeDetail.
            if (obj.MetalGradeTable != null && obj.MetalGradeTable.Count > 0)
            {
                DataTable dtAddress = GlobalFunctionHelper.ToDataTable(obj.MetalGradeTable);
                dtAddress.TableName = "PurchaseMetalGradeMapping";
                using (var sw = new StringWriter())
                {
                    dtAddress.WriteXml(sw);
                    parameters.Add(new Parameter("@PurchaseMetalGradeMapping", sw.ToString()));
                }
            }
            else
            {
                parameters.Add(new Parameter("@PurchaseMetalGradeMapping", ""));
            }

            if (obj.ColorCodeTable != null && obj.ColorCodeTable.Count > 0)
            {
                DataTable dtAddress = GlobalFunctionHelper.ToDataTable(obj.ColorCodeTable);
                dtAddress.TableName = "ColorCodeDetail";
                using (var sw = new StringWriter())
                {
                    dtAddress.WriteXml(sw);
                    parameters.Add(new Parameter("@ColorCodeDetail", sw.ToString()));
                }
            }
            else
            {
                parameters.Add(new Parameter("@ColorCodeDetail", ""));
            }


            Parameter returnParameter = new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Purchase_Item_Master", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> GetRRMetalPurchaseItem(FoundryReturnRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",47),
                    new Parameter("@ItemId",obj.ItemId),
                    
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public async Task<DataTable> FetchColorCode(FoundryReturnRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 1));

                // ItemId is a Guid; when it equals Guid.Empty the @ItemId parameter is left out
                // entirely, so FetchRRColorDetail is called with @Parameter 1 alone.
                if (obj.ItemId != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.ItemId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchRRColorDetail", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
