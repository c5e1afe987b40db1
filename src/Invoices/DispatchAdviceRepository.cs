/*
 * Builds parameter lists for stored-procedure calls about dispatch advices and invoices, and
 * passes each list to dbContext, returning its DataTable or integer result unchanged. The methods
 * share no state, so no call depends on an earlier one. Each method reads fields from a request
 * object and always adds some parameters. It adds others only when a value is set: a non-empty
 * Guid, a non-zero id, a non-blank string or a positive weight. Then it makes one awaited call.
 * Several procedures serve more than one method, and those methods differ by a fixed @Parameter
 * value. The insert and update methods also turn caller-supplied DataTables into XML strings or
 * table parameters, and while doing so they rename those tables and may add a column to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
using System.IO;

namespace DAL
{
    /// <summary>
    /// Repository for dispatch and invoice reads and writes. It keeps no fields of its own beyond
    /// what the base constructor receives, so the methods below may be called in any order.
    /// </summary>
    internal class DispatchAdviceRepository : BaseRepository
    {
        /// <summary>
        /// The context goes straight to BaseRepository. Every method here reaches the database only
        /// through dbContext, so this constructor does no other setup.
        /// </summary>
        public DispatchAdviceRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public async Task<DataTable> PendingUniqueCastingFromCustomerAsync(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();

                // An empty Guid means no customer was chosen. The parameter is then left out of
                // the call, so whatever the procedure declares for a missing @CustomerId applies
                // instead of a value from this code.
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                // IsNullOrWhiteSpace drops a name made only of spaces as well as a null one, so a
                // name of two spaces sends no @CastingName, while "AB" is sent as typed.
                if (!string.IsNullOrWhiteSpace(obj.CastingName))
                    parameters.Add(new Parameter("@CastingName", obj.CastingName));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));

                // Here @Parameter comes from the request rather than being fixed, unlike most
                // methods below, so the caller decides the value passed to this procedure.
                parameters.Add(new Parameter("@Parameter", obj.Parameter));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                parameters.Add(new Parameter("@OrderApprovalRequire", obj.OrderApprovalRequire));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingUniqueCastingFromCustomer", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches pending order numbers from Pending_OrderNo. Only the customer filter is
        /// optional; the print flag, plant, entity and approval flag are always sent.
        /// </summary>
        public async Task<DataTable> PendingOrderNoAsync(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();

                // With CustomerId left empty, the call carries only the four fixed parameters
                // below and is not narrowed to one customer by this code.
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));

                parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                parameters.Add(new Parameter("@OrderApprovalRequire", obj.OrderApprovalRequire));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pending_OrderNo", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like PendingOrderNoAsync but calls PendingOrderNoByCasting and can narrow by
        /// casting. Plant and entity are not sent by this method at all.
        /// </summary>
        public async Task<DataTable> PendingOrderNoByCastingAsync(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();

                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                // Customer and casting filters are independent. For example, a casting id with an
                // empty customer id sends @CastingId, @PrintOrderNo and @OrderApprovalRequire
                // only.
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));

                parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));
                parameters.Add(new Parameter("@OrderApprovalRequire", obj.OrderApprovalRequire));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PendingOrderNoByCasting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchCustomerTransporterAsync(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                    new Parameter("@Parameter",54),
                    new Parameter("@EntityId", obj.EntityId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_Ledger_TaxPer(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                    new Parameter("@Parameter",40),
                    new Parameter("@LedgerId", obj.LedgerId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PurchaseInvoiceMaster", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchLastEnteredInvoice()
        {
            try
            {
                var parameters = new List<Parameter> {
                    new Parameter("@Parameter",16),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TallyGetDataParty", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads FetchTallyConfiguration for one entity. EntityId is the only value sent.
        /// </summary>
        public async Task<DataTable> GetTallyConfiguration(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                    new Parameter("@EntityId", obj.EntityId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchTallyConfiguration", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> GetInvoiceDetails(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter> {
                    new Parameter("@Parameter", 8)
                };
                // A DispatchID of 0 means no specific dispatch, so that filter is dropped. For
                // example, DispatchID 0 with a customer set sends @Parameter, @CustomerId and
                // @EntityID only.
                if (obj.DispatchID != 0)
                    parameters.Add(new Parameter("@DispatchId", obj.DispatchID));
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                // Each date bound is checked on its own. With only dateFrom set, @DateFrom is sent
                // and @DateTo is left out, so the range is open on one side as far as this code is
                // concerned.
                if (obj.dateFrom != null)
                    parameters.Add(new Parameter("@DateFrom", obj.dateFrom));
                if (obj.dateTo != null)
                    parameters.Add(new Parameter("@DateTo", obj.dateTo));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TallyGetDataParty", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_CompanyDetail(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 1),
                    new Parameter("@EntityId", obj.EntityId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Company_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> GetInvoiceCastingDetails(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 11),
                    new Parameter("@DispatchId", obj.DispatchID),
                    new Parameter("@EntityId", obj.EntityId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TallyGetDataParty", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads QtyByOrderId with casting and customer order as optional filters. If both are
        /// empty Guids, the procedure is called with an empty parameter list.
        /// </summary>
        public async Task<DataTable> QtyByOrderId(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();

                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));
                if (obj.CustomerOrderId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerOrderId", obj.CustomerOrderId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "QtyByOrderId", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the stock-breakup query for the inventory procedure from a
        /// FetchHeatwiseStockBreakupRequest. Every flag and id is sent as given, and only the order
        /// transaction id is optional.
        /// </summary>
        public async Task<DataTable> FetchHeatwiseStockBreakupAsync(FetchHeatwiseStockBreakupRequest obj)
        {
            try
            {
                // Some parameter names differ from their properties: @edit takes IsEdit and
                // @ProcessInspection takes IsProcessInspectionEnable. Renaming either side needs
                // the other kept in step.
                var parameters = new List<Parameter>() {
                    new Parameter("@Parameter", 11),
                    new Parameter("@CastingId", obj.CastingId),
                    new Parameter("@Method", obj.Method),
                    new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable),
                    new Parameter("@DispatchFromProcess", obj.DispatchFromProcess),
                    new Parameter("@edit", obj.IsEdit),
                    new Parameter("@ProcessInspection", obj.IsProcessInspectionEnable),
                    new Parameter("@MetalId", obj.MetalId),
                    new Parameter("@IsAssembly", obj.IsAssembly),
                    new Parameter("@ForJobIn", obj.ForJobIn),
                    new Parameter("@dispatchId", obj.DispatchId),
                    new Parameter("@PlantId", obj.PlantId),
                    new Parameter("@EntityId", obj.EntityId),
                };

                // OrderTranseId is compared with null as well as with an empty Guid. Either case
                // leaves @OrderTranseId out, so only a real id reaches the procedure.
                if (obj.OrderTranseId != null && obj.OrderTranseId != Guid.Empty)
                    parameters.Add(new Parameter("@OrderTranseId", obj.OrderTranseId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "inventory", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_OrderDetails_MultipleCastingAsync(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();

                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingID", obj.CastingId));
                if (obj.CustomerOrderId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerOrderId", obj.CustomerOrderId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_OrderDetails_MultipleCasting", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_DispatchAdviceTransportDetails(DispatchAdviceRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 9),
                    new Parameter("@PlantId", obj.PlantID),
                    new Parameter("@EntityId", obj.EntityId),
                };
                if (obj.CustomerId != Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch_Advice_Details", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Insert_InvoiceAsync(DispatchAdviceRequestContext context)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@EntryNo", context.EntryNo));
                parameters.Add(new Parameter("@ChallanNo", context.ChallanNo));
                parameters.Add(new Parameter("@DispatchSlipNo", context.DispatchSlipNo));
                parameters.Add(new Parameter("@ExportNo", context.ExportNo));
                parameters.Add(new Parameter("@DispatchDate", context.DispatchDate));
                parameters.Add(new Parameter("@ConsigneeId", context.ConsigneeId));
                parameters.Add(new Parameter("@CustomerID", context.CustomerId));
                parameters.Add(new Parameter("@isHeatwise", context.IsHeatwise));
                parameters.Add(new Parameter("@EntityID", context.EntityId));
                // DateTime.MinValue is the default of an unset DateTime. A modified date that was
                // never filled is therefore not sent, while any real date is.
                if (context.DispatchadviceModfiedDate != DateTime.MinValue)
                {
                    parameters.Add(new Parameter("@dispatchadviceModfiedDate", context.DispatchadviceModfiedDate));
                }
                parameters.Add(new Parameter("@IsBatchWise", context.IsBatchWise));
                parameters.Add(new Parameter("@IsCastcodeenable", context.IsCastCodeEnable));
                parameters.Add(new Parameter("@MannerOfTransport", context.MannerOfTransport));
                parameters.Add(new Parameter("@Mode", context.Mode));
                parameters.Add(new Parameter("@RoadPermitForm", context.RoadPermitForm));
                parameters.Add(new Parameter("@DocThrough", context.DocThrough));
                // Both @Fright and @FreightValue are sent on every insert, each from its own
                // property.
                parameters.Add(new Parameter("@Fright", context.Fright));
                parameters.Add(new Parameter("@FreightValue", context.FreightValue));
                parameters.Add(new Parameter("@LrNo", context.LrNo));
                parameters.Add(new Parameter("@Type", context.Type));
                parameters.Add(new Parameter("@EWayBillNo", context.EWayBillNo));
                // Both series ids are always sent. The export prefix, separator and suffix further
                // down are added only for export invoices.
                parameters.Add(new Parameter("@SeriesId", context.SeriesId));
                parameters.Add(new Parameter("@ExportSeriesId", context.ExportSeriesId));
                parameters.Add(new Parameter("@DisPer", context.DisPer));
                parameters.Add(new Parameter("@DisAmount", context.DisAmount));
                parameters.Add(new Parameter("@RoundOff", context.RoundOff));
                parameters.Add(new Parameter("@GrossAmount", context.GrossAmount));
                parameters.Add(new Parameter("@TotalAmount", context.TotalAmount));
                // @DeliveryAddress and the later @ShippingAddress both carry ShippingAddress.
                // @InvoiceType repeats Type, which was already sent as @Type. Changing either
                // property affects two parameters.
                parameters.Add(new Parameter("@DeliveryAddress", context.ShippingAddress));
                parameters.Add(new Parameter("@InvoiceType", context.Type));
                parameters.Add(new Parameter("@TermsAndCondition", context.TermsAndCondition));
                parameters.Add(new Parameter("@Remark", context.Remark));
                parameters.Add(new Parameter("@DispatchFrom", context.DispatchFrom));
                parameters.Add(new Parameter("@DispatchTo", context.DispatchTo));
                parameters.Add(new Parameter("@PaymentTermsDays", context.PaymentTermsDays));
                parameters.Add(new Parameter("@SoldAgainstForm", context.SoldAgainstForm));
                parameters.Add(new Parameter("@PackingDetails", context.PackingDetails));
                parameters.Add(new Parameter("@DispatchThrough", context.DispatchThrough));
                parameters.Add(new Parameter("@PatternCostPerKG", context.PatternCostPerKG));
                parameters.Add(new Parameter("@Address", context.Address));
                parameters.Add(new Parameter("@ShippingAddress", context.ShippingAddress));
                parameters.Add(new Parameter("@DispatchFromPinCode", context.DispatchFromPinCode));
                parameters.Add(new Parameter("@DispatchFromStateCode", context.DispatchFromStateCode));
                parameters.Add(new Parameter("@DispatchFromStateId", context.DispatchFromStateId));
                parameters.Add(new Parameter("@CountryId", context.CountryId));
                parameters.Add(new Parameter("@MotarRegno", context.MotarRegno));
                // On insert, both the created and the modified audit fields are taken as they
                // stand from the request.
                parameters.Add(new Parameter("@CreatedBy", context.CreatedBy));
                parameters.Add(new Parameter("@CreatedOn", context.CreatedOn));
                parameters.Add(new Parameter("@ModifiedBy", context.ModifiedBy));
                parameters.Add(new Parameter("@ModifiedOn", context.ModifiedOn));
                parameters.Add(new Parameter("@FlighNo", context.FlighNo));
                parameters.Add(new Parameter("@Currency", context.Currency));
                parameters.Add(new Parameter("@Signatory", context.Signatory));
                parameters.Add(new Parameter("@SignatureName", context.SignatureName));
                parameters.Add(new Parameter("@ShippingCustomerId", context.ShippingCustomerId));
                parameters.Add(new Parameter("@PrintShippingCustomer", context.PrintShippingCustomer));
                parameters.Add(new Parameter("@IsIGST", context.IsIGST));
                parameters.Add(new Parameter("@IsSEZ", context.IsSEZ));
                parameters.Add(new Parameter("@Customerstatecode", context.Customerstatecode));
                parameters.Add(new Parameter("@CustomerStateId", context.CustomerStateId));
                parameters.Add(new Parameter("@StateId", context.StateId));
                parameters.Add(new Parameter("@TaxLedgerTemplateId", context.TaxLedgerTemplateId));
                parameters.Add(new Parameter("@Prefix", context.Prefix));
                parameters.Add(new Parameter("@Separator", context.Separator));
                parameters.Add(new Parameter("@Suffix", context.Suffix));
                parameters.Add(new Parameter("@CompanyBankId", context.CompanyBankId));
                parameters.Add(new Parameter("@PlaceOfSupply", context.PlaceOfSupply));
                // Other charges travel as XML text, not as a table parameter. TableName is set
                // before WriteXml because it becomes the element name of each row in the XML. A
                // null or row-less table adds nothing, so @DispatchOtherCharges is then absent.
                if (context.DispatchOtherCharges != null && context.DispatchOtherCharges.Rows.Count > 0)
                {
                    // The StringWriter only collects the XML. Its text is taken with ToString
                    // before the using block disposes it.
                    using (var sw = new StringWriter())
                    {
                        context.DispatchOtherCharges.TableName = "DispatchOtherCharges";
                        context.DispatchOtherCharges.WriteXml(sw);
                        parameters.Add(new Parameter("@DispatchOtherCharges", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@ReverseChargeApplicable", context.ReverseChargeApplicable));
                parameters.Add(new Parameter("@ConsigneeName", context.ConsigneeName));
                // The weight is sent only when it is positive. A value of 0 or a negative value
                // omits @GrossWeight, while 12.5 sends 12.5.
                if (context.GrossWeight > 0)
                    parameters.Add(new Parameter("@GrossWeight", context.GrossWeight));
                parameters.Add(new Parameter("@QtyAddtoInvoice", context.QtyAddtoInvoice));
                parameters.Add(new Parameter("@isExport", context.IsExport));
                parameters.Add(new Parameter("@PaymentTerms", context.PaymentTerms));
                parameters.Add(new Parameter("@TaxableAmount", context.TaxableAmount));
                parameters.Add(new Parameter("@LedgerId", context.LedgerId));
                parameters.Add(new Parameter("@isTCEnable", context.IsTCEnable));
                // Export numbering fields are added only for export invoices. When IsExport is
                // false, none of these four parameters is present.
                if (context.IsExport)
                {
                    parameters.Add(new Parameter("@ExportDate", context.ExportDate));
                    parameters.Add(new Parameter("@ExpPrefix", context.ExpPrefix));
                    parameters.Add(new Parameter("@ExpSeparator", context.ExpSeparator));
                    parameters.Add(new Parameter("@ExpSuffix", context.ExpSuffix));
                }
                parameters.Add(new Parameter("@ps_PageName", context.PageName));
                // Dispatch_Item is passed as a DataTable and must have at least one column. A
                // missing ReturnChallanNo column is appended as a string column at the end, after
                // the caller's existing columns, so the table always carries it. This changes the
                // caller's table.
                if (context.Dispatch_Item != null && context.Dispatch_Item.Columns.Count > 0)
                {
                    if (!context.Dispatch_Item.Columns.Contains("ReturnChallanNo"))
                        context.Dispatch_Item.Columns.Add("ReturnChallanNo");
                    parameters.Add(new Parameter("@Dispatch_Item", context.Dispatch_Item));
                }
                // Batch and cost-center tables are skipped when they have no columns. A table with
                // columns but no rows is still sent.
                if (context.Dispatch_Batch != null && context.Dispatch_Batch.Columns.Count > 0)
                    parameters.Add(new Parameter("@Dispatch_Batch", context.Dispatch_Batch));
                if (context.Dispatch_CostCenter != null && context.Dispatch_CostCenter.Columns.Count > 0)
                    parameters.Add(new Parameter("@Dispatch_CostCenter", context.Dispatch_CostCenter));
                // Purchase items are written as XML with rows named PurchaseItemDetails. The same
                // naming is used by Update_InvoiceAsync.
                if (context.PurchaseItemTableXML != null && context.PurchaseItemTableXML.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.PurchaseItemTableXML.TableName = "PurchaseItemDetails";
                        context.PurchaseItemTableXML.WriteXml(sw);
                        parameters.Add(new Parameter("@PurchaseItemTableXML", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@isproforma", context.IsProforma));
                // Service items follow the same XML pattern with rows named ServiceItemDetails,
                // and nothing is sent when the table is null or empty.
                if (context.ServiceItemTable != null && context.ServiceItemTable.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.ServiceItemTable.TableName = "ServiceItemDetails";
                        context.ServiceItemTable.WriteXml(sw);
                        parameters.Add(new Parameter("@ServiceItemTable", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@BillingPinCode", context.BillingPinCode));
                parameters.Add(new Parameter("@ShippingPinCode", context.ShippingPinCode));
                parameters.Add(new Parameter("@ConsigneeStateCode", context.ConsigneeStateCode));
                parameters.Add(new Parameter("@PatternCastingPlantId", context.PatternCastingPlantId));
                parameters.Add(new Parameter("@LocationId", context.LocationId));
                parameters.Add(new Parameter("@DisptachFromName", context.DisptachFromName));
                parameters.Add(new Parameter("@DisptachFromAddress", context.DisptachFromAddress));
                parameters.Add(new Parameter("@TransporterId", context.TransporterId));
                parameters.Add(new Parameter("@VehicleType", context.VehicleType));
                parameters.Add(new Parameter("@DistanceInKm", context.DistanceInKm));
                parameters.Add(new Parameter("@DocumentDate", context.DocumentDate));
                parameters.Add(new Parameter("@isEwayBillRequired", context.IsEwayBillRequired));
                parameters.Add(new Parameter("@BiilingAddressLIne1", context.BiilingAddressLIne1));
                parameters.Add(new Parameter("@BiilingAddressLIne2", context.BiilingAddressLIne2));
                parameters.Add(new Parameter("@BiilingCityId", context.BiilingCityId));
                parameters.Add(new Parameter("@ShippingAddressLIne1", context.ShippingAddressLIne1));
                parameters.Add(new Parameter("@ShippingAddressLIne2", context.ShippingAddressLIne2));
                parameters.Add(new Parameter("@ShippingCityId", context.ShippingCityId));
                parameters.Add(new Parameter("@NoStockDeduct", context.NoStockDeduct));
                parameters.Add(new Parameter("@TransportId", context.TransportId));
                parameters.Add(new Parameter("@PortofLoadingId", context.PortofLoadingId));
                // Unlike the other XML payloads, @ImagePathDetails is always sent. When the table
                // is null or has no rows, the variable keeps its initial value and the parameter
                // holds no text.
                string XMLImagePathDetails = "";
                if (context.ImagePathDetails != null && context.ImagePathDetails.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.ImagePathDetails.TableName = "ImagePath";
                        context.ImagePathDetails.WriteXml(sw);
                        XMLImagePathDetails = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));

                parameters.Add(new Parameter("@DisptachFromAddressLine1", context.DisptachFromAddressLine1));
                parameters.Add(new Parameter("@DisptachFromAddressLine2", context.DisptachFromAddressLine2));

                // GrossWt, TareWt and NetWt are separate from GrossWeight above and are sent
                // unconditionally, even when zero.
                parameters.Add(new Parameter("@GrossWt", context.GrossWt));
                parameters.Add(new Parameter("@TareWt", context.TareWt));
                parameters.Add(new Parameter("@NetWt", context.NetWt));
                parameters.Add(new Parameter("@WeightSlipNo", context.WeightSlipNo));

                parameters.Add(new Parameter("@CostCenterId", context.CostCenterId));
                // A ReturnValue-direction parameter receives the stored procedure's integer return
                // code in ADO.NET. It is given no input value and is handed to
                // GetResultFromReturnParameterAsync along with the rest.
                var returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);


                return await dbContext.GetResultFromReturnParameterAsync("Dispatch_Insert", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Update_InvoiceAsync(DispatchAdviceRequestContext context)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@EntryNo", context.EntryNo));
                parameters.Add(new Parameter("@ConsigneeId", context.ConsigneeId));
                parameters.Add(new Parameter("@DispatchSlipNo", context.DispatchSlipNo));
                parameters.Add(new Parameter("@ExportNo", context.ExportNo));
                parameters.Add(new Parameter("@QtyAddtoInvoice", context.QtyAddtoInvoice));
                parameters.Add(new Parameter("@RoadPermitForm", context.RoadPermitForm));
                parameters.Add(new Parameter("@EntityID", context.EntityId));
                parameters.Add(new Parameter("@DispatchDate", context.DispatchDate));
                parameters.Add(new Parameter("@ChallanNo", context.ChallanNo));
                parameters.Add(new Parameter("@CustomerID", context.CustomerId));
                parameters.Add(new Parameter("@isHeatwise", context.IsHeatwise));
                parameters.Add(new Parameter("@IsBatchWise", context.IsBatchWise));
                parameters.Add(new Parameter("@IsCastCodeEnable", context.IsCastCodeEnable));
                parameters.Add(new Parameter("@MannerOfTransport", context.MannerOfTransport));
                parameters.Add(new Parameter("@Mode", context.Mode));
                parameters.Add(new Parameter("@DocThrough", context.DocThrough));
                parameters.Add(new Parameter("@Fright", context.Fright));
                parameters.Add(new Parameter("@FreightValue", context.FreightValue));
                parameters.Add(new Parameter("@LrNo", context.LrNo));
                parameters.Add(new Parameter("@Type", context.Type));
                parameters.Add(new Parameter("@SeriesId", context.SeriesId));
                parameters.Add(new Parameter("@EWayBillNo", context.EWayBillNo));
                parameters.Add(new Parameter("@DisPer", context.DisPer));
                parameters.Add(new Parameter("@DisAmount", context.DisAmount));
                parameters.Add(new Parameter("@RoundOff", context.RoundOff));
                parameters.Add(new Parameter("@GrossAmount", context.GrossAmount));
                parameters.Add(new Parameter("@TotalAmount", context.TotalAmount));
                parameters.Add(new Parameter("@DeliveryAddress", context.ShippingAddress));
                parameters.Add(new Parameter("@InvoiceType", context.Type));
                parameters.Add(new Parameter("@CompanyBankId", context.CompanyBankId));


                // Terms consisting of exactly one HTML paragraph that holds only a non-breaking
                // space are sent as null. The comparison is exact, so "<p>&nbsp;</p>" in lower
                // case or with added spaces is sent unchanged.
                if (context.TermsAndCondition == "<P>&nbsp;</P>")
                {
                    parameters.Add(new Parameter("@TermsAndCondition", null));
                }
                else
                {
                    parameters.Add(new Parameter("@TermsAndCondition", context.TermsAndCondition));
                }


                parameters.Add(new Parameter("@Remark", context.Remark));
                parameters.Add(new Parameter("@DispatchFrom", context.DispatchFrom));
                parameters.Add(new Parameter("@DispatchTo", context.DispatchTo));
                parameters.Add(new Parameter("@PaymentTermsDays", context.PaymentTermsDays));
                parameters.Add(new Parameter("@SoldAgainstForm", context.SoldAgainstForm));
                parameters.Add(new Parameter("@PackingDetails", context.PackingDetails));
                parameters.Add(new Parameter("@DispatchThrough", context.DispatchThrough));
                parameters.Add(new Parameter("@PatternCostPerKG", context.PatternCostPerKG));
                parameters.Add(new Parameter("@Address", context.Address));
                parameters.Add(new Parameter("@ShippingAddress", context.ShippingAddress));
                parameters.Add(new Parameter("@DispatchFromPinCode", context.DispatchFromPinCode));
                parameters.Add(new Parameter("@DispatchFromStateCode", context.DispatchFromStateCode));
                parameters.Add(new Parameter("@DispatchFromStateId", context.DispatchFromStateId));
                parameters.Add(new Parameter("@CountryId", context.CountryId));
                parameters.Add(new Parameter("@MotarRegno", context.MotarRegno));
                // Created and modified audit fields are both passed again on update, taken from
                // the request as they stand.
                parameters.Add(new Parameter("@CreatedBy", context.CreatedBy));
                parameters.Add(new Parameter("@CreatedOn", context.CreatedOn));
                parameters.Add(new Parameter("@ModifiedBy", context.ModifiedBy));
                parameters.Add(new Parameter("@ModifiedOn", context.ModifiedOn));
                // @Dispatch_ID tells the procedure which record to change. Everything else in this
                // list describes the new state of that record.
                parameters.Add(new Parameter("@Dispatch_ID", context.DispatchID));
                // The deletion lists are passed as the request holds them, without the XML
                // conversion used for DeleteItemDetail below.
                parameters.Add(new Parameter("@DeleteInvoiceList", context.DeleteInvoiceList));
                parameters.Add(new Parameter("@DeletePItemDetail", context.DeletePItemDetail));
                // From here to the tax fields come the export document values. Only the update
                // sends them, so an insert never carries these fields.
                parameters.Add(new Parameter("@FlighNo", context.FlighNo));
                parameters.Add(new Parameter("@PortofLoading", context.PortofLoading));
                parameters.Add(new Parameter("@PortofDischarge", context.PortofDischarge));
                parameters.Add(new Parameter("@FinalDestination", context.FinalDestination));
                parameters.Add(new Parameter("@CountryofOrigin", context.CountryofOrigin));
                parameters.Add(new Parameter("@CountryofFinalDestination", context.CountryofFinalDestination));
                parameters.Add(new Parameter("@PortofDelivery", context.PortofDelivery));
                parameters.Add(new Parameter("@TermsofPayment", context.TermsofPayment));
                parameters.Add(new Parameter("@MarksPackage", context.MarksPackage));
                parameters.Add(new Parameter("@Declartion", context.Declartion));
                parameters.Add(new Parameter("@Instruction", context.Instruction));
                parameters.Add(new Parameter("@PreCarriageBy", context.PreCarriageBy));
                parameters.Add(new Parameter("@PlaceofPreCarrigeReceipt", context.PlaceofPreCarrigeReceipt));
                parameters.Add(new Parameter("@Currency", context.Currency));
                parameters.Add(new Parameter("@AREDetail", context.AREDetail));
                parameters.Add(new Parameter("@AREItemRemarks", context.AREItemRemarks));
                parameters.Add(new Parameter("@ARE1LetterAddress", context.ARE1LetterAddress));
                parameters.Add(new Parameter("@ARE1LetterAddressTo", context.ARE1LetterAddressTo));
                parameters.Add(new Parameter("@ARE1LetterFileNo", context.ARE1LetterFileNo));
                parameters.Add(new Parameter("@BankName", context.BankName));
                parameters.Add(new Parameter("@BankAddress", context.BankAddress));
                parameters.Add(new Parameter("@BankRemarks", context.BankRemarks));
                parameters.Add(new Parameter("@ShippmentInvoiceNo", context.ShippmentInvoiceNo));
                parameters.Add(new Parameter("@NTSale", context.NTSale));
                parameters.Add(new Parameter("@NTSaleOnConsignmentBasic", context.NTSaleOnConsignmentBasic));
                parameters.Add(new Parameter("@NTGift", context.NTGift));
                parameters.Add(new Parameter("@NTSample", context.NTSample));
                parameters.Add(new Parameter("@NTOther", context.NTOther));
                parameters.Add(new Parameter("@Rule3", context.Rule3));
                parameters.Add(new Parameter("@Rule4", context.Rule4));
                parameters.Add(new Parameter("@Rule5", context.Rule5));
                parameters.Add(new Parameter("@Rule6", context.Rule6));
                parameters.Add(new Parameter("@EVD5", context.EVD5));
                parameters.Add(new Parameter("@EVD6", context.EVD6));
                parameters.Add(new Parameter("@EVDDeclaration", context.EVDDeclaration));
                parameters.Add(new Parameter("@IncoTerms", context.IncoTerms));
                parameters.Add(new Parameter("@ExportRemarks", context.ExportRemarks));
                parameters.Add(new Parameter("@EPCGLicenceNo", context.EPCGLicenceNo));
                parameters.Add(new Parameter("@ContainerNo", context.ContainerNo));
                parameters.Add(new Parameter("@LineNo1", context.LineNo1));
                parameters.Add(new Parameter("@LineNo2", context.LineNo2));
                parameters.Add(new Parameter("@LineNo3", context.LineNo3));
                parameters.Add(new Parameter("@CentralExciseSealNo", context.CentralExciseSealNo));
                parameters.Add(new Parameter("@ShippingLineSealNo", context.ShippingLineSealNo));
                parameters.Add(new Parameter("@FactoryStuffingPermissionNo", context.FactoryStuffingPermissionNo));
                parameters.Add(new Parameter("@FileNo", context.FileNo));
                parameters.Add(new Parameter("@NameOfmanufacture", context.NameOfmanufacture));
                parameters.Add(new Parameter("@ManufacturesAddress", context.ManufacturesAddress));
                parameters.Add(new Parameter("@NameOfExaminationOfficer", context.NameOfExaminationOfficer));
                parameters.Add(new Parameter("@DesignationOfExaminationOfficer", context.DesignationOfExaminationOfficer));
                parameters.Add(new Parameter("@NameOfSupervisorOfficer", context.NameOfSupervisorOfficer));
                parameters.Add(new Parameter("@DesignationOfSupervisorOfficer", context.DesignationOfSupervisorOfficer));
                parameters.Add(new Parameter("@Annexure10A", context.Annexure10A));
                parameters.Add(new Parameter("@Annexure10B", context.Annexure10B));
                parameters.Add(new Parameter("@Annexure10C", context.Annexure10C));
                parameters.Add(new Parameter("@IsContainerised", context.IsContainerised));
                parameters.Add(new Parameter("@Annexure11A", context.Annexure11A));
                parameters.Add(new Parameter("@IsExciseSealing", context.IsExciseSealing));
                parameters.Add(new Parameter("@Signatory", context.Signatory));
                parameters.Add(new Parameter("@SignatureName", context.SignatureName));
                parameters.Add(new Parameter("@TermsOfShipment", context.TermsOfShipment));
                parameters.Add(new Parameter("@SalesAgainstFormExport", context.SalesAgainstFormExport));
                parameters.Add(new Parameter("@FormNoExport", context.FormNoExport));
                parameters.Add(new Parameter("@RebateEntryNo", context.RebateEntryNo));
                parameters.Add(new Parameter("@AcceptedBy", context.AcceptedBy));
                parameters.Add(new Parameter("@SalesAgainstDuty", context.SalesAgainstDuty));
                parameters.Add(new Parameter("@IsIGST", context.IsIGST));
                parameters.Add(new Parameter("@IsSEZ", context.IsSEZ));
                parameters.Add(new Parameter("@Customerstatecode", context.Customerstatecode));
                parameters.Add(new Parameter("@CustomerStateId", context.CustomerStateId));
                parameters.Add(new Parameter("@StateId", context.StateId));
                parameters.Add(new Parameter("@TaxLedgerTemplateId", context.TaxLedgerTemplateId));
                parameters.Add(new Parameter("@ConsigneeName", context.ConsigneeName));
                parameters.Add(new Parameter("@CarriageBy", context.CarriageBy));
                parameters.Add(new Parameter("@PackageNoandKind", context.PackageNoandKind));
                parameters.Add(new Parameter("@HsnCode", context.HsnCode));
                parameters.Add(new Parameter("@DrawbackTerrif", context.DrawbackTerrif));
                parameters.Add(new Parameter("@TerrifCode", context.TerrifCode));
                // Same rule as on insert: @GrossWeight goes out only for a positive weight.
                if (context.GrossWeight > 0)
                    parameters.Add(new Parameter("@GrossWeight", context.GrossWeight));
                parameters.Add(new Parameter("@isExport", context.IsExport));
                parameters.Add(new Parameter("@PaymentTerms", context.PaymentTerms));
                parameters.Add(new Parameter("@ShippingCustomerId", context.ShippingCustomerId));
                parameters.Add(new Parameter("@PrintShippingCustomer", context.PrintShippingCustomer));
                parameters.Add(new Parameter("@TaxableAmount", context.TaxableAmount));
                parameters.Add(new Parameter("@LedgerId", context.LedgerId));
                parameters.Add(new Parameter("@isTCEnable", context.IsTCEnable));
                parameters.Add(new Parameter("@PackingRemarks", context.PackingRemarks));
                parameters.Add(new Parameter("@PlaceOfSupply", context.PlaceOfSupply));
                // Dispatch_Item gets the same ReturnChallanNo column handling as on insert, again
                // changing the caller's table.
                if (context.Dispatch_Item != null && context.Dispatch_Item.Columns.Count > 0)
                {
                    if (!context.Dispatch_Item.Columns.Contains("ReturnChallanNo"))
                        context.Dispatch_Item.Columns.Add("ReturnChallanNo");
                    parameters.Add(new Parameter("@Dispatch_Item", context.Dispatch_Item));
                }
                // Here only null is checked, so batch and cost-center tables with no columns are
                // still sent, unlike in Insert_InvoiceAsync.
                if (context.Dispatch_Batch != null)
                    parameters.Add(new Parameter("@Dispatch_Batch", context.Dispatch_Batch));
                if (context.Dispatch_CostCenter != null)
                    parameters.Add(new Parameter("@Dispatch_CostCenter", context.Dispatch_CostCenter));
                if (context.IsExport)
                {
                    parameters.Add(new Parameter("@ExportDate", context.ExportDate));
                    parameters.Add(new Parameter("@ExpPrefix", context.ExpPrefix));
                    parameters.Add(new Parameter("@ExpSeparator", context.ExpSeparator));
                    parameters.Add(new Parameter("@ExpSuffix", context.ExpSuffix));
                }
                if (context.PurchaseItemTableXML != null && context.PurchaseItemTableXML.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.PurchaseItemTableXML.TableName = "PurchaseItemDetails";
                        context.PurchaseItemTableXML.WriteXml(sw);
                        parameters.Add(new Parameter("@PurchaseItemTableXML", sw.ToString()));
                    }
                }
                // Item deletions go as XML with rows named DeleteItemDetail, and only when at
                // least one row exists.
                if (context.DeleteItemDetail != null && context.DeleteItemDetail.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.DeleteItemDetail.TableName = "DeleteItemDetail";
                        context.DeleteItemDetail.WriteXml(sw);
                        parameters.Add(new Parameter("@DeleteItemDetail", sw.ToString()));
                    }
                }
                // The property is ContainerDetail, but the row element name is ContainerDetails.
                // Any code reading this XML depends on that exact name.
                if (context.ContainerDetail != null && context.ContainerDetail.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.ContainerDetail.TableName = "ContainerDetails";
                        context.ContainerDetail.WriteXml(sw);
                        parameters.Add(new Parameter("@ContainerDetail", sw.ToString()));
                    }
                }
                // PackingTable is written with rows named PackingDetails. That is separate from
                // the @PackingDetails parameter added earlier from the PackingDetails property.
                if (context.PackingTable != null && context.PackingTable.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.PackingTable.TableName = "PackingDetails";
                        context.PackingTable.WriteXml(sw);
                        parameters.Add(new Parameter("@PackingTable", sw.ToString()));
                    }
                }
                if (context.ServiceItemTable != null && context.ServiceItemTable.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.ServiceItemTable.TableName = "ServiceItemDetails";
                        context.ServiceItemTable.WriteXml(sw);
                        parameters.Add(new Parameter("@ServiceItemTable", sw.ToString()));
                    }
                }
                // Set items and set-item deletions each become their own XML parameter, with rows
                // named SetItemDetails and SetItemDelete.
                if (context.SetItemTable != null && context.SetItemTable.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.SetItemTable.TableName = "SetItemDetails";
                        context.SetItemTable.WriteXml(sw);
                        parameters.Add(new Parameter("@SetItemTable", sw.ToString()));
                    }
                }
                if (context.SetItemDelete != null && context.SetItemDelete.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.SetItemDelete.TableName = "SetItemDelete";
                        context.SetItemDelete.WriteXml(sw);
                        parameters.Add(new Parameter("@SetItemDelete", sw.ToString()));
                    }
                }
                if (context.DispatchOtherCharges != null && context.DispatchOtherCharges.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.DispatchOtherCharges.TableName = "DispatchOtherCharges";
                        context.DispatchOtherCharges.WriteXml(sw);
                        parameters.Add(new Parameter("@DispatchOtherCharges", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@ReverseChargeApplicable", context.ReverseChargeApplicable));
                parameters.Add(new Parameter("@isproforma", context.IsProforma));
                parameters.Add(new Parameter("@BillingPinCode", context.BillingPinCode));
                parameters.Add(new Parameter("@ShippingPinCode", context.ShippingPinCode));
                parameters.Add(new Parameter("@ConsigneeStateCode", context.ConsigneeStateCode));
                parameters.Add(new Parameter("@PatternCastingPlantId", context.PatternCastingPlantId));
                parameters.Add(new Parameter("@LocationId", context.LocationId));
                parameters.Add(new Parameter("@DisptachFromName", context.DisptachFromName));
                parameters.Add(new Parameter("@DisptachFromAddress", context.DisptachFromAddress));
                parameters.Add(new Parameter("@TransporterId", context.TransporterId));
                parameters.Add(new Parameter("@VehicleType", context.VehicleType));
                parameters.Add(new Parameter("@DistanceInKm", context.DistanceInKm));
                parameters.Add(new Parameter("@DocumentDate", context.DocumentDate));
                parameters.Add(new Parameter("@isEwayBillRequired", context.IsEwayBillRequired));
                parameters.Add(new Parameter("@BiilingAddressLIne1", context.BiilingAddressLIne1));
                parameters.Add(new Parameter("@BiilingAddressLIne2", context.BiilingAddressLIne2));
                parameters.Add(new Parameter("@BiilingCityId", context.BiilingCityId));
                parameters.Add(new Parameter("@ShippingAddressLIne1", context.ShippingAddressLIne1));
                parameters.Add(new Parameter("@ShippingAddressLIne2", context.ShippingAddressLIne2));
                parameters.Add(new Parameter("@ShippingCityId", context.ShippingCityId));
                parameters.Add(new Parameter("@TransportId", context.TransportId));
                parameters.Add(new Parameter("@PortofLoadingId", context.PortofLoadingId));

                // On update, image paths are sent only when rows exist, so @ImagePathDetails is
                // absent rather than sent with no text, unlike the insert.
                if (context.ImagePathDetails != null && context.ImagePathDetails.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.ImagePathDetails.TableName = "ImagePath";
                        context.ImagePathDetails.WriteXml(sw);
                        parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                    }
                }
                // Image deletions are XML with rows named ImageDelete, and nothing is sent when
                // the table is null or empty.
                if (context.ImageDelete != null && context.ImageDelete.Rows.Count > 0)
                {
                    using (var sw = new StringWriter())
                    {
                        context.ImageDelete.TableName = "ImageDelete";
                        context.ImageDelete.WriteXml(sw);
                        parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@ps_PageName", context.PageName));
                parameters.Add(new Parameter("@NoStockDeduct", context.NoStockDeduct));

                parameters.Add(new Parameter("@DisptachFromAddressLine1", context.DisptachFromAddressLine1));
                parameters.Add(new Parameter("@DisptachFromAddressLine2", context.DisptachFromAddressLine2));

                parameters.Add(new Parameter("@GrossWt", context.GrossWt));
                parameters.Add(new Parameter("@TareWt", context.TareWt));
                parameters.Add(new Parameter("@NetWt", context.NetWt));
                parameters.Add(new Parameter("@WeightSlipNo", context.WeightSlipNo));

                parameters.Add(new Parameter("@CostCenterId", context.CostCenterId));
                // Same return-code parameter as the insert. The method's result is whatever
                // GetResultFromReturnParameterAsync makes of the Dispatch_Update call.
                var returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Dispatch_Update", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> FetchCastingGradeStock(DispatchAdviceRequestContext context)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 68));
                parameters.Add(new Parameter("@CastingID", context.CastingId));
                parameters.Add(new Parameter("@MetalID", context.MetalID));
                parameters.Add(new Parameter("@PlantId", context.PlantID));
                parameters.Add(new Parameter("@EntityID", context.EntityId));
                return await dbContext.CountAsync("InHouseProcess_stockTransfer", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Requests an entry number from FetchEntryNo. EditIdInt is always sent, while the Guid and
        /// string forms of the edit id are sent only when set, so any combination of the three can
        /// reach the procedure.
        /// </summary>
        public async Task<DataTable> GetEntryNumber(EntryNumberRequest entryNumber)
        {
            try
            {
                var paremeters = new List<Parameter>();
                paremeters.Add(new Parameter("@Module", entryNumber.Module));
                paremeters.Add(new Parameter("@ModuleCode", entryNumber.ModuleCode));
                paremeters.Add(new Parameter("@PaddingZeros", entryNumber.PaddingZeros));
                paremeters.Add(new Parameter("@Date", entryNumber.Date));
                paremeters.Add(new Parameter("@DateOldForTC", entryNumber.DateOldForTC));
                paremeters.Add(new Parameter("@EditID", entryNumber.EditIdInt));
                // An empty Guid or a blank string omits that form of the edit id. For example,
                // EditIdGuid empty with EditIdString "A1" sends @EditID and @EditIDString but not
                // @EditIDGuid.
                if (entryNumber.EditIdGuid != Guid.Empty)
                    paremeters.Add(new Parameter("@EditIDGuid", entryNumber.EditIdGuid));
                if (!string.IsNullOrWhiteSpace(entryNumber.EditIdString))
                    paremeters.Add(new Parameter("@EditIDString", entryNumber.EditIdString));

                paremeters.Add(new Parameter("@EntityID", entryNumber.EntityId));
                paremeters.Add(new Parameter("@Month", entryNumber.Month));
                // The duplicate check flag, both series ids and both numbers are passed through
                // unconditionally.
                paremeters.Add(new Parameter("@CheckDuplicate", entryNumber.CheckDuplicate));
                paremeters.Add(new Parameter("@SeriesId", entryNumber.SeriesId));
                paremeters.Add(new Parameter("@ExpSeriesID", entryNumber.ExpSeriesId));
                paremeters.Add(new Parameter("@No", entryNumber.No));
                paremeters.Add(new Parameter("@ExportNo", entryNumber.ExportNo));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchEntryNo", paremeters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> Fetch_Dispatch_Details(DispatchAdviceRequestContext obj)
        {
            var parameters = new List<Parameter> {
                    new Parameter("@Parameter",17),
                    new Parameter("@DispatchmasterID", obj.DispatchID),
                    new Parameter("@EntityID", obj.EntityId)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        public async Task<DataTable> Fetch_Dispatch_Trans(DispatchAdviceRequestContext obj)
        {
            var parameters = new List<Parameter> {
                    new Parameter("@Parameter",18),
                    new Parameter("@DispatchmasterID", obj.DispatchID)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        public async Task<DataTable> Fetch_DispatchHeatwiseStock(DispatchAdviceRequestContext obj)
        {
            var parameters = new List<Parameter> {
                    new Parameter("@Parameter",36),
                    new Parameter("@DispatchmasterID", obj.DispatchID)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
        }

        public async Task<DataTable> Fetch_EwayDetails(DispatchAdviceRequestContext obj)
        {
            var parameters = new List<Parameter> {
                    new Parameter("@Id",obj.DispatchID),
                    new Parameter("@type",obj.Type)
                };
            if (obj.UniqueId != Guid.Empty)
                parameters.Add(new Parameter("@UniqueId", obj.UniqueId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetEwayDetails", parameters);
        }
    }
}
