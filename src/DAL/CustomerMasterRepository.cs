/*
 * Reads and writes customer, supplier and related master data by calling SQL Server stored
 * procedures through the DbContext inherited from BaseRepository. Each public method builds a
 * fresh list of Parameter objects, usually led by an integer under @Parameter (or @P_Parameter)
 * that tells apart the many calls sharing one procedure, and hands the list to dbContext. Reads
 * come back as a DataTable. Writes and most checks add a ReturnValue parameter and return the
 * procedure's integer status, which some methods turn into a bool. Child collections such as
 * addresses, contacts, banks, departments and images are turned into XML strings before they are
 * sent. The class keeps no state of its own, so its methods need no order of calls; only the
 * customer name and code checks open their own SqlConnection instead of going through dbContext
 * helpers.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Internal, so only code in the same assembly can create it. Every method takes what it needs
    /// from one CustomerMasterRequestContext (or from nothing) and builds its parameters from
    /// scratch, so no call depends on one made earlier.
    /// </summary>
    internal class CustomerMasterRepository : BaseRepository
    {
        #region Constructor  
        /// <summary>
        /// Passes the context to the base class; every method here uses that single dbContext
        /// instance, and the constructor keeps nothing of its own.
        /// </summary>
        public CustomerMasterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion

        #region Fetch

        /// <summary>
        /// Sends StateID every time, even when it is 0, unlike FetchCityAsync, which drops a zero
        /// state id. The result is the table the procedure returns for that state.
        /// </summary>
        public async Task<DataTable> FetchCountryByStateAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                // SP_City-State serves many methods in this class, and the integer under
                // @Parameter is the only thing that separates this call from the others on the
                // same procedure. It must stay matched to what the procedure expects for this
                // lookup.
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 36),
                    new Parameter("@StateID", obj.StateID)
                };

                // The generic argument asks GetTabularResultAsync for a DataTable, the same shape
                // that every fetch in this class hands back to its caller unchanged.
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object, so callers receive the same exception type
                // they would get with no try block at all.
                throw ex;
            }
        }

        /// <summary>
        /// Resolves state rows from a city id. CityID is sent as given, with no check for 0.
        /// </summary>
        public async Task<DataTable> FetchStateFromCityIDAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 17),
                   new Parameter("@CityID", obj.CityID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchCityAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 21)

                };
                // Because 0 is the "not set" marker, a state whose id really is 0 cannot be used
                // as a filter through this method.
                if (obj.StateID != 0)
                    parameters.Add(new Parameter("@StateId", obj.StateID));


                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes a request object but reads nothing from it. Only the selector is sent, so every
        /// caller gets the same list whatever it passes in.
        /// </summary>
        public async Task<DataTable> FetchCityAllAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 16)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls Die_Master, not SP_City-State, so the 16 here is unrelated to the 16 in
        /// FetchCityAllAsync; each procedure reads its own selector values.
        /// </summary>
        public async Task<DataTable> FetchMetalNameWithFiltersAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 16)
                };
                // A null or empty MetalGrade leaves out the grade filter entirely rather than
                // sending an empty string.
                if (!string.IsNullOrEmpty(obj.MetalGrade))
                    parameters.Add(new Parameter("@MetalGrade", obj.MetalGrade));
                // AssemblyNotFetch and EntityId are always sent, default values included, so the
                // procedure always receives both flags.
                parameters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Die_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // ---------------------------------------- Customer -----------------       

        public async Task<DataTable> FetchCustomerDetailsAsync(CustomerMasterRequestContext obj)
        {

            // Builds a customer query on SP_Customer_Master where each filter is added only when
            // it is set. Guid.Empty, 0 and null or empty strings all count as "not set", so none
            // of those exact values can be used as a filter.
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 12),
            };

            // With no CustomerId the query is not limited to one customer; the other filters and
            // the entity decide what comes back.
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));

            if (!string.IsNullOrEmpty(obj.Customerflag))
                parameters.Add(new Parameter("@Customerflag", obj.Customerflag));

            // EntityID is the one filter sent unconditionally, so every customer lookup carries
            // the entity even when its value is a default.
            parameters.Add(new Parameter("@EntityID", obj.EntityId));

            // The plant can be narrowed by the string form, by the single numeric id, or by both
            // at once; each check is made on its own, so a caller can send both.
            if (!string.IsNullOrEmpty(obj.PlantIdString))
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            if (obj.PlantID != 0)
                parameters.Add(new Parameter("@pi_PlantID", obj.PlantID));

            // Type and category filters follow the same rule: an empty Guid leaves the parameter
            // out rather than sending a zero id.
            if (obj.CustomerTypeId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));

            if (obj.CustomerCategoryId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
        }

        /// <summary>
        /// Reads bank rows for a customer from the same procedure with a different selector. When
        /// CustomerId is empty, only the selector goes out.
        /// </summary>
        public async Task<DataTable> FetchCustomerBankDetailsAsync(CustomerMasterRequestContext obj)
        {

            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 21),
            };

            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
        }

        /// <summary>
        /// Reads testing charge rows in the same way as the bank lookup. An empty CustomerId sends
        /// the selector alone.
        /// </summary>
        public async Task<DataTable> FetchTestingChargesAsync(CustomerMasterRequestContext obj)
        {

            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 27),
            };

            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
        }

        /// <summary>
        /// Creates a customer or supplier in one call: fixed scalar fields, an optional vendor
        /// type, each child list as an XML string, plant and location values, then the return-value
        /// slot. The int returned is the procedure's RETURN status. Exceptions from serialization
        /// or the database reach the caller.
        /// </summary>
        public async Task<int> InsertCustomerMasterAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                // Every scalar field in this list is sent even when null or default. Created_On
                // comes from this process's local clock (DateTime.Now) at the moment of the call,
                // not from the database server.
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 1),
                    new Parameter("@CustomerName", obj.CustomerName),
                    new Parameter("@DisplayName", obj.DisplayName),
                    new Parameter("@Customerflag", obj.Customerflag),
                    new Parameter("@CustomerTypeId", obj.CustomerTypeId),
                    new Parameter("@CustomerCategoryId", obj.CustomerCategoryId),
                    new Parameter("@CustomerGroupId", obj.CustomerGroupId),
                    new Parameter("@TaxNo1", obj.TaxNo1),
                    new Parameter("@TaxNo2", obj.TaxNo2),
                    new Parameter("@TaxNo3", obj.TaxNo3),
                    new Parameter("@TaxNo4", obj.TaxNo4),
                    new Parameter("@TaxNo5", obj.TaxNo5),
                    new Parameter("@PaymentTerms", obj.PaymentTerms),
                    new Parameter("@Range", obj.Range),
                    new Parameter("@Division", obj.Division),
                    new Parameter("@Commssionerate", obj.Commssionerate),
                    new Parameter("@opbalance", obj.opbalance),
                    new Parameter("@Created_By", obj.UserId),
                    new Parameter("@Created_On", DateTime.Now),
                    new Parameter("@EntityId", obj.EntityId),
                    new Parameter("@VendorCode", obj.VendorCode),
                    new Parameter("@CustomerCode", obj.CustomerCode),
                    new Parameter("@GSTNo", obj.GSTNo),
                    new Parameter("@RegistrationType", obj.RegistrationType),
                    new Parameter("@UnderLedgerId", obj.UnderLedgerId),
                    new Parameter("@HeadOffice", obj.HeadOffice)
                    
                };
                // A TypeofVendor of 0 is treated as "not given" and the parameter is left out.
                if (obj.TypeofVendor != 0)
                    parameters.Add(new Parameter("@TypeofVendor", obj.TypeofVendor));

                // A null list and an empty list are treated alike: the @Address_Details parameter
                // is not sent at all, rather than sent as empty XML.
                if (obj.AddressList != null && obj.AddressList.Count > 0)
                {
                    // GlobalFunctionHelper.ToDataTable turns the list into a DataTable so that
                    // DataTable.WriteXml can serialize it.
                    var dtAddress = GlobalFunctionHelper.ToDataTable(obj.AddressList);
                    // TableName becomes the element name of each row in the XML that WriteXml
                    // writes. It must match the name the procedure reads, so renaming it here
                    // would make the procedure see no address rows.
                    dtAddress.TableName = "Address_Details";
                    // The StringWriter collects the XML as text, and the using block disposes it
                    // once the text has been copied into the parameter.
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtAddress.WriteXml(sw);
                        // The rows travel as one XML string in an ordinary parameter, not as a
                        // table-valued parameter, so the procedure must parse the XML itself.
                        parameters.Add(new Parameter("@Address_Details", sw.ToString()));
                    }
                }

                // Contacts follow the same pattern as addresses: sent only when present, with rows
                // named Contact_Details.
                if (obj.ContactList != null && obj.ContactList.Count > 0)
                {
                    var dtContact = GlobalFunctionHelper.ToDataTable(obj.ContactList);
                    dtContact.TableName = "Contact_Details";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtContact.WriteXml(sw);
                        parameters.Add(new Parameter("@Contact_Details", sw.ToString()));
                    }
                }

                // Bank rows are serialized the same way under the row name Bank_Details.
                if (obj.BankList != null && obj.BankList.Count > 0)
                {
                    var dtBank = GlobalFunctionHelper.ToDataTable(obj.BankList);
                    dtBank.TableName = "Bank_Details";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtBank.WriteXml(sw);
                        parameters.Add(new Parameter("@Bank_Details", sw.ToString()));
                    }
                }

                // Here the row element is named ChargeDetail while the parameter is
                // @TestingChargeDetail; the two names are independent, and both must match what
                // the procedure expects.
                if (obj.TestingChargesList != null && obj.TestingChargesList.Count > 0)
                {
                    var dtTestingCharges = GlobalFunctionHelper.ToDataTable(obj.TestingChargesList);
                    dtTestingCharges.TableName = "ChargeDetail";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtTestingCharges.WriteXml(sw);
                        parameters.Add(new Parameter("@TestingChargeDetail", sw.ToString()));
                    }
                }

                // TDC detail rows get their own parameter and the row name TDCDetail, and are sent
                // only when the list has entries.
                if (obj.TDCDetailList != null && obj.TDCDetailList.Count > 0)
                {
                    var dtTDCDetail = GlobalFunctionHelper.ToDataTable(obj.TDCDetailList);
                    dtTDCDetail.TableName = "TDCDetail";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtTDCDetail.WriteXml(sw);
                        parameters.Add(new Parameter("@TDCDetail", sw.ToString()));
                    }
                }

                // Unlike FetchCustomerDetailsAsync, which leaves out an empty plant string, the
                // insert always sends @PlantIdString and uses "-1" when no value is given.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", "-1"));

                // LocationId and the GRN flag are sent whatever their value, defaults included.
                parameters.Add(new Parameter("@LocationId", obj.LocationId));//Added for setting default location from GRN

                parameters.Add(new Parameter("@FromCustomerGRN", obj.FromCustomerGRN));

                // TDS fields and the transporter name are always sent; null strings are passed
                // through as they are.
                parameters.Add(new Parameter("@IsTDSDeductable", obj.IsTDSDeductable));
                parameters.Add(new Parameter("@TDSdeducteeType", obj.TDSdeducteeType));
                parameters.Add(new Parameter("@TransporterName", obj.TransporterName));

                // Images are serialized like the other lists, with rows named ImagePath under
                // @ImagePathDetails.
                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    var dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    dtImage.TableName = "ImagePath";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                    }
                }

                // The payment terms detail is already a string on the request and is passed
                // through without serialization. It is left out when null or empty.
                if (!string.IsNullOrEmpty(obj.PAYMENTTERMSDETAIL))
                    parameters.Add(new Parameter("@PaymentTermsDetail", obj.PAYMENTTERMSDETAIL));

                // A ReturnValue parameter has to be in the list for the procedure's RETURN status
                // to be captured. GetResultFromReturnParameterAsync yields that status as this
                // method's int result.
                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_Customer_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors InsertCustomerMasterAsync with a different selector. CustomerId names the row to
        /// change, and Modified_By and Modified_On replace the created fields. It also carries a
        /// list of contacts to remove and a list of images to remove.
        /// </summary>
        public async Task<int> UpdateCustomerMasterAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                // As in the insert, every scalar is sent unconditionally, so a null DisplayName or
                // GSTNo on the request is passed as null rather than left unchanged by omission.
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 13),
                    new Parameter("@CustomerId", obj.CustomerId),
                    new Parameter("@DisplayName", obj.DisplayName),
                    new Parameter("@Customerflag", obj.Customerflag),
                    new Parameter("@CustomerName", obj.CustomerName),
                    new Parameter("@CustomerTypeId", obj.CustomerTypeId),
                    new Parameter("@CustomerCategoryId", obj.CustomerCategoryId),
                    new Parameter("@CustomerGroupId", obj.CustomerGroupId),
                    new Parameter("@TaxNo1", obj.TaxNo1),
                    new Parameter("@TaxNo2", obj.TaxNo2),
                    new Parameter("@TaxNo3", obj.TaxNo3),
                    new Parameter("@TaxNo4", obj.TaxNo4),
                    new Parameter("@TaxNo5", obj.TaxNo5),
                    new Parameter("@PaymentTerms", obj.PaymentTerms),
                    new Parameter("@Range", obj.Range),
                    new Parameter("@Division", obj.Division),
                    new Parameter("@Commssionerate", obj.Commssionerate),
                    new Parameter("@opbalance", obj.opbalance),
                    new Parameter("@Modified_By", obj.UserId),
                    new Parameter("@Modified_On", DateTime.Now),
                    new Parameter("@EntityId", obj.EntityId),
                    new Parameter("@VendorCode", obj.VendorCode),
                    new Parameter("@CustomerCode", obj.CustomerCode),
                    new Parameter("@GSTNo", obj.GSTNo),
                    new Parameter("@RegistrationType", obj.RegistrationType),
                    new Parameter("@HeadOffice", obj.HeadOffice),
                    new Parameter("@UnderLedgerId", obj.UnderLedgerId)
                };

                // A TypeofVendor of 0 again means the parameter is left out.
                if (obj.TypeofVendor != 0)
                    parameters.Add(new Parameter("@TypeofVendor", obj.TypeofVendor));

                // Same plant rule as the insert: "-1" is sent when no plant string is given.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", "-1"));

                // Child lists that are null or empty are not sent, so the procedure receives no
                // address XML at all for such an update.
                if (obj.AddressList != null && obj.AddressList.Count > 0)
                {
                    var dtAddress = GlobalFunctionHelper.ToDataTable(obj.AddressList);
                    dtAddress.TableName = "Address_Details";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtAddress.WriteXml(sw);
                        parameters.Add(new Parameter("@Address_Details", sw.ToString()));
                    }
                }

                if (obj.ContactList != null && obj.ContactList.Count > 0)
                {
                    var dtContact = GlobalFunctionHelper.ToDataTable(obj.ContactList);
                    dtContact.TableName = "Contact_Details";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtContact.WriteXml(sw);
                        parameters.Add(new Parameter("@Contact_Details", sw.ToString()));
                    }
                }

                if (obj.BankList != null && obj.BankList.Count > 0)
                {
                    var dtBank = GlobalFunctionHelper.ToDataTable(obj.BankList);
                    dtBank.TableName = "Bank_Details";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtBank.WriteXml(sw);
                        parameters.Add(new Parameter("@Bank_Details", sw.ToString()));
                    }
                }

                // Turns a comma-separated id string into a quoted list. Each piece is trimmed, any
                // single quote in it is doubled, and it is wrapped in single quotes. For example
                // "a1, b2" becomes 'a1','b2', and a trailing comma as in "a1," gives 'a1','' with
                // an empty quoted item.
                if (!string.IsNullOrEmpty(obj.DeleteDataContact))
                {
                    var guids = obj.DeleteDataContact.Split(',').Select(g => "'" + g.Trim().Replace("'", "''") + "'");
                    // The pieces are joined with plain commas and no spaces, so the parameter
                    // holds one string such as 'a1','b2' and not a list of separate values.
                    string formattedGuids = string.Join(",", guids);
                    parameters.Add(new Parameter("@DeleteDataContact", formattedGuids));
                }

                // Testing charges and TDC rows are serialized exactly as in the insert, with the
                // same row names, so both methods stay in step with the procedure.
                if (obj.TestingChargesList != null && obj.TestingChargesList.Count > 0)
                {
                    var dtTestingCharges = GlobalFunctionHelper.ToDataTable(obj.TestingChargesList);
                    dtTestingCharges.TableName = "ChargeDetail";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtTestingCharges.WriteXml(sw);
                        parameters.Add(new Parameter("@TestingChargeDetail", sw.ToString()));
                    }
                }

                if (obj.TDCDetailList != null && obj.TDCDetailList.Count > 0)
                {
                    var dtTDCDetail = GlobalFunctionHelper.ToDataTable(obj.TDCDetailList);
                    dtTDCDetail.TableName = "TDCDetail";
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtTDCDetail.WriteXml(sw);
                        parameters.Add(new Parameter("@TDCDetail", sw.ToString()));
                    }
                }

                // Location, GRN flag, TDS fields and transporter name are sent unconditionally, as
                // in the insert.
                parameters.Add(new Parameter("@LocationId", obj.LocationId));//Added for setting default location from GRN

                parameters.Add(new Parameter("@FromCustomerGRN", obj.FromCustomerGRN));

                parameters.Add(new Parameter("@IsTDSDeductable", obj.IsTDSDeductable));
                parameters.Add(new Parameter("@TDSdeducteeType", obj.TDSdeducteeType));
                parameters.Add(new Parameter("@TransporterName", obj.TransporterName));

                // New images are added under @ImagePathDetails, as in the insert.
                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    var dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    dtImage.TableName = "ImagePath";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                    }
                }

                // Images to remove are a separate list with the row name ImageDelete, so one
                // update can both add and remove images.
                if (obj.DeleteImageList != null && obj.DeleteImageList.Count > 0)
                {
                    var dtDeleteImage = GlobalFunctionHelper.ToDataTable(obj.DeleteImageList);
                    dtDeleteImage.TableName = "ImageDelete";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtDeleteImage.WriteXml(sw);
                        parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                    }
                }

                // The payment terms detail string is passed through only when non-empty, as in the
                // insert.
                if (!string.IsNullOrEmpty(obj.PAYMENTTERMSDETAIL))
                    parameters.Add(new Parameter("@PaymentTermsDetail", obj.PAYMENTTERMSDETAIL));

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                // Returns the procedure's RETURN status from the update branch of
                // SP_Customer_Master.
                return await dbContext.GetResultFromReturnParameterAsync("SP_Customer_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends an empty parameter list to a procedure of its own, so it takes no selector and no
        /// filter.
        /// </summary>
        public async Task<DataTable> FetchBankDetailAsync()
        {
            var parameters = new List<Parameter>();
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchBankDetail", parameters);
        }

        #endregion

        #region Customer Type

        public async Task<DataTable> FetchSpRequirementDetailAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 3),

            };
            if (obj.SpRequirementID != Guid.Empty)
                parameters.Add(new Parameter("@SpRequirementID", obj.SpRequirementID));
            if (!string.IsNullOrEmpty(obj.ProcessCode))
                parameters.Add(new Parameter("@Code", obj.ProcessCode));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_RequirementMaster", parameters);
        }

        #endregion

        #region Remove Testing Charge Parameter
        /// <summary>
        /// Removes a testing charge entry through SP_Customer_Master. With an empty
        /// TestingChargeID, the selector and the return slot go out with no id.
        /// </summary>
        public async Task<int> DeleteRequirementParameterAsync(CustomerMasterRequestContext obj)
        {

            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 33),
            };
            if (obj.TestingChargeID != Guid.Empty)
                parameters.Add(new Parameter("@TestingChargeID", obj.TestingChargeID));

            // The int returned is whatever RETURN status the procedure sets for this delete.
            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_Customer_Master", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region Check Duplicate Name

        /// <summary>
        /// Checks for a duplicate customer or supplier name by running the command directly with
        /// SqlClient rather than through dbContext. It returns true only when the RETURN status is
        /// exactly 1; 0, 2, -1 or any other value give false.
        /// </summary>
        public async Task<bool> CheckCustomerOrSupplierNameAsync(CustomerMasterRequestContext obj)
        {
            // Only the connection string is taken from dbContext. The connection object returned
            // by GetConnection is not opened or disposed here.
            string connectionString = dbContext.GetConnection().ConnectionString;

            // Both using blocks dispose the command and close the connection when the method
            // leaves, including when the execute throws.
            using (var con = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                using (var cmd = new System.Data.SqlClient.SqlCommand("SP_Customer_Master", con))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // AddWithValue infers the SQL type from each .NET value: the selector is sent
                    // as an int and the Guid as a uniqueidentifier.
                    cmd.Parameters.AddWithValue("@Parameter", 40);
                    cmd.Parameters.AddWithValue("@CustomerName", obj.CustomerName);
                    cmd.Parameters.AddWithValue("@Customerflag", obj.Customerflag);
                    // CustomerId goes only when non-empty, so a check for a brand-new record
                    // carries no id.
                    if (obj.CustomerId != Guid.Empty)
                        cmd.Parameters.AddWithValue("@CustomerId", obj.CustomerId);

                    cmd.Parameters.AddWithValue("@EntityId", obj.EntityId);

                    // Correctly handling the return value
                    var returnParam = new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", SqlDbType.Int)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };
                    // The return parameter must be added before execution, and it is only read
                    // after ExecuteNonQueryAsync has completed.
                    cmd.Parameters.Add(returnParam);

                    // The connection is opened only after every parameter is in place.
                    // ExecuteNonQueryAsync is used because only the RETURN status is read, and any
                    // rows the procedure selects are ignored.
                    await con.OpenAsync();
                    await cmd.ExecuteNonQueryAsync();

                    // The status is read from the parameter after execution, when SqlClient has
                    // filled it in.
                    var result = Convert.ToInt32(returnParam.Value);
                    return result == 1;
                }
            }
        }

        #endregion

        #region Check Duplicate Code

        /// <summary>
        /// Same direct SqlClient pattern as the name check, but the code is trimmed before sending,
        /// so " C01 " is checked as "C01". The name check does not trim.
        /// </summary>
        public async Task<bool> CheckCustomerOrSupplierCodeAsync(CustomerMasterRequestContext obj)
        {
            string connectionString = dbContext.GetConnection().ConnectionString;
            using (var con = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                using (var cmd = new System.Data.SqlClient.SqlCommand("SP_Customer_Master", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@Parameter", 44);
                    // The null-conditional Trim leaves a null code as null instead of throwing.
                    cmd.Parameters.AddWithValue("@CustomerCode", obj.CustomerCode?.Trim());
                    cmd.Parameters.AddWithValue("@Customerflag", obj.Customerflag);
                    cmd.Parameters.AddWithValue("@EntityId", obj.EntityId);
                    if (obj.CustomerId != Guid.Empty)
                        cmd.Parameters.AddWithValue("@CustomerId", obj.CustomerId);

                    // The return slot is declared as VarChar of length 10 rather than Int; its
                    // value is converted to a number afterwards.
                    var returnParam = new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", SqlDbType.VarChar,10)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };
                    cmd.Parameters.Add(returnParam);

                    await con.OpenAsync();
                    await cmd.ExecuteNonQueryAsync();

                    // Convert.ToBoolean gives true for any nonzero status, so a status of 2 counts
                    // as "exists" here, while CheckCustomerOrSupplierNameAsync would return false
                    // for 2.
                    var result = Convert.ToBoolean(Convert.ToInt32(returnParam.Value)); // ✅ BIT handling
                    return result; // ✅ 1 = exists, 0 = not exists
                }
            }
        }
        #endregion

        #region Location

        /// <summary>
        /// Reads one location from Sp_WareHouse. EntityId and LocationId are both sent even when
        /// they are defaults.
        /// </summary>
        public async Task<DataTable> FetchLocationDetailsByIdAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 5),
                new Parameter("@EntityId", obj.EntityId),
                new Parameter("@LocationId", obj.LocationId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_WareHouse", parameters);
        }
        #endregion

        #region Common Master

        /// <summary>
        /// Routes by group name. Only the exact, case-sensitive string "GateNos" goes to the GateIn
        /// procedure; every other value, including null, empty or "gatenos", goes to
        /// Manage_CommonData with its P_-prefixed parameters.
        /// </summary>
        public async Task<DataTable> FetchCommonDataGroupWiseAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            // string == is an ordinal comparison, so a different casing or added spaces take the
            // common-data branch.
            if (!string.IsNullOrEmpty(obj.GroupName) && obj.GroupName == "GateNos")
            {
                // The GateIn branch scopes its rows by entity, while the common-data branch sends
                // no entity at all.
                parameters.Add(new Parameter("@Parameter", 19));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GateIn", parameters);
            }
            else
            {
                // A null or empty GroupName reaches Manage_CommonData as is under @P_GroupName.
                parameters.Add(new Parameter("@P_Parameter", 3));
                parameters.Add(new Parameter("@P_GroupName", obj.GroupName));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Manage_CommonData", parameters);
            }
        }

        public async Task<DataTable> LedgerGroupSelectAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Code", obj.UniqueNo),
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "LedgerGroup_Select", parameters);
        }

        #endregion

        #region Customer Type, Category and Group

        /// <summary>
        /// The type, category and group code readers differ only in the selector (13, 14 and 15) on
        /// CustomerTypeCategoryGroupDetails; each also sends EntityId.
        /// </summary>
        public async Task<DataTable> GetTypeCode(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 13),
                new Parameter("@EntityId", obj.EntityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomerTypeCategoryGroupDetails", parameters);
        }

        public async Task<DataTable> GetCategoryCode(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 14),
                new Parameter("@EntityId", obj.EntityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomerTypeCategoryGroupDetails", parameters);
        }

        public async Task<DataTable> GetGroupCode(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 15),
                new Parameter("@EntityId", obj.EntityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomerTypeCategoryGroupDetails", parameters);
        }

        /// <summary>
        /// Creates a customer type. The insert sends EntityId and CreatedBy; the update for the
        /// same record identifies it by CustomerTypeId and sends no entity.
        /// </summary>
        public async Task<int> InsertCustomerTypeDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                new Parameter("@TypeCode", obj.TypeCode),
                new Parameter("@TypeName", obj.TypeName),
                new Parameter("@TypeShortCode", obj.TypeShortCode),
                new Parameter("@CreatedBy", obj.UserId),
                new Parameter("@EntityId", obj.EntityId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates a type through selector 10, keyed by CustomerTypeId. Code, name and short code
        /// are sent even when null.
        /// </summary>
        public async Task<int> UpdateCustomerTypeDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 10),
                new Parameter("@CustomerTypeId", obj.CustomerTypeId),
                new Parameter("@TypeCode", obj.TypeCode),
                new Parameter("@TypeName", obj.TypeName),
                new Parameter("@TypeShortCode", obj.TypeShortCode),
                new Parameter("@ModifiedBy", obj.UserId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Category insert uses selector 2 with the same field layout as the type insert, under
        /// category parameter names.
        /// </summary>
        public async Task<int> InsertCustomerCategoryDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                new Parameter("@CategoryCode", obj.CategoryCode),
                new Parameter("@CategoryName", obj.CategoryName),
                new Parameter("@CategoryShortCode", obj.CategoryShortCode),
                new Parameter("@CreatedBy", obj.UserId),
                new Parameter("@EntityId", obj.EntityId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Category update uses selector 11 and is keyed by CustomerCategoryId.
        /// </summary>
        public async Task<int> UpdateCustomerCategoryDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 11),
                new Parameter("@CustomerCategoryId", obj.CustomerCategoryId),
                new Parameter("@CategoryCode", obj.CategoryCode),
                new Parameter("@CategoryName", obj.CategoryName),
                new Parameter("@CategoryShortCode", obj.CategoryShortCode),
                new Parameter("@ModifiedBy", obj.UserId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Group insert uses selector 3 with EntityId and CreatedBy. Note that GroupName here is
        /// also the field that FetchCommonDataGroupWiseAsync uses for routing.
        /// </summary>
        public async Task<int> InsertCustomerGroupDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 3),
                new Parameter("@GroupCode", obj.GroupCode),
                new Parameter("@GroupName", obj.GroupName),
                new Parameter("@GroupShortCode", obj.GroupShortCode),
                new Parameter("@CreatedBy", obj.UserId),
                new Parameter("@EntityId", obj.EntityId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Group update uses selector 12 and is keyed by CustomerGroupId.
        /// </summary>
        public async Task<int> UpdateCustomerGroupDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 12),
                new Parameter("@CustomerGroupId", obj.CustomerGroupId),
                new Parameter("@GroupCode", obj.GroupCode),
                new Parameter("@GroupName", obj.GroupName),
                new Parameter("@GroupShortCode", obj.GroupShortCode),
                new Parameter("@ModifiedBy", obj.UserId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The three deletes use selectors 7, 8 and 9. Each sends only the id and DeletedBy, and
        /// returns the procedure's status.
        /// </summary>
        public async Task<int> DeleteCustomerTypeDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 7),
                new Parameter("@CustomerTypeId", obj.CustomerTypeId),
                new Parameter("@DeletedBy", obj.UserId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Category delete, keyed by CustomerCategoryId, with selector 8.
        /// </summary>
        public async Task<int> DeleteCustomerCategoryDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 8),
                new Parameter("@CustomerCategoryId", obj.CustomerCategoryId),
                new Parameter("@DeletedBy", obj.UserId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Group delete, keyed by CustomerGroupId, with selector 9.
        /// </summary>
        public async Task<int> DeleteCustomerGroupDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 9),
                new Parameter("@CustomerGroupId", obj.CustomerGroupId),
                new Parameter("@DeletedBy", obj.UserId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("CustomerTypeCategoryGroupDetails", parameters, CommandType.StoredProcedure);
        }

        #endregion




        #region GateIN & Singrav

        /// <summary>
        /// Uses the same "GateNos" routing as FetchCommonDataGroupWiseAsync. The GateIn branch
        /// sends the entity. The common-data branch sends the group name and the IsDefault flag
        /// instead. Both return the procedure's status.
        /// </summary>
        public async Task<int> InsertGateNoDetailsAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            if (!string.IsNullOrEmpty(obj.GroupName) && obj.GroupName == "GateNos")
            {
                parameters.Add(new Parameter("@parameter", 16));
                parameters.Add(new Parameter("@DisplayName", obj.DisplayName));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                // Each branch adds its own return slot, because each branch builds its whole
                // parameter list separately.
                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("GateIn", parameters, CommandType.StoredProcedure);
            }
            else
            {
                parameters.Add(new Parameter("@P_Parameter", 4));
                parameters.Add(new Parameter("@P_GroupName", obj.GroupName));
                parameters.Add(new Parameter("@DisplayName", obj.DisplayName));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@IsDefault", obj.IsDefault));

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Manage_CommonData", parameters, CommandType.StoredProcedure);
            }
        }

        public async Task<int> UpdateGateNoDetailsAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            if (!string.IsNullOrEmpty(obj.GroupName) && obj.GroupName == "GateNos")
            {
                parameters.Add(new Parameter("@parameter", 17));
                parameters.Add(new Parameter("@DisplayName", obj.DisplayName));
                parameters.Add(new Parameter("@Modifiedby", obj.UserId));
                parameters.Add(new Parameter("@GateId", obj.GateId));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("GateIn", parameters, CommandType.StoredProcedure);
            }
            else
            {
                parameters.Add(new Parameter("@P_Parameter", 5));
                parameters.Add(new Parameter("@DisplayName", obj.DisplayName));
                parameters.Add(new Parameter("@CommonDataId", obj.CommonDataId));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@IsDefault", obj.IsDefault));

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Manage_CommonData", parameters, CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// The GateIn delete sends the gate, the entity and DeletedBy. The common-data delete sends
        /// only CommonDataId, so no user is recorded there.
        /// </summary>
        public async Task<int> DeleteGateNoDetailsAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            if (!string.IsNullOrEmpty(obj.GroupName) && obj.GroupName == "GateNos")
            {
                parameters.Add(new Parameter("@parameter", 18));
                parameters.Add(new Parameter("@GateId", obj.GateId));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                parameters.Add(new Parameter("@DeletedBy", obj.UserId));

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("GateIn", parameters, CommandType.StoredProcedure);
            }
            else
            {
                parameters.Add(new Parameter("@P_Parameter", 6));
                parameters.Add(new Parameter("@CommonDataId", obj.CommonDataId));

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Manage_CommonData", parameters, CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Reads one record. The GateIn branch reuses selector 19, the same one the group-wise
        /// fetch uses, with GateId added. The common-data branch uses selector 7 with CommonDataId.
        /// </summary>
        public async Task<DataTable> FetchCommonDataIDWiseAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>();

            if (!string.IsNullOrEmpty(obj.GroupName) && obj.GroupName == "GateNos")
            {
                parameters.Add(new Parameter("@parameter", 19));
                parameters.Add(new Parameter("@GateId", obj.GateId));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GateIn", parameters);
            }
            else
            {
                parameters.Add(new Parameter("@P_Parameter", 7));
                parameters.Add(new Parameter("@CommonDataId", obj.CommonDataId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Manage_CommonData", parameters);
            }
        }

        #endregion

        #region Location Setting

        /// <summary>
        /// Lists locations for an entity from Sp_WareHouse with selector 4.
        /// FetchLocationDetailsByIdAsync uses selector 5 for a single location.
        /// </summary>
        public async Task<DataTable> FetchLocationDetails(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 4),
                new Parameter("@EntityId", obj.EntityId)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_WareHouse", parameters);
        }
        #endregion

        #region City State Country
        #region Country

        /// <summary>
        /// Takes no input; every call sends the same selector and returns the full country list the
        /// procedure gives.
        /// </summary>
        public async Task<DataTable> FetchCountryAsync()
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 19)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
        }

        /// <summary>
        /// A CountryId of 0 leaves out the country filter, as StateID 0 does in FetchCityAsync.
        /// </summary>
        public async Task<DataTable> FetchStateAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 20)
            };

            if (obj.CountryId != 0)
                parameters.Add(new Parameter("@CountryId", obj.CountryId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
        }

        /// <summary>
        /// Reports a duplicate when the procedure returns at least one row. A null table or an
        /// empty table both give false. City, state and city id are all sent, zero values included.
        /// </summary>
        public async Task<bool> CheckDuplicateCityAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 30),
                new Parameter("@City", obj.City),
                new Parameter("@StateId", obj.StateID),
                new Parameter("@CityId", obj.CityID),

            };

            var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);

            // The row count alone decides the answer; the content of the returned rows is not
            // examined.
            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Inserts a city under a state and returns the procedure's status. No duplicate check is
        /// made here, so CheckDuplicateCityAsync has to be called separately.
        /// </summary>
        public async Task<int> InsertIntoCityAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 24),
                new Parameter("@StateId", obj.StateID),
                new Parameter("@City", obj.City),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_City-State", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads a single state by id with selector 35. StateID is sent even when 0.
        /// </summary>
        public async Task<DataTable> FetchStateByStateIdAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 35),
                new Parameter("@StateId", obj.StateID)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);
        }
        #endregion

        #region State
        /// <summary>
        /// Same row-count rule as the city check: any returned row means the country name is taken.
        /// CountryId is sent alongside the name.
        /// </summary>
        public async Task<bool> CheckDuplicateCountryAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 28),
                new Parameter("@CountryName", obj.CountryName),
                 new Parameter("@CountryId", obj.CountryId),
            };

            var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);

            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Inserts a country with its name and code and returns the procedure's status.
        /// </summary>
        public async Task<int> InsertIntoCountryAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 22),
                new Parameter("@CountryName", obj.CountryName),
                new Parameter("@CountryCode", obj.CountryCode),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_City-State", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// State duplicate check. It sends name, state id and country id and returns true on any
        /// returned row.
        /// </summary>
        public async Task<bool> CheckDuplicateStateAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 29),
                new Parameter("@State", obj.State),
                new Parameter("@StateId", obj.StateID),
                new Parameter("@CountryId", obj.CountryId),
            };

            var dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_City-State", parameters);

            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Inserts a state under a country, with its name and code.
        /// </summary>
        public async Task<int> InsertIntoStateAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 23),
                new Parameter("@CountryID", obj.CountryId),
                new Parameter("@State", obj.State),
                new Parameter("@StateCode", obj.StateCode),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_City-State", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #endregion

        #region Bank Master

        /// <summary>
        /// The bank name insert, update and delete each call their own procedure with no selector.
        /// The update and delete are keyed by BankId.
        /// </summary>
        public async Task<int> InsertBankMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@BankName", obj.BankName),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("InsertBankName", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends the new name together with BankId and returns the procedure's status.
        /// </summary>
        public async Task<int> UpdateBankMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@BankName", obj.BankName),
                new Parameter("@BankId", obj.BankId),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("UpdateBankName", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends only BankId and returns the procedure's status.
        /// </summary>
        public async Task<int> DeleteBankNameAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@BankId", obj.BankId),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("DeleteBankName", parameters, CommandType.StoredProcedure);
        }

        #endregion

        #region Special Requirement


        /// <summary>
        /// Takes no input and reads the process name and code list with selector 7.
        /// </summary>
        public async Task<DataTable> FetchProcessNameCodeAsync()
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 7)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_RequirementMaster", parameters);
        }

        /// <summary>
        /// Sends an empty parameter list, so FetchSystemDepartment runs with no selector and no
        /// filter.
        /// </summary>
        public async Task<DataTable> FetchSystemDepartmentAsync()
        {
            var parameters = new List<Parameter>
            {
               
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchSystemDepartment", parameters);
        }

        public async Task<int> InsertIntoSpRequirementMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters =new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                new Parameter("@SpRequirement", obj.SpRequirement),
                new Parameter("@Code", obj.Code),
            };
            // Starting from string.Empty means that a null or empty department list still produces
            // a parameter, with an empty value.
            string XML_Department = string.Empty;
            if (obj.DepartmentList != null && obj.DepartmentList.Count > 0)
            {
                var dtDept = GlobalFunctionHelper.ToDataTable(obj.DepartmentList);
                dtDept.TableName = "DepartmentDetail";
                using (var sw = new System.IO.StringWriter())
                {
                    dtDept.WriteXml(sw);
                    XML_Department = sw.ToString();
                }
            }
            parameters.Add(new Parameter("@DepartmentDetail", XML_Department));

            // Checked production records are serialized with rows named productionDetail.
            if (obj.dtCheckedRecord != null && obj.dtCheckedRecord.Count > 0)
            {
                var dt = GlobalFunctionHelper.ToDataTable(obj.dtCheckedRecord);
                dt.TableName = "productionDetail";
                using (var sw = new System.IO.StringWriter())
                {
                    // XmlWriteMode.IgnoreSchema writes only the rows, with no inline schema.
                    dt.WriteXml(sw, System.Data.XmlWriteMode.IgnoreSchema);
                    parameters.Add(new Parameter("@productionDetail", sw.ToString()));
                }
            }
            else
            {
                // With no checked records an empty string is still sent, so the procedure always
                // receives @productionDetail.
                parameters.Add(new Parameter("@productionDetail", ""));
            }


            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_RequirementMaster", parameters, CommandType.StoredProcedure);

        }

        public async Task<int> UpdateSpRequirementMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                new Parameter("@SpRequirementID", obj.SpRequirementID),
                new Parameter("@SpRequirement", obj.SpRequirement),
            };
            if (obj.DepartmentList != null && obj.DepartmentList.Count > 0)
            {
                var dtDept = GlobalFunctionHelper.ToDataTable(obj.DepartmentList);
                dtDept.TableName = "DepartmentDetail";
                using (var sw = new System.IO.StringWriter())
                {
                    dtDept.WriteXml(sw);
                    parameters.Add(new Parameter("@DepartmentDetail", sw.ToString()));
                }
            }
            if (obj.dtCheckedRecord != null && obj.dtCheckedRecord.Count > 0)
            {
                var dt = GlobalFunctionHelper.ToDataTable(obj.dtCheckedRecord);
                dt.TableName = "productionDetail";
                using (var sw = new System.IO.StringWriter())
                {
                    dt.WriteXml(sw, System.Data.XmlWriteMode.IgnoreSchema);
                    parameters.Add(new Parameter("@productionDetail", sw.ToString()));
                }
            }
            else
            {
                parameters.Add(new Parameter("@productionDetail", ""));
            }
            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_RequirementMaster", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Reads production process mappings with selector 19. ProcessId and ProdProcessMappingId
        /// are left out when empty, and ReferenceId is sent only when positive.
        /// </summary>
        public async Task<DataTable> FetchProductionProcessMappingWithProcessNameEquipSPRequireAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 19),
            };

            if (obj.ProcessId != Guid.Empty)
            {
                parameters.Add(new Parameter("@ProcessId", obj.ProcessId));
            }
            if (obj.ReferenceId > 0)
            {
                parameters.Add(new Parameter("@ReferenceId", obj.ReferenceId));
            }
            if (obj.ProdProcessMappingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@ProdProcessMappingId", obj.ProdProcessMappingId));
            }
            // ReferenceType is sent for 0 and above, so 0 is a real filter value, and a negative
            // number is the only way to leave it out.
            if (obj.ReferenceType >= 0)
            {
                parameters.Add(new Parameter("@ReferenceType", obj.ReferenceType));
            }
            
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }

        /// <summary>
        /// Lists departments for one special requirement. SpRequirementID is sent even when it is
        /// an empty Guid.
        /// </summary>
        public async Task<DataTable> FetchDepartmentAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 6),
                new Parameter("@SpRequirementID", obj.SpRequirementID),
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_RequirementMaster", parameters);
        }

        /// <summary>
        /// Deletes a special requirement. An empty id sends only the selector and the return slot.
        /// </summary>
        public async Task<int> DeleteFromSpRequirementAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 4),
            };

            if (obj.SpRequirementID != Guid.Empty)
                parameters.Add(new Parameter("@SpRequirementID", obj.SpRequirementID));

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_RequirementMaster", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the raw status for a code check, leaving the caller to interpret the value; the
        /// name says nothing about which status means "duplicate".
        /// </summary>
        public async Task<int> CheckCodeDuplicateAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 5),
                new Parameter("@Code", obj.Code),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("SP_RequirementMaster", parameters, CommandType.StoredProcedure);
        }

        #endregion

        #region Process Master

        public async Task<DataTable> FetchProcessNameAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 6)
            };

            if (!string.IsNullOrEmpty(obj.ALLProcess))
                parameters.Add(new Parameter("@ALLProcess", obj.ALLProcess));

            parameters.Add(new Parameter("@IsMachineShop", obj.IsMachineShop));
            parameters.Add(new Parameter("@IsQcProcess", obj.ISQcProcess));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }

        /// <summary>
        /// Reads process parameters with the IsAll and Block flags. A ProcessParameterId of 0
        /// leaves out the single-record filter.
        /// </summary>
        public async Task<DataTable> FetchProcessParameterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 4),
                new Parameter("@IsAll", obj.ISALL),
                new Parameter("@Block", obj.BLOCK)
            };
            if (obj.ProcessParameterId != 0)
                parameters.Add(new Parameter("@ProcessParameterID", obj.ProcessParameterId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_ProcessParameter", parameters);
        }

        /// <summary>
        /// Takes a request object but sends only the selector.
        /// </summary>
        public async Task<DataTable> FetchSequenceNoAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 7)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }

        /// <summary>
        /// Reads process details with the all, block and FM flags, each sent as given.
        /// </summary>
        public async Task<DataTable> FetchProcessDetailsAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 2),
                new Parameter("@IsAll", obj.ISALL),
                new Parameter("@Block", obj.BLOCK),
                new Parameter("@FM", obj.FM)
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }

        public async Task<bool> CheckProcessCodeExistAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 18),
                new Parameter("@ShortCode", obj.ProcessCode)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            var result = await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);

            return Convert.ToBoolean(result);
        }

        /// <summary>
        /// Same nonzero-means-true conversion as the code check, applied to the status for process
        /// id and type.
        /// </summary>
        public async Task<bool> CheckProcessUseOrNotAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 43),
                new Parameter("@ProcessId", obj.ProcessId),
                new Parameter("@ProcessType", obj.ProcessType)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            var result = await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);

            return Convert.ToBoolean(result);
        }

        /// <summary>
        /// Takes no input and reads foundry return details with selector 26.
        /// </summary>
        public async Task<DataTable> FetchFoundryReturnDetaisAsync()
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 26)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }

        /// <summary>
        /// Creates a process. It sends the fixed fields, adds the optional short codes, fills in
        /// missing display names from the process name, adds the optional times, guarantees at
        /// least one department row, serializes the process parameters, and returns the procedure's
        /// status. The request object is changed along the way.
        /// </summary>
        public async Task<int> InsertProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                new Parameter("@ProcessName", obj.ProcessName),
                new Parameter("@MenuName", obj.MenuName),  
                new Parameter("@ProcessWiseSeparatePage", obj.ProcessWiseSeparatePage),
                new Parameter("@MenuStatus", obj.CreateNewMenuStatus),
                new Parameter("@Remarks", obj.Remarks),   
                new Parameter("@SequenceNo", obj.SequenceNo),
                new Parameter("@CreatedBy", obj.UserId),
                new Parameter("@CreatedOn", DateTime.Now),
                new Parameter("@ProcessInspection", obj.ProcessInspection),
                new Parameter("@IsProcessTransferModule", obj.IsProcessTransferModule),
                new Parameter("@AutoProcess", obj.AutoProcess),
                new Parameter("@IsMachineShop", obj.IsMachineShop),
                new Parameter("@IsReworkProcess", obj.IsReworkProcess),
                new Parameter("@IsStockTransferReq", obj.IsStockTransferReq),
                new Parameter("@IsFoundryReturn", obj.IsFoundryReturn)
            };

            // Each short code is added only when non-empty, so blank codes never reach the
            // procedure.
            if (!string.IsNullOrEmpty(obj.ShortCodeTrans))
                parameters.Add(new Parameter("@ShortCode", obj.ShortCodeTrans));

            if (!string.IsNullOrEmpty(obj.ShortCodeComplete))
                parameters.Add(new Parameter("@ShortCodeComplete", obj.ShortCodeComplete));

            if (!string.IsNullOrEmpty(obj.ShortCodeInspection))
                parameters.Add(new Parameter("@ShortCodeInspection", obj.ShortCodeInspection));

            // Display names are filled in only when the caller left them null or empty. For
            // ProcessName "Drilling" with both flags true, the results are "In Drilling",
            // "Drilling" and "Drilling Inspection". Transfer alone gives the first two, inspection
            // alone gives the last two, and neither flag gives only "Drilling".
            if (obj.IsProcessTransferModule && obj.ProcessInspection)
            {
                // The defaults are written back into obj, so the caller sees them after the call,
                // and reusing the same object with a changed ProcessName keeps the earlier names.
                if (string.IsNullOrEmpty(obj.DisplayNameTrans))
                    obj.DisplayNameTrans = "In " + obj.ProcessName;
                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;
                if (string.IsNullOrEmpty(obj.DisplayNameInspection))
                    obj.DisplayNameInspection = obj.ProcessName + " Inspection";
            }
            else if (obj.IsProcessTransferModule && !obj.ProcessInspection)
            {
                if (string.IsNullOrEmpty(obj.DisplayNameTrans))
                    obj.DisplayNameTrans = "In " + obj.ProcessName;
                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;
            }
            else if (!obj.IsProcessTransferModule && obj.ProcessInspection)
            {
                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;
                if (string.IsNullOrEmpty(obj.DisplayNameInspection))
                    obj.DisplayNameInspection = obj.ProcessName + " Inspection";
            }
            else
            {
                // With neither flag set, only the completion name is defaulted, so DisplayName and
                // DisplayNameInspection stay absent unless the caller supplied them.
                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;
            }

            // The transfer display name goes under @DisplayName. It is sent only when non-empty
            // after the defaulting above.
            if (!string.IsNullOrEmpty(obj.DisplayNameTrans))
                parameters.Add(new Parameter("@DisplayName", obj.DisplayNameTrans));

            if (!string.IsNullOrEmpty(obj.DisplayNameComplete))
                parameters.Add(new Parameter("@DisplayNameComplete", obj.DisplayNameComplete));

            if (!string.IsNullOrEmpty(obj.DisplayNameInspection))
                parameters.Add(new Parameter("@DisplayNameInspection", obj.DisplayNameInspection));

            // Minutes, seconds and tonnage are sent only when above zero, so 0 and negative values
            // are both left out.
            if (obj.MinTime > 0)
                parameters.Add(new Parameter("@min", obj.MinTime));

            if (obj.SecTime > 0)
                parameters.Add(new Parameter("@sec", obj.SecTime));

            if (obj.Ton > 0)
                parameters.Add(new Parameter("@ton", obj.Ton));

            // A null DepartmentList is replaced on the request object itself with a new list.
            if (obj.DepartmentList == null)
                obj.DepartmentList = new List<DepartmentDetailDto1>();

            // An empty list gets one entry with a fixed department id, so the department XML
            // always holds at least one row.
            if (obj.DepartmentList.Count == 0)
                obj.DepartmentList.Add(new DepartmentDetailDto1
                {
                    DepartmentId = Guid.Parse("73D97A11-FBF3-4CD8-97DD-F7F79522CB87")
                });

            // The department list is serialized with rows named DepartmentDetail and is always
            // sent, because the steps above guarantee it has entries.
            var dtDeptInsert = GlobalFunctionHelper.ToDataTable(obj.DepartmentList);
            dtDeptInsert.TableName = "DepartmentDetail";

            string xmlDepartment;
            using (var sw = new System.IO.StringWriter())
            {
                dtDeptInsert.WriteXml(sw);
                xmlDepartment = sw.ToString();
            }

            parameters.Add(new Parameter("@DepartmentDetail", xmlDepartment));


            // The process parameter XML starts as an empty string, so @ProcessParameter is sent
            // even when there are no parameters.
            string processParamXml = "";

            if (obj.ProcessParameterList != null && obj.ProcessParameterList.Count > 0)
            {
                var dtParam = GlobalFunctionHelper.ToDataTable(obj.ProcessParameterList);
                dtParam.TableName = "ProcessParameter";

                using (var sw = new System.IO.StringWriter())
                {
                    dtParam.WriteXml(sw);
                    processParamXml = sw.ToString();
                }
            }

            // The inspection flags, reason type, entity and machine shop type are sent
            // unconditionally.
            parameters.Add(new Parameter("@IsInspProcess", obj.IsInspProcess));
            parameters.Add(new Parameter("@IsInspSeq", obj.IsInspectionSeq));
            parameters.Add(new Parameter("@ReasonType", obj.ReasonType));
            parameters.Add(new Parameter("@ProcessParameter", processParamXml));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@MachineShopType", obj.MachineShopType));
            // AccessForWeb is always 1, and WebPermitirCode is always the same fixed string;
            // nothing on the request can change them.
            parameters.Add(new Parameter("@AccessForWeb", 1));
            parameters.Add(new Parameter("@WebPermitirCode", "LYT"));
            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Update counterpart of InsertProcessMasterAsync, with selector 12 and keyed by ProcessId.
        /// It does not send SequenceNo, ProcessInspection, IsProcessTransferModule, AutoProcess or
        /// IsReworkProcess, although the two flags still steer which display names get defaults. It
        /// adds the stock transfer, foundry return and entity values at the end.
        /// </summary>
        public async Task<int> ProcessUpateAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 12),
                new Parameter("@ProcessName", obj.ProcessName),
                new Parameter("@MenuName", obj.MenuName),
                new Parameter("@ProcessWiseSeparatePage", obj.ProcessWiseSeparatePage),
                new Parameter("@MenuStatus", obj.CreateNewMenuStatus),
                new Parameter("@Remarks", obj.Remarks),
                new Parameter("@ModifiedBy", obj.UserId),
                new Parameter("@ModifiedOn", DateTime.Now),
                new Parameter("@ProcessId", obj.ProcessId),
                new Parameter("@IsMachineShop", obj.IsMachineShop)
            };

            // Blank short codes are skipped after trimming, but the value that is sent is
            // untrimmed, so " P1 " goes out with its spaces.
            if (!string.IsNullOrEmpty(obj.ShortCodeTrans?.Trim()))
                parameters.Add(new Parameter("@ShortCode", obj.ShortCodeTrans));

            if (!string.IsNullOrEmpty(obj.ShortCodeComplete?.Trim()))
                parameters.Add(new Parameter("@ShortCodeComplete", obj.ShortCodeComplete));

            if (!string.IsNullOrEmpty(obj.ShortCodeInspection?.Trim()))
                parameters.Add(new Parameter("@ShortCodeInspection", obj.ShortCodeInspection));

            // These defaults test IsNullOrEmpty without trimming, so a name made only of spaces is
            // not replaced here and is then skipped by the trimmed check below: it is neither
            // defaulted nor sent.
            if (obj.IsProcessTransferModule && obj.ProcessInspection)
            {
                if (string.IsNullOrEmpty(obj.DisplayNameTrans))
                    obj.DisplayNameTrans = "In " + obj.ProcessName;

                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;

                if (string.IsNullOrEmpty(obj.DisplayNameInspection))
                    obj.DisplayNameInspection = obj.ProcessName + " Inspection";
            }
            else if (obj.IsProcessTransferModule && !obj.ProcessInspection)
            {
                if (string.IsNullOrEmpty(obj.DisplayNameTrans))
                    obj.DisplayNameTrans = "In " + obj.ProcessName;

                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;
            }
            else if (!obj.IsProcessTransferModule && obj.ProcessInspection)
            {
                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;

                if (string.IsNullOrEmpty(obj.DisplayNameInspection))
                    obj.DisplayNameInspection = obj.ProcessName + " Inspection";
            }
            else
            {
                if (string.IsNullOrEmpty(obj.DisplayNameComplete))
                    obj.DisplayNameComplete = obj.ProcessName;
            }

            // The trimmed checks mean only names with visible characters are sent; the value
            // itself is passed untrimmed.
            if (!string.IsNullOrEmpty(obj.DisplayNameTrans?.Trim()))
                parameters.Add(new Parameter("@DisplayName", obj.DisplayNameTrans));

            if (!string.IsNullOrEmpty(obj.DisplayNameComplete?.Trim()))
                parameters.Add(new Parameter("@DisplayNameComplete", obj.DisplayNameComplete));

            if (!string.IsNullOrEmpty(obj.DisplayNameInspection?.Trim()))
                parameters.Add(new Parameter("@DisplayNameInspection", obj.DisplayNameInspection));

            // As in the insert, only positive times and tonnage are sent.
            if (obj.MinTime > 0)
                parameters.Add(new Parameter("@min", obj.MinTime));

            if (obj.SecTime > 0)
                parameters.Add(new Parameter("@sec", obj.SecTime));

            if (obj.Ton > 0)
                parameters.Add(new Parameter("@ton", obj.Ton));


            // Same department guarantee as the insert: the request object is changed, and an empty
            // list gets one fixed department entry.
            if (obj.DepartmentList == null)
                obj.DepartmentList = new List<DepartmentDetailDto1>();

            if (obj.DepartmentList.Count == 0)
                obj.DepartmentList.Add(new DepartmentDetailDto1
                {
                    DepartmentId = Guid.Parse("73D97A11-FBF3-4CD8-97DD-F7F79522CB87")
                });

            var dtDeptUpdate = GlobalFunctionHelper.ToDataTable(obj.DepartmentList);
            dtDeptUpdate.TableName = "DepartmentDetail";

            string xmlDepartment;
            using (var sw = new System.IO.StringWriter())
            {
                dtDeptUpdate.WriteXml(sw);
                xmlDepartment = sw.ToString();
            }

            parameters.Add(new Parameter("@DepartmentDetail", xmlDepartment));


            // An empty string is sent when there are no process parameters, so the procedure
            // always receives @ProcessParameter.
            string processParamXml = "";

            if (obj.ProcessParameterList != null && obj.ProcessParameterList.Count > 0)
            {
                var dtParam = GlobalFunctionHelper.ToDataTable(obj.ProcessParameterList);
                dtParam.TableName = "ProcessParameter";

                using (var sw = new System.IO.StringWriter())
                {
                    dtParam.WriteXml(sw);
                    processParamXml =
                        sw.ToString();
                }
            }

            parameters.Add(new Parameter("@IsInspProcess", obj.IsInspProcess));
            parameters.Add(new Parameter("@IsInspSeq", obj.IsInspectionSeq));
            parameters.Add(new Parameter("@ReasonType", obj.ReasonType));
            parameters.Add(new Parameter("@ProcessParameter", processParamXml));
            parameters.Add(new Parameter("@MachineShopType", obj.MachineShopType));
            // The same fixed web access values as the insert are sent on every update.
            parameters.Add(new Parameter("@AccessForWeb", 1));
            parameters.Add(new Parameter("@WebPermitirCode", "LYT"));
            parameters.Add(new Parameter("@IsStockTransferReq", obj.IsStockTransferReq));
            parameters.Add(new Parameter("@IsFoundryReturn", obj.IsFoundryReturn));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// ProcessId is sent as its string form rather than as a Guid, so an empty id is still sent
        /// as text and is not left out.
        /// </summary>
        public async Task<DataTable> FetchProcessParameterMappingAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 7),
                new Parameter("@ProcessId", obj.ProcessId.ToString())
            };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_ProcessParameter", parameters);
        }

        /// <summary>
        /// IsDeleted comes from the request rather than being fixed, so the caller decides the flag
        /// value. DeletedOn is this process's local time.
        /// </summary>
        public async Task<int> DeleteProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 4),
                new Parameter("@IsDeleted", obj.IsDeleted),
                new Parameter("@DeletedBy", obj.UserId),
                new Parameter("@DeletedOn", DateTime.Now),
                new Parameter("@ProcessId", obj.ProcessId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Unblock uses selector 5 and also takes IsDeleted from the request, so the caller sets
        /// the flag for both block and unblock.
        /// </summary>
        public async Task<int> UnblockProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 5),
                new Parameter("@IsDeleted", obj.IsDeleted),
                new Parameter("@ProcessId", obj.ProcessId)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);
        }

        public async Task<int> UpdateProcessMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 3),
                new Parameter("@ProcessName", obj.ProcessName),
                new Parameter("@Remarks", obj.Remarks),
                new Parameter("@ModifiedBy", obj.UserId),
                new Parameter("@ModifiedOn", DateTime.Now),
                new Parameter("@ProcessId", obj.ProcessId),
                new Parameter("@processSequence", obj.SequenceNo),

                new Parameter("@OtherProcessId", obj.OtherProcessId),
                new Parameter("@OtherSerialNo", obj.OtherSerialNo),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Looks a process up by name, by id, by both, or by neither. An empty value of either kind
        /// leaves that filter out.
        /// </summary>
        public async Task<DataTable> FetchProcessNameByIdAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 8),

            };

            if (!string.IsNullOrEmpty(obj.ProcessName))
                parameters.Add(new Parameter("@ProcessName", obj.ProcessName));

            if (obj.ProcessId != Guid.Empty)
                parameters.Add(new Parameter("@ProcessId", obj.ProcessId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }

        /// <summary>
        /// Any nonzero status becomes true, as in the other bool checks on Process_Master.
        /// </summary>
        public async Task<bool> CheckMenuNameExistAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 31),
                new Parameter("@MenuName", obj.MenuName)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            var result = await dbContext.GetResultFromReturnParameterAsync("Process_Master", parameters, CommandType.StoredProcedure);

            return Convert.ToBoolean(result);
        }

        #endregion

        #region UOM

        /// <summary>
        /// FetchUOM and FetchUOMDetailsAsync differ only in the selector they send, 6 and 2.
        /// </summary>
        public async Task<DataTable> FetchUOM()
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 6)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "UOM_Master", parameters);
        }

        /// <summary>
        /// IsDeleted is taken from the request even on insert. CreatedOn is this process's local
        /// time.
        /// </summary>
        public async Task<int> InsertUOMMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 1),
                new Parameter("@UOM", obj.UOM),
                new Parameter("@UQCId", obj.UqcId),
                new Parameter("@Remarks", obj.Remarks),
                new Parameter("@IsDeleted", obj.IsDeleted),
                new Parameter("@CreatedBy", obj.UserId),
                new Parameter("@CreatedOn", DateTime.Now),
                new Parameter("@IsWholeNumber", obj.IsWholeNumber)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("UOM_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates a unit by UOMId, again sending IsDeleted from the request.
        /// </summary>
        public async Task<int> UpdateUOMMasterAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 3),
                new Parameter("@UOM", obj.UOM),
                new Parameter("@UQCId", obj.UqcId),
                new Parameter("@Remarks", obj.Remarks),
                new Parameter("@IsDeleted", obj.IsDeleted),
                new Parameter("@ModifiedBy", obj.UserId),
                new Parameter("@ModifiedOn", DateTime.Now),
                new Parameter("@UOMId", obj.UOMId),
                new Parameter("@IsWholeNumber", obj.IsWholeNumber)
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("UOM_Master", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> FetchUOMDetailsAsync()
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 2)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "UOM_Master", parameters);
        }

        /// <summary>
        /// The delete sends the caller's IsDeleted value with selector 4, and
        /// UnblockUOMDetailsAsync sends it with selector 5.
        /// </summary>
        public async Task<int> DeleteUOMDetailsAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 4),
                new Parameter("@IsDeleted", obj.IsDeleted),
                new Parameter("@UOMId", obj.UOMId),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("UOM_Master", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Returns the raw status for the unit name check; the caller decides what each value
        /// means.
        /// </summary>
        public async Task<int> CheckUOMExistsAsync(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 7),
                new Parameter("@UOM", obj.UOM),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("UOM_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reports only whether the call completed, not what the procedure returned.
        /// </summary>
        public async Task<int> UnblockUOMDetailsAsync(CustomerMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 5),
                    new Parameter("@IsDeleted", obj.IsDeleted),
                    new Parameter("@UOMId", obj.UOMId),
                };

                var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                // The procedure's RETURN status is discarded. Whenever the call completes the
                // method returns 1, whatever status the procedure set.
                await dbContext.GetResultFromReturnParameterAsync("UOM_Master", parameters, CommandType.StoredProcedure);
                return 1;
            }
            catch
            {
                // Any exception becomes -1, so a connection failure and an error raised inside the
                // procedure look the same to the caller, and the exception itself is not passed
                // on.
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Sends contactId and EntityId to SP_Customer_Master with selector 61 and returns the raw
        /// status; the caller interprets it.
        /// </summary>
        public async Task<int> CheckDelete(CustomerMasterRequestContext obj)
        {

            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 61),
                new Parameter("@contactId", obj.contactId),
                new Parameter("@EntityId", obj.EntityId),
            };

            var returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("SP_Customer_Master", parameters, CommandType.StoredProcedure);
        }


        public async Task<DataTable> Fetch_ProductionProcessMapping_With_ProcessName_Employee(CustomerMasterRequestContext obj)
        {
            var parameters = new List<Parameter>
            {
                new Parameter("@Parameter", 20),
            };

            if (obj.ProcessId != Guid.Empty)
            {
                parameters.Add(new Parameter("@ProcessId", obj.ProcessId));
            }
            
            if (obj.ReferenceId > 0)
            {
                parameters.Add(new Parameter("@EmpReferenceId", obj.ReferenceId));
            }
            if (obj.ProdProcessMappingId != Guid.Empty)
            {
                parameters.Add(new Parameter("@ProdProcessMappingId", obj.ProdProcessMappingId));
            }
            if (obj.ReferenceType >= 0)
            {
                parameters.Add(new Parameter("@ReferenceType", obj.ReferenceType));
            }

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Process_Master", parameters);
        }
    }
}
