/*
 * Builds stored-procedure calls for customer orders and returns what the database hands back. Each
 * method fills a list of named parameters and picks the action through an integer "@Parameter"
 * code: codes 1 and 2 go to "GetCustomerOrderDataAPI", and codes 1, 28 and 52 go to
 * "Order_Master". Reads come back as a DataTable, while writes and checks read an integer from a
 * ReturnValue parameter that is always added last. Child lists reach the database as DataTables or
 * as XML strings built with DataTable.WriteXml, and the only state the methods share is the
 * dbContext inherited from the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Repository for the order screens. It holds no fields of its own; every call goes through the
    /// inherited dbContext, so one instance can serve its methods in any order.
    /// </summary>
    class CustomerOrderRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to the base class, which exposes it as the dbContext field that each
        /// method below uses.
        /// </summary>
        public CustomerOrderRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Fetches order rows for one company by running "GetCustomerOrderDataAPI" with action code
        /// 1. The rows come back as a DataTable from GetTabularResultAsync.
        /// </summary>
        public async Task<DataTable> GetCustomerOrderData(CustomerOrderRequestContext obj)
        {
            try
            {
                // Only the action code and CompanyCode are sent. Any other field on the request
                // has no effect on this read.
                var parameters = new List<Parameter>() {
                    new Parameter("@Parameter", 1),
                    new Parameter("@CompanyCode", obj.CompanyCode),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetCustomerOrderDataAPI", parameters);

            }
            catch (Exception)
            {
                // The bare rethrow keeps the original exception and stack trace, so callers see
                // the database error itself.
                throw;
            }
        }

        /// <summary>
        /// Sends a batch of transfer details to "GetCustomerOrderDataAPI" under action code 2 and
        /// returns the procedure's integer return value. It shares that procedure with the read
        /// above, so the code is the only thing that tells the two calls apart.
        /// </summary>
        public async Task<int> OrderTransferStatusUpdate(CustomerOrderRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",2)
                };

                // Turns the typed detail list into a DataTable so that WriteXml can serialize it
                // below.
                var dtUpdateCustomer=GlobalFunctionHelper.ToDataTable(obj.OrderTransferDetails);

                string XMLOrders = "";
                using (StringWriter writer = new StringWriter())
                {
                    // WriteXml names each row element after the table, so the procedure receives
                    // rows tagged "Orders". Renaming the table changes the XML the procedure has
                    // to read.
                    dtUpdateCustomer.TableName = "Orders";
                    dtUpdateCustomer.WriteXml(writer);
                    XMLOrders = writer.ToString();
                }

                // The whole batch travels as a single XML string rather than as a table parameter.
                parameters.Add(new Parameter("@Orders", XMLOrders));


                // A ReturnValue parameter captures the procedure's RETURN code, and that code
                // becomes the method's result.
                var returnParameter = new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                // ConfigureAwait(false) lets the continuation run without the caller's
                // synchronization context, since only an int is passed back.
                var result = await dbContext.GetResultFromReturnParameterAsync("GetCustomerOrderDataAPI", parameters, CommandType.StoredProcedure).ConfigureAwait(false);

                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates an order through "Order_Master" with action code 1 and returns the procedure's
        /// return value. Scalar fields are always sent. Each child list is sent as a DataTable only
        /// when it has at least one item, so a null or empty list leaves its parameter off the call
        /// entirely.
        /// </summary>
        public async Task<int> InsertOrderMasterAsync(OrderMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>() {
                    new Parameter("@Parameter", 1)
                };

                //..to have auto generated order
                if (obj.CustomerOrderID != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerOrderID", obj.CustomerOrderID));
                // The remaining header fields are added whatever their value, including nulls and
                // defaults. Only the Guid.Empty and empty-string checks around them cause a
                // parameter to be skipped.
                parameters.Add(new Parameter("@IsSameGSTINNo", obj.IsSameGSTINNo));
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                parameters.Add(new Parameter("@CustomerAddress", obj.CustomerAddress));
                parameters.Add(new Parameter("@ShippingAddress", obj.ShippingAddress));
                parameters.Add(new Parameter("@OrderDate", obj.OrderDate));
                // An all-empty Guid reference is treated as "not given" and is left out rather
                // than sent as a value.
                if (obj.RefQuotationNo != Guid.Empty)
                    parameters.Add(new Parameter("@RefQuotationNo", obj.RefQuotationNo));
                // The string form of the quotation reference goes under a separate name ending in
                // an underscore. This method sends it, while UpdateOrderMasterAsync does not.
                if (!string.IsNullOrEmpty(obj.RefQuotationNo1))
                    parameters.Add(new Parameter("@RefQuotationNo_", obj.RefQuotationNo1));
                parameters.Add(new Parameter("@ReceivedDate", obj.ReceivedDate));
                parameters.Add(new Parameter("@QuotationNo", obj.QuotationNo));
                parameters.Add(new Parameter("@CustomerOrderNo", obj.CustomerOrderNo));
                parameters.Add(new Parameter("@OASrNo", obj.OASrNo));
                parameters.Add(new Parameter("@OANo", obj.OANo));
                parameters.Add(new Parameter("@TemplateId", obj.TemplateId));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                parameters.Add(new Parameter("@Days", obj.Days));
                // Creator and modifier are both set to the same UserId on insert.
                parameters.Add(new Parameter("@Created_By", obj.UserId));
                parameters.Add(new Parameter("@Modified_By", obj.UserId));
                // DateTime.Now stamps the record with the web server's local clock, not the
                // database's.
                parameters.Add(new Parameter("@Created_On", DateTime.Now));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@Terms", obj.Terms));
                parameters.Add(new Parameter("@ShippingCustomerId", obj.ShippingCustomerId));
                parameters.Add(new Parameter("@PrintShippingCustomer", obj.PrintShippingCustomer));
                parameters.Add(new Parameter("@NetAmount", obj.NetAmount));
                parameters.Add(new Parameter("@FinalTotalAmount", obj.FinalTotalAmount));
                parameters.Add(new Parameter("@RoundedAmount", obj.RoundedAmount));
                parameters.Add(new Parameter("@IsGST", obj.IsGST));
                parameters.Add(new Parameter("@SupplierStatecode", obj.SupplierStatecode));
                parameters.Add(new Parameter("@StateId", obj.StateId));
                parameters.Add(new Parameter("@TaxLedgerTemplateId", obj.TaxLedgerTemplateId));
                parameters.Add(new Parameter("@ReverseChargeApplicable", obj.ReverseChargeApplicable));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                parameters.Add(new Parameter("@IfSampleSeries", obj.IfSampleSeries));
                parameters.Add(new Parameter("@Transport", obj.Transport));
                parameters.Add(new Parameter("@DocThrough", obj.DocThrough));
                parameters.Add(new Parameter("@DespMode", obj.DespMode));
                parameters.Add(new Parameter("@Insurance", obj.Insurance));
                parameters.Add(new Parameter("@Inspection", obj.Inspection));
                parameters.Add(new Parameter("@Packing", obj.Packing));
                parameters.Add(new Parameter("@Destination", obj.Destination));
                parameters.Add(new Parameter("@Freight", obj.Freight));
                parameters.Add(new Parameter("@Testing", obj.Testing));
                parameters.Add(new Parameter("@IsPaid", obj.IsPaid));
                parameters.Add(new Parameter("@WORemarks", obj.WORemarks));
                parameters.Add(new Parameter("@PatternCastingPlantId", obj.PatternCastingPlantId));

                // The count check means an empty list behaves the same as null here. For example,
                // an order with zero items sends no "@Order_Item" at all, instead of an empty
                // table.
                if (obj.OrderItemList != null && obj.OrderItemList.Count > 0)
                {
                    // On insert, every child list goes as a DataTable built by ToDataTable,
                    // whereas the update path sends most of these as XML strings.
                    var dtOrderItem = GlobalFunctionHelper.ToDataTable(obj.OrderItemList);
                    parameters.Add(new Parameter("@Order_Item", dtOrderItem));
                }

                if (obj.SpecialRequirementList != null && obj.SpecialRequirementList.Count > 0)
                {
                    var dtSpecialRequirement = GlobalFunctionHelper.ToDataTable(obj.SpecialRequirementList);
                    parameters.Add(new Parameter("@Order_Grade", dtSpecialRequirement));
                }

                if (obj.DocRequiredList != null && obj.DocRequiredList.Count > 0)
                {
                    var dtDocRequired = GlobalFunctionHelper.ToDataTable(obj.DocRequiredList);
                    parameters.Add(new Parameter("@Order_DocRequired", dtDocRequired));
                }

                if (obj.MaterialItemList != null && obj.MaterialItemList.Count > 0)
                {
                    var dtMaterial = GlobalFunctionHelper.ToDataTable(obj.MaterialItemList);
                    parameters.Add(new Parameter("@OrderMaterialItem", dtMaterial));
                }


                // The page name is sent only when it is non-empty.
                if (!string.IsNullOrEmpty(obj.PageName))
                    parameters.Add(new Parameter("@ps_PageName", obj.PageName));

                if (obj.PurchaseReturnList != null && obj.PurchaseReturnList.Count > 0)
                {
                    var dtPurchaseReturn = GlobalFunctionHelper.ToDataTable(obj.PurchaseReturnList);
                    parameters.Add(new Parameter("@OrderPurchaseReturn", dtPurchaseReturn));
                }

                if (obj.ServiceItemList != null && obj.ServiceItemList.Count > 0)
                {
                    var dtServiceItems = GlobalFunctionHelper.ToDataTable(obj.ServiceItemList);
                    parameters.Add(new Parameter("@OrderServiceItemDetails", dtServiceItems));
                }

                if (obj.SetItemList != null && obj.SetItemList.Count > 0)
                {
                    var dtSetItems = GlobalFunctionHelper.ToDataTable(obj.SetItemList);
                    parameters.Add(new Parameter("@OrderSetItemDetails", dtSetItems));
                }

                // Process details are sent only by the insert path. UpdateOrderMasterAsync never
                // passes "@ProcessDetails".
                if (obj.OrderProcessList != null && obj.OrderProcessList.Count > 0)
                {
                    var dtProcess = GlobalFunctionHelper.ToDataTable(obj.OrderProcessList);
                    parameters.Add(new Parameter("@ProcessDetails", dtProcess));
                }

                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    var dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    parameters.Add(new Parameter("@ImagePathDetails", dtImage));
                }

                if (obj.TaxValuesList != null && obj.TaxValuesList.Count > 0)
                {
                    var dtTaxValues = GlobalFunctionHelper.ToDataTable(obj.TaxValuesList);
                    parameters.Add(new Parameter("@CustomerOrderOtherCharges", dtTaxValues));
                }

                


                // Transport, payment and contact fields follow the child lists. ContactId, like
                // the other Guids, is omitted when it is Guid.Empty.
                parameters.Add(new Parameter("@TransportId", obj.TransportId));
                parameters.Add(new Parameter("@PaymentTerm", obj.PaymentTerm));
                parameters.Add(new Parameter("@PortCode", obj.PortCode));
                parameters.Add(new Parameter("@Mode", obj.Mode));
                if (obj.ContactId != Guid.Empty)
                    parameters.Add(new Parameter("@ContactId", obj.ContactId));
                parameters.Add(new Parameter("@PersonName", obj.PersonName));
                parameters.Add(new Parameter("@ContactNo", obj.ContactNo));
                parameters.Add(new Parameter("@ContactEmail", obj.ContactEmail));
                // The approval flag is sent only on insert.
                parameters.Add(new Parameter("@OrderApprovalRequire", obj.OrderApprovalRequire));

                // The dump is built before the return parameter is added, so it lists every input
                // parameter but not "@RETURN_VALUE".
                var parameterString = GetParameterString(parameters);



                // This has to be added after all inputs so that GetResultFromReturnParameterAsync
                // can read the procedure's RETURN code into the int result.
                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                // The procedure's return value is handed back unchanged to the caller.
                return await dbContext.GetResultFromReturnParameterAsync("Order_Master", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Updates an order through "Order_Master" with action code 28 and returns the procedure's
        /// return value. Its rules for child lists differ from insert. Items, grades and required
        /// documents are always sent as DataTables, empty when null. The other lists are sent as
        /// XML strings only when non-empty, and explicit delete lists are passed along with them.
        /// </summary>
        public async Task<int> UpdateOrderMasterAsync(OrderMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>() {
                    new Parameter("@Parameter", 28)
                };

                // A Guid.Empty order id leaves "@CustomerOrderID" off the call, as it does on
                // insert.
                if (obj.CustomerOrderID != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerOrderID", obj.CustomerOrderID));
                parameters.Add(new Parameter("@IsSameGSTINNo", obj.IsSameGSTINNo));
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                parameters.Add(new Parameter("@CustomerAddress", obj.CustomerAddress));
                parameters.Add(new Parameter("@ShippingAddress", obj.ShippingAddress));
                parameters.Add(new Parameter("@OrderDate", obj.OrderDate));
                if (obj.RefQuotationNo != Guid.Empty)
                    parameters.Add(new Parameter("@RefQuotationNo", obj.RefQuotationNo));
                parameters.Add(new Parameter("@ReceivedDate", obj.ReceivedDate));
                parameters.Add(new Parameter("@QuotationNo", obj.QuotationNo));
                parameters.Add(new Parameter("@CustomerOrderNo", obj.CustomerOrderNo));
                parameters.Add(new Parameter("@OASrNo", obj.OASrNo));
                parameters.Add(new Parameter("@OANo", obj.OANo));
                parameters.Add(new Parameter("@TemplateId", obj.TemplateId));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                parameters.Add(new Parameter("@Created_By", obj.UserId));
                parameters.Add(new Parameter("@Modified_By", obj.UserId));
                // Both the creation and modification stamps are set to now on every update, and
                // both user fields get the same UserId.
                parameters.Add(new Parameter("@Created_On", DateTime.Now));
                parameters.Add(new Parameter("@Modified_On", DateTime.Now));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@Terms", obj.Terms));
                parameters.Add(new Parameter("@Days", obj.Days));
                parameters.Add(new Parameter("@ShippingCustomerId", obj.ShippingCustomerId));
                parameters.Add(new Parameter("@PrintShippingCustomer", obj.PrintShippingCustomer));
                parameters.Add(new Parameter("@IsGST", obj.IsGST));
                parameters.Add(new Parameter("@SupplierStatecode", obj.SupplierStatecode));
                parameters.Add(new Parameter("@StateId", obj.StateId));
                parameters.Add(new Parameter("@SeriesId", obj.SeriesId));
                parameters.Add(new Parameter("@IfSampleSeries", obj.IfSampleSeries));
                parameters.Add(new Parameter("@NetAmount", obj.NetAmount));
                parameters.Add(new Parameter("@FinalTotalAmount", obj.FinalTotalAmount));
                parameters.Add(new Parameter("@RoundedAmount", obj.RoundedAmount));
                parameters.Add(new Parameter("@TaxLedgerTemplateId", obj.TaxLedgerTemplateId));
                parameters.Add(new Parameter("@ReverseChargeApplicable", obj.ReverseChargeApplicable));
                parameters.Add(new Parameter("@Transport", obj.Transport));
                parameters.Add(new Parameter("@DocThrough", obj.DocThrough));
                parameters.Add(new Parameter("@DespMode", obj.DespMode));
                parameters.Add(new Parameter("@Insurance", obj.Insurance));
                parameters.Add(new Parameter("@Inspection", obj.Inspection));
                parameters.Add(new Parameter("@Packing", obj.Packing));
                parameters.Add(new Parameter("@Destination", obj.Destination));
                parameters.Add(new Parameter("@Freight", obj.Freight));
                parameters.Add(new Parameter("@Testing", obj.Testing));
                parameters.Add(new Parameter("@IsPaid", obj.IsPaid));
                parameters.Add(new Parameter("@WORemarks", obj.WORemarks));
                parameters.Add(new Parameter("@PatternCastingPlantId", obj.PatternCastingPlantId));

                //..Pass empty dataTable if passed list is null
                var dtOrderItem = GlobalFunctionHelper.ToDataTable(obj.OrderItemList ?? new List<OrderItemDto>());
                parameters.Add(new Parameter("@Order_Item", dtOrderItem));

                var dtSpecialRequirement = GlobalFunctionHelper.ToDataTable(obj.SpecialRequirementList ?? new List<SpecialRequirementDto>());
                parameters.Add(new Parameter("@Order_Grade", dtSpecialRequirement));

                var dtDocRequired = GlobalFunctionHelper.ToDataTable(obj.DocRequiredList ?? new List<DocRequiredDto>());
                parameters.Add(new Parameter("@Order_DocRequired", dtDocRequired));

                // From here on, non-empty lists are serialized to XML text instead of being passed
                // as tables. A null or empty list is left out.
                if (obj.MaterialItemList != null && obj.MaterialItemList.Count > 0)
                {
                    var dtMaterial = GlobalFunctionHelper.ToDataTable(obj.MaterialItemList);
                    // The table name set here becomes the element name of every row in the XML, so
                    // it must match the name the procedure reads.
                    dtMaterial.TableName = "OrderMaterialItem";

                    string xmlMaterial = "";
                    // Each WriteXml call uses its own StringWriter, which is disposed once the
                    // text has been copied out.
                    using (StringWriter sw = new StringWriter())
                    {
                        dtMaterial.WriteXml(sw);
                        xmlMaterial = sw.ToString();
                    }

                    parameters.Add(new Parameter("@OrderMaterialItem", xmlMaterial));
                }

                if (!string.IsNullOrEmpty(obj.PageName))
                    parameters.Add(new Parameter("@ps_PageName", obj.PageName));

                if (obj.PurchaseReturnList != null && obj.PurchaseReturnList.Count > 0)
                {
                    var dtPurchaseReturn = GlobalFunctionHelper.ToDataTable(obj.PurchaseReturnList);
                    // Purchase returns are tagged "OrderPurchaseReturnTable", so this name differs
                    // from the parameter name.
                    dtPurchaseReturn.TableName = "OrderPurchaseReturnTable";

                    string xmlPurchaseReturn = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtPurchaseReturn.WriteXml(sw);
                        xmlPurchaseReturn = sw.ToString();
                    }

                    parameters.Add(new Parameter("@OrderPurchaseReturn", xmlPurchaseReturn));                    
                }

                if (obj.ServiceItemList != null && obj.ServiceItemList.Count > 0)
                {
                    var dtServiceItems = GlobalFunctionHelper.ToDataTable(obj.ServiceItemList);
                    dtServiceItems.TableName = "OrderServiceItem";

                    string xmlServiceItems = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtServiceItems.WriteXml(sw);
                        xmlServiceItems = sw.ToString();
                    }

                    parameters.Add(new Parameter("@OrderServiceItemDetails", xmlServiceItems));
                }

                if (obj.SetItemList != null && obj.SetItemList.Count > 0)
                {
                    var dtSetItems = GlobalFunctionHelper.ToDataTable(obj.SetItemList);
                    dtSetItems.TableName = "OrderSetItem";

                    string xmlSetItems = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtSetItems.WriteXml(sw);
                        xmlSetItems = sw.ToString();
                    }

                    parameters.Add(new Parameter("@OrderSetItemDetails", xmlSetItems));
                }

                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    var dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    // New images are tagged "ImagePath".
                    dtImage.TableName = "ImagePath";

                    string xmlImage = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        xmlImage = sw.ToString();
                    }

                    parameters.Add(new Parameter("@ImagePathDetails", xmlImage));
                }

                // Images to remove are tagged "ImagePath" as well, the same row name used for
                // added images. The two sets are told apart only by the parameter they arrive in
                // ("@ImageDelete" versus "@ImagePathDetails").
                if (obj.DeleteImageList != null && obj.DeleteImageList.Count > 0)
                {
                    var dtDeleteImage = GlobalFunctionHelper.ToDataTable(obj.DeleteImageList);
                    dtDeleteImage.TableName = "ImagePath";

                    string xmlDeleteImage = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtDeleteImage.WriteXml(sw);
                        xmlDeleteImage = sw.ToString();
                    }

                    parameters.Add(new Parameter("@ImageDelete", xmlDeleteImage));
                }

                
                
                
                if (obj.TaxValuesList != null && obj.TaxValuesList.Count > 0)
                {
                    var dtTaxValues = GlobalFunctionHelper.ToDataTable(obj.TaxValuesList);
                    // Other charges are tagged with the same name as their parameter,
                    // "CustomerOrderOtherCharges".
                    dtTaxValues.TableName = "CustomerOrderOtherCharges";

                    string xmlTaxValues = "";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtTaxValues.WriteXml(sw);
                        xmlTaxValues = sw.ToString();
                    }

                    parameters.Add(new Parameter("@CustomerOrderOtherCharges", xmlTaxValues));
                }
                // Only a list with visible characters is processed. Null, empty or whitespace
                // leaves "@OrderTransDeleteList" off the call.
                if (!string.IsNullOrWhiteSpace(obj.OrderTransDeleteList))
                {
                    // The list is split on commas, spaces and surrounding single quotes are
                    // stripped, entries that do not parse as a Guid are dropped, repeats are
                    // removed, and each survivor is rewrapped in single quotes. For example,
                    // "'11111111-1111-1111-1111-111111111111', x,
                    // 11111111-1111-1111-1111-111111111111" becomes
                    // "'11111111-1111-1111-1111-111111111111'". Distinct compares strings, so the
                    // same Guid written in different letter case is kept twice.
                    var formattedGuids = obj.OrderTransDeleteList
                        .Split(',')
                        .Select(g => g.Trim().Trim('\'')) 
                        .Where(g => Guid.TryParse(g, out _))
                        .Distinct()
                        .Select(g => $"'{g}'");
                    // If no entry parses, string.Join yields an empty string, and the parameter is
                    // still added with that empty value.
                    parameters.Add(new Parameter("@OrderTransDeleteList", string.Join(",", formattedGuids)));
                }
                // The service and set delete lists are passed through as given, with no splitting,
                // trimming or Guid filtering.
                parameters.Add(new Parameter("@OrderServiceDeleteList", obj.OrderServiceDeleteList));
                parameters.Add(new Parameter("@OrderSetDeleteList", obj.OrderSetDeleteList));


                parameters.Add(new Parameter("@TransportId", obj.TransportId));
                parameters.Add(new Parameter("@PaymentTerm", obj.PaymentTerm));
                parameters.Add(new Parameter("@PortCode", obj.PortCode));
                parameters.Add(new Parameter("@Mode", obj.Mode));
                // The contact id is skipped when it is empty, while the name, number and email
                // that follow are always sent.
                if(obj.ContactId != Guid.Empty)
                    parameters.Add(new Parameter("@ContactId", obj.ContactId));
                parameters.Add(new Parameter("@PersonName", obj.PersonName));
                parameters.Add(new Parameter("@ContactNo", obj.ContactNo));
                parameters.Add(new Parameter("@ContactEmail", obj.ContactEmail));
                

                // As on insert, the text dump covers only the inputs, because the return parameter
                // is appended afterwards.
                var parameterString = GetParameterString(parameters);

                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);

                // Update uses the same procedure as insert. Action code 28 is what selects the
                // update branch.
                return await dbContext.GetResultFromReturnParameterAsync("Order_Master", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Asks "Order_Master" under action code 52 about a casting and item type, and turns the
        /// integer return value into a bool. Only 0 maps to false; any other value, including a
        /// negative one, maps to true.
        /// </summary>
        public async Task<bool> CheckCastingDeletedAsync(OrderMasterRequestContext obj)
        {
            try
            {
                // Only the action code, CastingId and ItemType are sent, so the rest of the
                // request object is ignored.
                var parameters = new List<Parameter>() {
                    new Parameter("@Parameter", 52)
                    ,new Parameter("@CastingId", obj.CastingId)
                    ,new Parameter("@ItemType", obj.ItemType)};

                var returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                var result = await dbContext.GetResultFromReturnParameterAsync("Order_Master", parameters, CommandType.StoredProcedure);
                // A return value of 0 means false and anything else means true. For example, 1 or
                // -1 both give true.
                if (result == 0) return false;
                return true;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region private functions
        /// <summary>
        /// Renders one "name: value" line per parameter in list order, using each value's ToString.
        /// A null value prints as an empty value after the colon, and a DataTable value prints as
        /// its type name rather than its rows.
        /// </summary>
        private static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var param in parameters)
            {
                // AppendLine ends every entry with the platform newline, so the string finishes
                // with a trailing line break.
                sb.AppendLine($"{param.ParameterName}: {param.Value}");
            }

            return sb.ToString();
        }
        #endregion

    }
}
