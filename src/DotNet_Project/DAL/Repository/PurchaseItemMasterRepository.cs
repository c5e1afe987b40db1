/*
 * Data access for purchase items and their supporting masters. Each public method copies fields of
 * a PurchaseItemMasterRequestContext into a list of named parameters and runs one stored procedure
 * through the inherited dbContext. Most of these procedures serve many purposes, so each call sets
 * @Parameter to an integer that picks the operation. The same number means different things in
 * different procedures: 2 creates an item in Purchase_Item_Master but a store in SP_StoreLocation.
 * Reads return a DataTable from GetTabularResultAsync, writes return the procedure's integer
 * return value from GetResultFromReturnParameterAsync, and an item's child lists are sent as XML
 * strings built from DataTables. The class holds no state of its own beyond the dbContext it
 * inherits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;


namespace DAL
{
    /// <summary>
    /// Internal, so only code in the same assembly can create it. Every method takes the whole
    /// request context but reads only the fields its procedure needs, so one request object can
    /// serve many calls.
    /// </summary>
    internal class PurchaseItemMasterRepository : BaseRepository
    {
        /// <summary>
        /// The dbContext used by every method below is not declared here; it comes through
        /// BaseRepository from this constructor argument.
        /// </summary>
        public PurchaseItemMasterRepository(DbContext dbContext)
            : base(dbContext)
        {

        }


        /// <summary>
        /// Sends only operation code 10 to Purchase_Item_Master and returns whatever rows that
        /// branch produces as a DataTable.
        /// </summary>
        public async Task<DataTable> FetchOrderNoAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                // The list starts with just the operation selector; any new input for this branch
                // would be added as another named Parameter here.
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 10)

                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation 9 of Purchase_Item_Master; the result comes back as a DataTable built by the
        /// tabular helper.
        /// </summary>
        public async Task<DataTable> FetchUOMAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 9));
                // IsAll is passed through exactly as the caller set it, so its effect on which
                // rows come back is decided inside the procedure, not here.
                parameters.Add(new Parameter("@IsAll", obj.IsAll));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation 52 returns mapping rows; the item filter is attached only when the request
        /// carries a real item id.
        /// </summary>
        public async Task<DataTable> Fetch_ItemQualityPeraMappingAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 52));
                // The Guid.Empty comparison is what decides whether @ItemId is sent. An empty id
                // leaves the parameter out of the call entirely instead of passing an empty value.
                Guid myGuid = obj.PurchaseItemID;
                if (obj.PurchaseItemID != null && myGuid != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemID));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Answers a yes/no question from the return value of operation 64 for one item. Any
        /// positive return gives true; zero or a negative return gives false.
        /// </summary>
        public async Task<bool> CheckPurchaseItemStockAndOrderExistAsync(PurchaseItemMasterRequestContext obj)
        {


            // Only the connection string is taken from dbContext. This method builds, opens and
            // disposes its own SqlConnection through the using blocks, instead of going through
            // the shared helper methods.
            string connectionString = dbContext.GetConnection().ConnectionString;
            using (SqlConnection con = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand("Purchase_Item_Master", con))
                {


                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Parameter", 64);
                    // Unlike the helper-based reads, this method always sends @ItemId, even when
                    // PurchaseItemID is empty.
                    cmd.Parameters.AddWithValue("@ItemId", obj.PurchaseItemID);


                    // A ReturnValue-direction parameter captures the integer from the procedure's
                    // RETURN statement. SqlClient fills its Value only once the command has
                    // completed, which is why it is read after ExecuteNonQueryAsync.
                    SqlParameter returnParam = new SqlParameter("@RETURN_VALUE", SqlDbType.Int)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };

                    cmd.Parameters.Add(returnParam);

                    await con.OpenAsync();
                    // ExecuteNonQueryAsync is enough because only the return value is used; any
                    // result sets the branch may produce are not read.
                    await cmd.ExecuteNonQueryAsync();

                    int result = Convert.ToInt32(returnParam.Value);
                    // Example: a return of 3 gives true; a return of 0 or -1 gives false.
                    return result > 0;
                }
            }

        }

        public async Task<DataTable> FetchDepartmentAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 45));
                Guid myGuid = obj.PurchaseItemID;
                if (obj.PurchaseItemID != null && myGuid != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemID));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Goes to SP_Customer_Master, not Purchase_Item_Master, using operation 15 with name and
        /// flag filters scoped to the entity.
        /// </summary>
        public async Task<DataTable> Fetch_Supplier_Name_With_FiltersAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                // CustomerName and Customerflag are always sent, whatever their value, unlike the
                // optional filters elsewhere in this class that are skipped when empty.
                var parameters = new List<Parameter>()
                {
                     new Parameter("@Parameter", 15),
                     new Parameter("@CustomerName", obj.CustomerName),
                     new Parameter("@Customerflag", obj.Customerflag),
                     new Parameter("@EntityId", obj.EntityID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_Customer_Name_With_FiltersAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                     new Parameter("@Parameter", 7),
                     new Parameter("@CustomerName", obj.CustomerName),
                     new Parameter("@Customerflag", obj.Customerflag),
                     new Parameter("@EntityId", obj.EntityID),
                     new Parameter("@PlantIdString", obj.PlantIdString)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<int> Fetch_New_Customer_Or_ApprovalAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                Guid myGuid = obj.PurchaseItemID;
                if (obj.PurchaseItemID != null && myGuid != Guid.Empty)
                {
                    myGuid = obj.PurchaseItemID;
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemID));
                    parameters.Add(new Parameter("@Parameter", 54));
                }
                else
                {
                    parameters.Add(new Parameter("@Parameter", 53));
                }

                parameters.Add(new Parameter("@EntityId", obj.EntityID));

                // Parameter is the project's own type, not SqlParameter. The ReturnValue entry is
                // what GetResultFromReturnParameterAsync is given to read back, and what each
                // returned number means is set inside the procedure.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Purchase_Item_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<int> Insert_Purchase_Item_masterAsync(PurchaseItemMasterRequestContext obj)
        {

            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
                parameters.Add(new Parameter("@ItemCode", obj.ItemCode));
                parameters.Add(new Parameter("@ItemType", obj.ItemType));
                parameters.Add(new Parameter("@StoreId", obj.StoreId));
                parameters.Add(new Parameter("@ShortCode", obj.ShortCode));
                parameters.Add(new Parameter("@UnitOfMeasure", obj.UnitOfMeasure));
                parameters.Add(new Parameter("@SecondaryUnitOfMeasure", obj.SecondaryUnitOfMeasure));
                parameters.Add(new Parameter("@ConversionRatio", obj.ConversionRatio));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                parameters.Add(new Parameter("@IFCharge", obj.IFCharge));
                parameters.Add(new Parameter("@IsBOQ", obj.IsBoq));
                parameters.Add(new Parameter("@IsMoldingMaterial", obj.IsMoldingMaterial));
                parameters.Add(new Parameter("@IsIssueAsConsumed", obj.IsIssueAsConsumed));
                // UserId is recorded as the creator. @CreatedOn comes from the application
                // server's local clock via DateTime.Now, not from the database server's clock.
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
                // IsDeleted is sent on insert as well, so the caller sets the deleted flag of the
                // new row.
                parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@MinStockLevel", obj.MinStockLevel));
                parameters.Add(new Parameter("@MaxStockLevel", obj.MaxStockLevel));
                parameters.Add(new Parameter("@MinOrderQty", obj.MinOrderQty));
                parameters.Add(new Parameter("@OrderLeadTime", obj.OrderLeadTime));
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                parameters.Add(new Parameter("@ToleranceOn", obj.ToleranceOn));
                parameters.Add(new Parameter("@Tolerance", obj.Tolerance));
                parameters.Add(new Parameter("@ToleranceType", obj.ToleranceType));

                parameters.Add(new Parameter("@PackingSize", obj.PackingSize));
                parameters.Add(new Parameter("@StoreLocation", obj.StoreLocation));
                parameters.Add(new Parameter("@ShelfLife", obj.ShelfLife));
                parameters.Add(new Parameter("@TariffCode", obj.TariffCode));

                parameters.Add(new Parameter("@ChargingMaterialType", obj.ChargingMaterialType));

                // @IsSupplierApproval is added only when true. When it is false the parameter is
                // absent, and the procedure's handling of a missing value applies.
                if (obj.IsSupplierApproval)
                    parameters.Add(new Parameter("@IsSupplierApproval", obj.IsSupplierApproval));






                // Each child list follows the same pattern: convert the items to a DataTable, name
                // the table, and write it with WriteXml into a string parameter. A null or empty
                // list adds no parameter at all.
                if (obj.ItemParameterList != null && obj.ItemParameterList.Count > 0)
                {
                    var dtItemParameter = GlobalFunctionHelper.ToDataTable(obj.ItemParameterList);
                    // DataTable.WriteXml throws if TableName is empty. The name also becomes the
                    // element that wraps every row in the XML the procedure receives, so renaming
                    // it changes the XML that reaches the database.
                    dtItemParameter.TableName = "ItemParameterName";

                    using (var sw = new StringWriter())
                    {
                        // WriteXml with only a TextWriter writes the data without an inline
                        // schema; the finished string is taken before the writer is disposed.
                        dtItemParameter.WriteXml(sw);
                        parameters.Add(new Parameter("@CursorItemParameter", sw.ToString()));
                    }
                }


                // Starts as an empty string so @FilePath is always present. With no files, the
                // procedure receives "" rather than a missing parameter.
                string XML_Files = "";

                // FileDetailsList rows go out under the table name Files, and the serialized text
                // is kept in XML_Files rather than added straight away.
                if (obj.FileDetailsList != null && obj.FileDetailsList.Count > 0)
                {
                    var dtFiles = GlobalFunctionHelper.ToDataTable(obj.FileDetailsList);
                    dtFiles.TableName = "Files";

                    using (var sw = new StringWriter())
                    {
                        dtFiles.WriteXml(sw);
                        XML_Files = sw.ToString(); ;
                    }
                }

                parameters.Add(new Parameter("@FilePath", XML_Files));




                // MSDMFile is sent only when it holds text; null and empty both leave @MsdmFile
                // out.
                if (!string.IsNullOrEmpty(obj.MSDMFile))
                {
                    parameters.Add(new Parameter("@MsdmFile", obj.MSDMFile));
                }


                // The customer mapping list is serialized under a table name spelled exactly like
                // its parameter name; both spellings reach the procedure as written, so they are
                // kept unchanged.
                if (obj.CustomerPurchaseItemMappingList != null && obj.CustomerPurchaseItemMappingList.Count > 0)
                {
                    var dtCustomerMapping = GlobalFunctionHelper.ToDataTable(obj.CustomerPurchaseItemMappingList);
                    dtCustomerMapping.TableName = "CustomerPurchaseitemMappping";
                    using (var sw = new StringWriter())
                    {
                        dtCustomerMapping.WriteXml(sw);
                        parameters.Add(new Parameter("@CustomerPurchaseitemMappping", sw.ToString()));
                    }
                }

                // Department rows are sent as XML under DepartmentDetail, and only when at least
                // one row exists.
                if (obj.DepartmentDetailList != null && obj.DepartmentDetailList.Count > 0)
                {
                    var dtDepartment = GlobalFunctionHelper.ToDataTable(obj.DepartmentDetailList);
                    dtDepartment.TableName = "DepartmentDetail";
                    using (var sw = new StringWriter())
                    {
                        dtDepartment.WriteXml(sw);
                        parameters.Add(new Parameter("@DepartmentDetail", sw.ToString()));
                    }
                }

                // Element rows are serialized here. The same list is read again below to build the
                // delete statement, so both depend on ElementDetailList.
                if (obj.ElementDetailList != null && obj.ElementDetailList.Count > 0)
                {
                    var dtElement = GlobalFunctionHelper.ToDataTable(obj.ElementDetailList);
                    dtElement.TableName = "ElementDetail";
                    using (var sw = new StringWriter())
                    {
                        dtElement.WriteXml(sw);
                        parameters.Add(new Parameter("@ElementDetail", sw.ToString()));
                    }
                }
                // @IsUpdateElementMaster is sent even when no element list is present.
                parameters.Add(new Parameter("@IsUpdateElementMaster", obj.IsUpdateElementMaster));

                // A full SQL DELETE statement is composed here as text and handed to the procedure
                // in @AllElementsTypes. The C# code does not run it itself.
                var allElementsTypesQuery = "";
                if (obj.ElementDetailList != null && obj.ElementDetailList.Count > 0)
                {
                    // Each element name is wrapped in single quotes with any embedded quote
                    // doubled, which is SQL's escaping rule for string literals. A null name
                    // becomes ''. Example: the names Fe and O'K give 'Fe' and 'O''K'.
                    var elementNames = obj.ElementDetailList.Select(e => "'" + (e.Name ?? string.Empty).Replace("'", "''") + "'");
                    var allTypeElements = string.Join(",", elementNames);
                    // Continuing the example, the text becomes: delete from ItemQualityParaMapping
                    // where Element not in ('Fe','O''K') and PurchaseItemID = '…'. The Guid is
                    // written in its default hyphenated form.
                    allElementsTypesQuery = $"delete from ItemQualityParaMapping where Element not in ({allTypeElements}) and PurchaseItemID = '{obj.PurchaseItemID}'";
                }

                // On insert the statement is sent only when elements exist; with no element list,
                // this parameter is not sent.
                if (!string.IsNullOrEmpty(allElementsTypesQuery))
                    parameters.Add(new Parameter("@AllElementsTypes", allElementsTypesQuery));

                if (!string.IsNullOrEmpty(obj.PlantIdString))
                {
                    // A single leading comma is dropped when more characters follow it. Example:
                    // ",4,9" becomes "4,9", while "4,9" and a lone "," are sent unchanged.
                    if (obj.PlantIdString.Length > 1 && obj.PlantIdString.StartsWith(","))
                        parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString.Substring(1)));
                    else
                        parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                }
                else
                {
                    // With a null or empty plant string, the procedure receives the literal "0"
                    // instead.
                    parameters.Add(new Parameter("@PlantIdString", "0"));
                }



                // NonConsumable is always sent, under the parameter name @isNonConsumable.
                parameters.Add(new Parameter("@isNonConsumable", obj.NonConsumable));


                // The five dimension strings are optional. Each one is added only when it is
                // non-empty, so blank dimensions never reach the procedure.
                if (!string.IsNullOrEmpty(obj.Length))
                    parameters.Add(new Parameter("@Length",obj.Length));
                if (!string.IsNullOrEmpty(obj.Width))
                    parameters.Add(new Parameter("@Width", obj.Width));
                if (!string.IsNullOrEmpty(obj.Height))
                    parameters.Add(new Parameter("@Height", obj.Height));
                if (!string.IsNullOrEmpty(obj.OuterDimension))
                    parameters.Add(new Parameter("@OuterDimension", obj.OuterDimension));
                if (!string.IsNullOrEmpty(obj.InnerDimension))
                    parameters.Add(new Parameter("@InnerDimension", obj.InnerDimension));


                // QtyPrimaryUOM and LedgerId are always sent, whatever their value.
                parameters.Add(new Parameter("@QtyPrimaryUOM", obj.QtyPrimaryUOM));

                 parameters.Add(new Parameter("@LedgerId", obj.LedgerId));



                // The return-value entry is added after all inputs. The awaited int is the
                // procedure's return value for this create.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Purchase_Item_Master", parameters, CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> FetchLastEnteredItemAsync(PurchaseItemMasterRequestContext obj)
        {

            try
            {
                // Both parameters are fixed; nothing in the request except EntityID affects this
                // call.
                List<Parameter> parameters = new List<Parameter>()
              {
                new Parameter ("@Parameter", 65),
                new Parameter ("@EntityID", obj.EntityID)
              };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Update_Purchase_Item_masterAsync(PurchaseItemMasterRequestContext obj)
        {


            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));
                // @ItemId is sent unconditionally, even for an empty id, unlike the read methods
                // that leave it out.
                parameters.Add(new Parameter("@ItemId", obj.PurchaseItemID));
                parameters.Add(new Parameter("@ItemName", obj.ItemName));
                parameters.Add(new Parameter("@StoreId", obj.StoreId));
                parameters.Add(new Parameter("@ShortCode", obj.ShortCode));
                parameters.Add(new Parameter("@ItemCode", obj.ItemCode));
                parameters.Add(new Parameter("@ItemType", obj.ItemType));
                parameters.Add(new Parameter("@UnitOfMeasure", obj.UnitOfMeasure));
                parameters.Add(new Parameter("@SecondaryUnitOfMeasure", obj.SecondaryUnitOfMeasure));
                parameters.Add(new Parameter("@ConversionRatio", obj.ConversionRatio));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                parameters.Add(new Parameter("@IFCharge", obj.IFCharge));
                parameters.Add(new Parameter("@IsBOQ", obj.IsBoq));
                parameters.Add(new Parameter("@IsMoldingMaterial", obj.IsMoldingMaterial));
                parameters.Add(new Parameter("@IsIssueAsConsumed", obj.IsIssueAsConsumed));
                parameters.Add(new Parameter("@Modified_By", obj.UserId));
                // Modified_On comes from DateTime.Now on the application server, as CreatedOn does
                // on insert.
                parameters.Add(new Parameter("@Modified_On", DateTime.Now));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                // The raw ItemParameters value is sent alongside the XML built from
                // ItemParameterList below, so both can reach the procedure in the same call.
                parameters.Add(new Parameter("@ItemParameters", obj.ItemParameters));
                parameters.Add(new Parameter("@MinStockLevel", obj.MinStockLevel));
                parameters.Add(new Parameter("@MaxStockLevel", obj.MaxStockLevel));
                parameters.Add(new Parameter("@MinOrderQty", obj.MinOrderQty));
                parameters.Add(new Parameter("@OrderLeadTime", obj.OrderLeadTime));
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                parameters.Add(new Parameter("@ToleranceOn", obj.ToleranceOn));
                parameters.Add(new Parameter("@Tolerance", obj.Tolerance));
                parameters.Add(new Parameter("@ToleranceType", obj.ToleranceType));
                parameters.Add(new Parameter("@PackingSize", obj.PackingSize));
                parameters.Add(new Parameter("@StoreLocation", obj.StoreLocation));
                parameters.Add(new Parameter("@ShelfLife", obj.ShelfLife));
                parameters.Add(new Parameter("@TariffCode", obj.TariffCode));


                parameters.Add(new Parameter("@ChargingMaterialType", obj.ChargingMaterialType));
                if (obj.IsSupplierApproval)
                    parameters.Add(new Parameter("@IsSupplierApproval", obj.IsSupplierApproval));

                // @IsUpdateApproval is always sent, while @IsSupplierApproval just above appears
                // only when true.
                parameters.Add(new Parameter("@IsUpdateApproval", obj.IsUpdateApproval));

                // ListofCustomerID is a plain string, added only when it is non-empty.
                if (!string.IsNullOrEmpty(obj.ListofCustomerID))
                {
                    parameters.Add(new Parameter("@ListofCustomerID", obj.ListofCustomerID));
                }

                // The child lists use the same DataTable-to-XML pattern and table names as the
                // insert path, so both paths hand the procedure XML of the same shape.
                if (obj.ItemParameterList != null && obj.ItemParameterList.Count > 0)
                {
                    var dtItemParameter = GlobalFunctionHelper.ToDataTable(obj.ItemParameterList);
                    dtItemParameter.TableName = "ItemParameterName";

                    using (var sw = new StringWriter())
                    {
                        dtItemParameter.WriteXml(sw);
                        parameters.Add(new Parameter("@CursorItemParameter", sw.ToString()));
                    }
                }


                // As on insert, @FilePath is always present and is the empty string when there are
                // no files.
                string XML_Files = "";

                if (obj.FileDetailsList != null && obj.FileDetailsList.Count > 0)
                {
                    var dtFiles = GlobalFunctionHelper.ToDataTable(obj.FileDetailsList);
                    dtFiles.TableName = "Files";

                    using (var sw = new StringWriter())
                    {
                        dtFiles.WriteXml(sw);
                        XML_Files = sw.ToString(); ;
                    }
                }

                parameters.Add(new Parameter("@FilePath", XML_Files));



                if (!string.IsNullOrEmpty(obj.MSDMFile))
                {
                    parameters.Add(new Parameter("@MsdmFile", obj.MSDMFile));
                }




                // Images to remove are serialized under the table name ImageDelete. Only the
                // update path has this list.
                if (obj.ImageDeleteList != null && obj.ImageDeleteList.Count > 0)
                {
                    var dtImageDelete = GlobalFunctionHelper.ToDataTable(obj.ImageDeleteList);
                    dtImageDelete.TableName = "ImageDelete";
                    using (var sw = new StringWriter())
                    {
                        dtImageDelete.WriteXml(sw);
                        parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                    }
                }



                // The customer mapping XML is sent only when the list has rows, so an empty list
                // adds no @CustomerPurchaseitemMappping parameter.
                if (obj.CustomerPurchaseItemMappingList != null && obj.CustomerPurchaseItemMappingList.Count > 0)
                {
                    var dtCustomerMapping = GlobalFunctionHelper.ToDataTable(obj.CustomerPurchaseItemMappingList);
                    dtCustomerMapping.TableName = "CustomerPurchaseitemMappping";
                    using (var sw = new StringWriter())
                    {
                        dtCustomerMapping.WriteXml(sw);

                        parameters.Add(new Parameter("@CustomerPurchaseitemMappping", sw.ToString()));
                    }
                }

                if (obj.DepartmentDetailList != null && obj.DepartmentDetailList.Count > 0)
                {
                    var dtDepartment = GlobalFunctionHelper.ToDataTable(obj.DepartmentDetailList);
                    dtDepartment.TableName = "DepartmentDetail";
                    using (var sw = new StringWriter())
                    {
                        dtDepartment.WriteXml(sw);
                        parameters.Add(new Parameter("@DepartmentDetail", sw.ToString()));
                    }
                }

                // Element rows are serialized as on insert; the same list then decides which
                // delete statement is built below.
                if (obj.ElementDetailList != null && obj.ElementDetailList.Count > 0)
                {
                    var dtElement = GlobalFunctionHelper.ToDataTable(obj.ElementDetailList);
                    dtElement.TableName = "ElementDetail";
                    using (var sw = new StringWriter())
                    {
                        dtElement.WriteXml(sw);
                        parameters.Add(new Parameter("@ElementDetail", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@IsUpdateElementMaster", obj.IsUpdateElementMaster));

                // On update the delete statement is always built. With elements, it targets
                // mapping rows whose Element is not in the list; with no elements, it targets
                // every mapping row of the item.
                var allElementsTypesQuery = "";
                if (obj.ElementDetailList != null && obj.ElementDetailList.Count > 0)
                {
                    // Quoting works as on insert. Example: names Cu and Zn give Element not in
                    // ('Cu','Zn') for this item's id.
                    var elementNames = obj.ElementDetailList.Select(e => "'" + (e.Name ?? string.Empty).Replace("'", "''") + "'");
                    var allTypeElements = string.Join(",", elementNames);
                    allElementsTypesQuery = $"delete from ItemQualityParaMapping where Element not in ({allTypeElements}) and PurchaseItemID = '{obj.PurchaseItemID}'";


                }
                else
                {
                    // Example: saving an item with an empty element list sends delete from
                    // ItemQualityParaMapping where PurchaseItemID = '…', with no Element condition
                    // at all.
                    allElementsTypesQuery = $"delete from ItemQualityParaMapping where PurchaseItemID = '{obj.PurchaseItemID}'";
                }
                parameters.Add(new Parameter("@AllElementsTypes", allElementsTypesQuery));


                // From here on the scalar fields match the insert path: nonconsumable flag,
                // optional dimensions, quantity and ledger id.
                parameters.Add(new Parameter("@isNonConsumable", obj.NonConsumable));


                // Each dimension is added only when non-empty, so a blank field leaves that
                // parameter out of the call.
                if(!string.IsNullOrEmpty(obj.Length))
                    parameters.Add(new Parameter("@Length", obj.Length));
                if (!string.IsNullOrEmpty(obj.Width))
                    parameters.Add(new Parameter("@Width", obj.Width));
                if (!string.IsNullOrEmpty(obj.Height))
                    parameters.Add(new Parameter("@Height", obj.Height));
                if (!string.IsNullOrEmpty(obj.OuterDimension))
                    parameters.Add(new Parameter("@OuterDimension", obj.OuterDimension));
                if (!string.IsNullOrEmpty(obj.InnerDimension))
                    parameters.Add(new Parameter("@InnerDimension", obj.InnerDimension));
                
                
                parameters.Add(new Parameter("@QtyPrimaryUOM", obj.QtyPrimaryUOM));

                parameters.Add(new Parameter("@LedgerId", obj.LedgerId));

                // The return-value entry goes last; the int returned is the procedure's return
                // value for this update.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Purchase_Item_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads store locations from SP_StoreLocation with operation 1, scoped to the request's
        /// entity.
        /// </summary>
        public async Task<DataTable> Fetch_Store_CodeAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                     new Parameter("@Parameter", 1),
                     new Parameter("@EntityId", obj.EntityID)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_StoreLocation", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SP_StoreLocation operations 2, 3 and 5 create, change and remove a store. Creation sends
        /// code, name, entity and creator; the result is the procedure's integer return.
        /// </summary>
        public async Task<int> Insert_Store_DetailsAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@StoreCode", obj.StoreCode));
                parameters.Add(new Parameter("@StoreName", obj.StoreName));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));




                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_StoreLocation", parameters, CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Update_Store_DetailsAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@StoreId", obj.StoreId));
                parameters.Add(new Parameter("@StoreCode", obj.StoreCode));
                parameters.Add(new Parameter("@StoreName", obj.StoreName));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));




                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_StoreLocation", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Delete_Store_DetailsAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));
                parameters.Add(new Parameter("@StoreId", obj.StoreId));

                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_StoreLocation", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> CheckItemCodeExistAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 57));

                // The null test together with the != string.Empty test behaves the same as
                // !string.IsNullOrEmpty(obj.ItemCode).
                if (obj.ItemCode != null && obj.ItemCode != string.Empty)
                    parameters.Add(new Parameter("@ItemCode", obj.ItemCode));
                Guid myGuid = obj.PurchaseItemID;
                if (obj.PurchaseItemID != null && myGuid != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemID));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Uses the same own-connection, return-value pattern as
        /// CheckPurchaseItemStockAndOrderExistAsync, with operation 51 on ShortCode within the
        /// entity. A positive return gives true.
        /// </summary>
        public async Task<bool> CheckPurchaseItemShortCodeAsync(PurchaseItemMasterRequestContext obj)

        {

            string connectionString = dbContext.GetConnection().ConnectionString;
            using (SqlConnection con = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand("Purchase_Item_Master", con))
                {


                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Parameter", 51);

                    cmd.Parameters.AddWithValue("@ShortCode", obj.ShortCode);
                    cmd.Parameters.AddWithValue("@EntityId", obj.EntityID);

                    Guid myGuid = obj.PurchaseItemID;
                    // Here @ItemId is optional: with an empty id, the call carries only the code,
                    // the short code and the entity.
                    if (obj.PurchaseItemID != null && myGuid != Guid.Empty)
                        cmd.Parameters.AddWithValue("@ItemId", obj.PurchaseItemID);

                    SqlParameter returnParam = new SqlParameter("@RETURN_VALUE", SqlDbType.Int)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };

                    cmd.Parameters.Add(returnParam);

                    await con.OpenAsync();
                    await cmd.ExecuteNonQueryAsync();

                    // Example: a return of 1 gives true and a return of 0 gives false; no rows are
                    // read.
                    int result = Convert.ToInt32(returnParam.Value);
                    return result > 0;
                }
            }

        }


        public async Task<DataTable> CheckItemNameExistOrNotAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 60));

                if (obj.ItemName != null && obj.ItemName != string.Empty)
                    parameters.Add(new Parameter("@ItemName", obj.ItemName));
                Guid myGuid = obj.PurchaseItemID;
                if (obj.PurchaseItemID != null && myGuid != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemID));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Operation 61 is keyed by category and entity, and the caller reads the number from the
        /// returned rows.
        /// </summary>
        public async Task<DataTable> FetchMaxNumberUsingCategoryIdAsync(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 61),
                   new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId),
                   new Parameter("@EntityId", obj.EntityID)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Types, categories and groups all use PurchaseItemTypeCategoryGroupDetails. Creates are
        /// operations 1, 2 and 3; updates 10, 11 and 12; lists 16, 18 and 17; code reads 13, 14 and
        /// 15; toggles 19, 21 and 20. The order differs between the three masters, so match each
        /// number to its method when editing.
        /// </summary>
        public async Task<int> Insert_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@TypeCode", obj.TypeCode));
                parameters.Add(new Parameter("@TypeName", obj.TypeName));
                parameters.Add(new Parameter("@TypeShortCode", obj.TypeShortCode));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                // @IsPurchaseItem is sent when creating types, categories and groups, and with the
                // three list reads.
                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));


                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Update_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 10));
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@TypeCode", obj.TypeCode));
                parameters.Add(new Parameter("@TypeName", obj.TypeName));
                parameters.Add(new Parameter("@TypeShortCode", obj.TypeShortCode));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));


                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Insert_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@CategoryCode", obj.CategoryCode));
                parameters.Add(new Parameter("@CategoryName", obj.CategoryName));
                parameters.Add(new Parameter("@CategoryShortCode", obj.CategoryShortCode));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));
                parameters.Add(new Parameter("@PurchaseItemGroupID", obj.PurchaseItemGroupId));

                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Update_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 11));
                parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
                parameters.Add(new Parameter("@CategoryCode", obj.CategoryCode));
                parameters.Add(new Parameter("@CategoryName", obj.CategoryName));
                parameters.Add(new Parameter("@CategoryShortCode", obj.CategoryShortCode));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                parameters.Add(new Parameter("@PurchaseItemGroupID", obj.PurchaseItemGroupId));

                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        public async Task<int> Insert_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@GroupCode", obj.GroupCode));
                parameters.Add(new Parameter("@GroupName", obj.GroupName));
                parameters.Add(new Parameter("@GroupShortCode", obj.GroupShortCode));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));

                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));



                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Update_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 12));
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                parameters.Add(new Parameter("@GroupCode", obj.GroupCode));
                parameters.Add(new Parameter("@GroupName", obj.GroupName));
                parameters.Add(new Parameter("@GroupShortCode", obj.GroupShortCode));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));

                parameters.Add(new Parameter("@IsPurchaseItem", obj.IsPurchaseItem));


                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_All_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 16),
                   new Parameter("@EntityId", obj.EntityID),

                   new Parameter("@IsPurchaseItem", obj.IsPurchaseItem),

                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_ALL_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 18),
                   new Parameter("@EntityId", obj.EntityID),
                   new Parameter("@IsPurchaseItem", obj.IsPurchaseItem)


                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_All_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 17),
                   new Parameter("@EntityId", obj.EntityID),
                   new Parameter("@IsPurchaseItem", obj.IsPurchaseItem)

                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> ActiveInActicve_PurchaseItem_Type_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 19));
                parameters.Add(new Parameter("@PurchaseItemTypeId", obj.PurchaseItemTypeId));
                parameters.Add(new Parameter("@DeletedBy", obj.UserId));
                parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));


                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Category toggle is operation 21, not 20; 20 belongs to the group toggle below.
        /// </summary>
        public async Task<int> ActiveInActicve_PurchaseItem_Category_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 21));
                parameters.Add(new Parameter("@PurchaseItemCategoryId", obj.PurchaseItemCategoryId));
                parameters.Add(new Parameter("@DeletedBy", obj.UserId));
                parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));


                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public async Task<int> ActiveInActicve_PurchaseItem_Group_Details(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 20));
                parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupId));
                parameters.Add(new Parameter("@DeletedBy", obj.UserId));
                parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));


                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("PurchaseItemTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_Type_Code(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                     new Parameter("@Parameter", 13),
                     new Parameter("@EntityId", obj.EntityID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation 14 is the category counterpart of Fetch_Type_Code, with the same single entity
        /// filter.
        /// </summary>
        public async Task<DataTable> fetch_CategoryCodeNo(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                     new Parameter("@Parameter", 14),
                     new Parameter("@EntityId", obj.EntityID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operation 15 is the group counterpart; in SP_Customer_Master the same number 15 runs the
        /// supplier lookup instead.
        /// </summary>
        public async Task<DataTable> fetch_GroupCodeNo(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter", 15),
                    new Parameter("@EntityId", obj.EntityID),

                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseItemTypeCategoryGroupDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Department_Insert(PurchaseItemMasterRequestContext obj)
        {


            try
            {
                var parameters = new List<Parameter>();

                parameters.Add(new Parameter("@DepartmentName", obj.DepartmentName));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));




                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SystemDepartment_Insert", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Department_Update(PurchaseItemMasterRequestContext obj)
        {

            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@DepartmentName", obj.DepartmentName));

                parameters.Add(new Parameter("@DepartmentID", obj.DepartmentId));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));

                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SystemDepartment_Update", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads through SP_EmployeeDetails, operation 38, filtered by SysDepartmentID and entity.
        /// SysDepartmentID is a different request field from the DepartmentId used by the update
        /// and delete.
        /// </summary>
        public async Task<DataTable> FetchDepartmentMapped(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter", 38),
                    new Parameter("@SysDepartmentID",obj.SysDepartmentID),
                    new Parameter("@EntityId", obj.EntityID),


                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_EmployeeDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Department_Delete(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();

                parameters.Add(new Parameter("@DepartmentID", obj.DepartmentId));
                parameters.Add(new Parameter("@DeletedBy", obj.UserId));

                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SystemDepartment_Delete", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> GetMSDMFileName(PurchaseItemMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 86),
                   new Parameter("@ItemId", obj.PurchaseItemID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
