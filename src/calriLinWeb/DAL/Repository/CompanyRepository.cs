/*
 * Reads and writes company records through a shared DbContext, mostly by calling the
 * Company_Master stored procedure with a numeric @Parameter value that differs per method (4 for
 * detail, 8 for insert, 2 for update, 9 for delete). Single-company lookups go through the
 * context's generic Get, while the list lookup calls a separate lookup procedure. Insert and
 * update build one flat list of scalar parameters from a CompanyRequestContext, attach child
 * collections (bank rows, image paths, image deletions, PT details) as XML strings produced by
 * DataTable.WriteXml, and return the int read from the procedure's return value. Delete opens its
 * own SqlConnection instead of going through the context's helpers and reports the outcome as 1 or
 * -1.
 */
using DAL.Entities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Internal, so only code in the same assembly can construct it; every method except
    /// DeleteCompanyAsync queries through the dbContext field inherited from BaseRepository.
    /// </summary>
    internal class CompanyRepository : BaseRepository
    {
        /// <summary>
        /// The context given here is the one the query methods run through; DeleteCompanyAsync only
        /// borrows its connection string.
        /// </summary>
        public CompanyRepository(DAL.DbContext dbContext) : base(dbContext) { }

        /// <summary>
        /// Loads one Company by its entity id through the context's generic Get&lt;Company&gt;.
        /// </summary>
        public DAL.Entities.Company GetCompany(int entityId)
        {
            return dbContext.Get<Company>(entityId);
        }
        /// <summary>
        /// Overload that takes a filter expression instead of an id; the expression is passed to
        /// the context as a tree and is not compiled here, so the context decides how to evaluate
        /// it.
        /// </summary>
        public DAL.Entities.Company GetCompany(System.Linq.Expressions.Expression<Func<Company, bool>> predicate)
        {
            return dbContext.Get<Company>(predicate);
        }

        public DataTable GetCompanyDetail(int entityId)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@EntityId", entityId),
                new Parameter("@Parameter", 4),
            };
            return dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Company_Master", parameters);
        }

        /// <summary>
        /// Lists companies from the SP_PurchaseItem_Lookups procedure rather than Company_Master,
        /// mapping each row to the caller-chosen T.
        /// </summary>
        public async Task<IEnumerable<T>> GetAllCompany<T>() where T : class
        {
            var paremeters = new List<Parameter>()
            {
                new Parameter("@parameter", 8)
            };

            // ConfigureAwait(false) lets the continuation run without returning to a captured
            // synchronization context.
            return await dbContext.GetAllAsync<T>("SP_PurchaseItem_Lookups", paremeters, System.Data.CommandType.StoredProcedure).ConfigureAwait(false);
        }


        public async Task<int> InsertDataAsync(DAL.Models.CompanyRequestContext obj)
        {
            try
            {
                // The @Parameter value 8 is what separates this Company_Master call from the
                // update, detail and delete calls on the same procedure; each name here must match
                // a parameter the procedure declares.
                var parameters = new List<Parameter>()
                {
                        new Parameter("@Parameter",8),
                        new Parameter("@NameOfOrganization",obj.NameOfOrganization),
                        new Parameter("@Address",obj.Address),
                        new Parameter("@AddLine2",obj.Address2),
                        new Parameter("@Area",obj.Area),
                        new Parameter("@Pincode",obj.Pincode),
                        new Parameter("@City",obj.City),
                        new Parameter("@State",obj.State),
                        new Parameter("@CityID",obj.CityID),
                        new Parameter("@StateID",obj.StateID),
                        new Parameter("@ContactNo",obj.ContactNo),
                        new Parameter("@WebsiteAddress ",obj.WebsiteAddress),
                        new Parameter("@ContactPersonName",obj.ContactPersonName),
                        new Parameter("@MobileNo",obj.MobileNo),
                        new Parameter("@FaxNo",obj.FaxNo),
                        new Parameter("@TAXNo1",obj.TAXNo1),
                        new Parameter("@TAXNo2",obj.TAXNo2),
                        new Parameter("@TAXNo3",obj.TAXNo3),
                        new Parameter("@TAXNo4",obj.TAXNo4),
                        new Parameter("@TAXNo5",obj.TAXNo5),
                        new Parameter("@TAXNo6",obj.TAXNo6),
                        new Parameter("@TAXNo7",obj.TAXNo7),
                        new Parameter("@TAXNo8",obj.TAXNo8),
                        new Parameter("@Range",obj.Range),
                        new Parameter("@Devision",obj.Devision),
                        new Parameter("@CommisioneRate",obj.CommisioneRate),
                        new Parameter("@CommisioneRateAddress",obj.CommisioneRateAddress),
                        new Parameter("@BinNo",obj.BinNo),
                        new Parameter("@IECCode",obj.IECCode),
                        new Parameter("@BranchCode",obj.BranchCode),
                        new Parameter("@UT1BondNo",obj.UT1BondNo),
                        new Parameter("@UT1Date",obj.UT1Date),
                        new Parameter("@UT1AcceptedBy",obj.UTAcceptedBy),
                        new Parameter("@RebateDate",obj.RebateDate),
                        new Parameter("@RebateEntryNo",obj.RebateEntryNo),
                        new Parameter("@FactoryStuffingPermissionNo",obj.FactoryStuffingPermissionNo),
                        new Parameter("@FileNo",obj.FileNo),
                        new Parameter("@GSTNo",obj.GSTNo),
                        new Parameter("@EPFNumber",obj.EPFNumber),
                        new Parameter("@EmpContributionType",obj.EmpContributionType),
                        new Parameter("@EmpContributionAmount",obj.EmpContributionAmount),
                        new Parameter("@EmployerContributionType",obj.EmployerContributionType),
                        new Parameter("@EmployerContributionAmount",obj.EmployerContributionAmount),
                        new Parameter("@IsIncInCTC",obj.IsIncInCTC),
                        new Parameter("@ModifiedBy",obj.ModifiedBy),
                        new Parameter("@ModifiedOn",obj.ModifiedOn),
                        new Parameter("@IsEDLIIncInCTCEPF",obj.IsEDLIIncInCTCEPF),
                        new Parameter("@IsIncAdminChargeInCTCEPF",obj.IsIncAdminChargeInCTCEPF),
                        new Parameter("@ESINumber",obj.ESINumber),
                        new Parameter("@ESIAmountRange",obj.ESIAmountRange),
                        new Parameter("@EmpContributionPerRate",obj.EmpContributionPerRate),
                        new Parameter("@EmployerContributionPerRate",obj.EmployerContributionPerRate),
                        new Parameter("@IsESIIncInCTC",obj.IsESIIncInCTC),
                        new Parameter("@IsEDLIIncInCTCESI",obj.IsEDLIIncInCTCESI),
                        new Parameter("@IsIncAdminChargeInCTCESI",obj.IsIncAdminChargeInCTCESI),
                        new Parameter("@PTNumber",obj.PTNumber),
                        new Parameter("@IsLWFApplicable",obj.IsLWFApplicable),
                        new Parameter("@LWFIsIncInCTC",obj.LWFIsIncInCTC),
                        new Parameter("@CurrentEntityId",obj.CurrentEntityId),

                };

                // Bank rows: a non-empty BankList takes precedence over the prebuilt dt_Bank
                // table, and if neither is present @Bank_Details is not sent at all.
                if (obj.BankList != null && obj.BankList.Count > 0)
                {
                    // ToDataTable turns the list into a DataTable so WriteXml can serialize it;
                    // the table must be named because DataTable.WriteXml throws when TableName is
                    // empty, and that name also becomes the element name of every row in the XML.
                    DataTable dtBank = GlobalFunctionHelper.ToDataTable(obj.BankList);
                    dtBank.TableName = "Bank_Details";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtBank.WriteXml(sw);
                        parameters.Add(new Parameter("@Bank_Details", sw.ToString()));
                    }
                }
                else if(obj.dt_Bank != null)
                {
                    // Unlike the image branch, dt_Bank is serialized even when it has zero rows,
                    // so an empty table still sends @Bank_Details.
                    using (StringWriter sw = new StringWriter())
                    {
                        // Renames the caller's own DataTable in place, so dt_Bank keeps the name
                        // Bank_Details after this call.
                        obj.dt_Bank.TableName = "Bank_Details";
                        obj.dt_Bank.WriteXml(sw);
                        parameters.Add(new Parameter("@Bank_Details", sw.ToString()));
                    }
                }

                // Image paths follow the same list-first, table-second order, but the table is
                // used only if it has at least one row.
                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    DataTable dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    dtImage.TableName = "ImagePath";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        string xmlImage = sw.ToString();
                        parameters.Add(new Parameter("@ImagePathDetails", xmlImage));
                    }
                }
                else if(obj.dtFileUploadImage != null && obj.dtFileUploadImage.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        obj.dtFileUploadImage.TableName = "ImagePath";
                        obj.dtFileUploadImage.WriteXml(sw);
                        string xmlImage = sw.ToString();
                        parameters.Add(new Parameter("@ImagePathDetails", xmlImage));
                    }
                }
                else
                {
                    // Sending an empty string keeps @ImagePathDetails present on every insert,
                    // whereas UpdateDataAsync leaves the parameter out in this case.
                    parameters.Add(new Parameter("@ImagePathDetails", ""));
                }

                // PT details come either from PTDetailList, serialized here, or from XMLPTDetail,
                // an already-formatted string that is passed through unchanged; if both are absent
                // or empty, @PTDetail is not sent.
                if (obj.PTDetailList != null && obj.PTDetailList.Count > 0)
                {
                    DataTable dtPT = GlobalFunctionHelper.ToDataTable(obj.PTDetailList);
                    dtPT.TableName = "PTDetail";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtPT.WriteXml(sw);
                        parameters.Add(new Parameter("@PTDetail", sw.ToString()));
                    }
                }
                else if(!string.IsNullOrEmpty(obj.XMLPTDetail))
                {
                    parameters.Add(new Parameter("@PTDetail", obj.XMLPTDetail));
                }

                // DeleteCompanyBankList is forwarded as a raw string only when it is non-empty, in
                // whatever format the procedure expects.
                if (!string.IsNullOrEmpty(obj.DeleteCompanyBankList))
                    parameters.Add(new Parameter("@DeleteCompanyBankList", obj.DeleteCompanyBankList));

                // Only the insert sends @Created_By, taken from UserId, in addition to the
                // ModifiedBy value already in the list.
                parameters.Add(new Parameter("@Created_By", obj.UserId));
                // A ReturnValue-direction parameter receives the integer the procedure RETURNs;
                // GetResultFromReturnParameterAsync runs Company_Master with this list and yields
                // that int, which is returned unchanged.
                Parameter returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Company_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                // Rethrows any error from building the parameters or running the call, so failures
                // reach the caller as exceptions instead of being turned into a return code as
                // DeleteCompanyAsync does.
                throw ex;
            }
        }
        public async Task<int> UpdateDataAsync(DAL.Models.CompanyRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                        new Parameter("@Parameter",2),
                        new Parameter("@NameOfOrganization",obj.NameOfOrganization),
                        new Parameter("@Address",obj.Address),
                        new Parameter("@AddLine2",obj.Address2),
                        new Parameter("@Area",obj.Area),
                        new Parameter("@Pincode",obj.Pincode),
                        new Parameter("@City",obj.City),
                        new Parameter("@State",obj.State),
                        new Parameter("@CityID",obj.CityID),
                        new Parameter("@StateID",obj.StateID),
                        new Parameter("@ContactNo",obj.ContactNo),
                        new Parameter("@WebsiteAddress ",obj.WebsiteAddress),
                        new Parameter("@ContactPersonName",obj.ContactPersonName),
                        new Parameter("@MobileNo",obj.MobileNo),
                        new Parameter("@FaxNo",obj.FaxNo),
                        new Parameter("@TAXNo1",obj.TAXNo1),
                        new Parameter("@TAXNo2",obj.TAXNo2),
                        new Parameter("@TAXNo3",obj.TAXNo3),
                        new Parameter("@TAXNo4",obj.TAXNo4),
                        new Parameter("@TAXNo5",obj.TAXNo5),
                        new Parameter("@TAXNo6",obj.TAXNo6),
                        new Parameter("@TAXNo7",obj.TAXNo7),
                        new Parameter("@TAXNo8",obj.TAXNo8),
                        new Parameter("@GSTNo",obj.GSTNo),
                        new Parameter("@Range",obj.Range),
                        new Parameter("@Devision",obj.Devision),
                        new Parameter("@CommisioneRate",obj.CommisioneRate),
                        new Parameter("@CommisioneRateAddress",obj.CommisioneRateAddress),
                        new Parameter("@BinNo",obj.BinNo),
                        new Parameter("@IECCode",obj.IECCode),
                        new Parameter("@BranchCode",obj.BranchCode),
                        new Parameter("@UT1BondNo",obj.UT1BondNo),
                        new Parameter("@UT1Date",obj.UT1Date),
                        new Parameter("@UT1AcceptedBy",obj.UTAcceptedBy),
                        new Parameter("@RebateDate",obj.RebateDate),
                        new Parameter("@RebateEntryNo",obj.RebateEntryNo),
                        new Parameter("@FactoryStuffingPermissionNo",obj.FactoryStuffingPermissionNo),
                        new Parameter("@FileNo",obj.FileNo),
                        new Parameter("@EntityId",obj.EntityId),
                        new Parameter("@EPFNumber",obj.EPFNumber),
                        new Parameter("@EmpContributionType",obj.EmpContributionType),
                        new Parameter("@EmpContributionAmount",obj.EmpContributionAmount),
                        new Parameter("@EmployerContributionType",obj.EmployerContributionType),
                        new Parameter("@EmployerContributionAmount",obj.EmployerContributionAmount),
                        new Parameter("@IsIncInCTC",obj.IsIncInCTC),
                        new Parameter("@ModifiedBy",obj.ModifiedBy),
                        new Parameter("@ModifiedOn",obj.ModifiedOn),
                        new Parameter("@IsEDLIIncInCTCEPF",obj.IsEDLIIncInCTCEPF),
                        new Parameter("@IsIncAdminChargeInCTCEPF",obj.IsIncAdminChargeInCTCEPF),
                        new Parameter("@ESINumber",obj.ESINumber),
                        new Parameter("@EmpContributionPerRate",obj.EmpContributionPerRate),
                        new Parameter("@EmployerContributionPerRate",obj.EmployerContributionPerRate),
                        new Parameter("@IsESIIncInCTC",obj.IsESIIncInCTC),
                        new Parameter("@ESIAmountRange",obj.ESIAmountRange),
                        new Parameter("@IsEDLIIncInCTCESI",obj.IsEDLIIncInCTCESI),
                        new Parameter("@IsIncAdminChargeInCTCESI",obj.IsIncAdminChargeInCTCESI),
                        new Parameter("@LabourEmpAmount",obj.LabourEmpAmount),
                        new Parameter("@LabourEmployerAmount",obj.LabourEmployerAmount),
                        new Parameter("@PTNumber",obj.PTNumber),
                        new Parameter("@IsLWFApplicable",obj.IsLWFApplicable),
                        new Parameter("@LWFIsIncInCTC",obj.LWFIsIncInCTC),
                        new Parameter("@CurrentEntityId",obj.CurrentEntityId),

                };

                // Same precedence as the insert: BankList first, then dt_Bank even when it is
                // empty, and otherwise no @Bank_Details.
                if (obj.BankList != null && obj.BankList.Count > 0)
                {
                    DataTable dtBank = GlobalFunctionHelper.ToDataTable(obj.BankList);
                    dtBank.TableName = "Bank_Details";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtBank.WriteXml(sw);
                        parameters.Add(new Parameter("@Bank_Details", sw.ToString()));
                    }
                }
                else if (obj.dt_Bank != null)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        obj.dt_Bank.TableName = "Bank_Details";
                        obj.dt_Bank.WriteXml(sw);
                        parameters.Add(new Parameter("@Bank_Details", sw.ToString()));
                    }
                }

                // If neither source has new images, @ImagePathDetails is left out entirely here
                // rather than sent as an empty string.
                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    DataTable dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    dtImage.TableName = "ImagePath";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        string xmlImage = sw.ToString();
                        parameters.Add(new Parameter("@ImagePathDetails", xmlImage));
                    }
                }
                else if(obj.dtFileUploadImage != null && obj.dtFileUploadImage.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        obj.dtFileUploadImage.TableName = "ImagePath";
                        obj.dtFileUploadImage.WriteXml(sw);
                        string xmlImage = sw.ToString();
                        parameters.Add(new Parameter("@ImagePathDetails", xmlImage));
                    }
                }

                // Images to remove are sent as ImageDelete XML, again preferring a non-empty list
                // over a dtDeleteImage table that has rows; with neither, @ImageDelete is not
                // sent.
                if (obj.DeleteImageList != null && obj.DeleteImageList.Count > 0)
                {
                    DataTable dtDeleteImage = GlobalFunctionHelper.ToDataTable(obj.DeleteImageList);
                    dtDeleteImage.TableName = "ImageDelete";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtDeleteImage.WriteXml(sw);
                        parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                    }
                }
                else if(obj.dtDeleteImage != null && obj.dtDeleteImage.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        // Renames the caller's table in place, as is done with dt_Bank.
                        obj.dtDeleteImage.TableName = "ImageDelete";
                        obj.dtDeleteImage.WriteXml(sw);
                        parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                    }
                }


                // PT handling is the same as in the insert: a serialized list, otherwise a
                // non-empty prebuilt XML string, otherwise nothing.
                if (obj.PTDetailList != null && obj.PTDetailList.Count > 0)
                {
                    DataTable dtPT = GlobalFunctionHelper.ToDataTable(obj.PTDetailList);
                    dtPT.TableName = "PTDetail";

                    using (StringWriter sw = new StringWriter())
                    {
                        dtPT.WriteXml(sw);
                        parameters.Add(new Parameter("@PTDetail", sw.ToString()));
                    }
                }
                else if (!string.IsNullOrEmpty(obj.XMLPTDetail))
                {
                    parameters.Add(new Parameter("@PTDetail", obj.XMLPTDetail));
                }

                if (!string.IsNullOrEmpty(obj.DeleteCompanyBankList))
                    parameters.Add(new Parameter("@DeleteCompanyBankList", obj.DeleteCompanyBankList));
                // The return value is read the same way as in the insert; the method returns
                // whatever int the procedure hands back for the update.
                Parameter returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Company_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> DeleteCompanyAsync(DAL.Models.CompanyRequestContext obj)
        {
            try
            {
                using (SqlConnection con = new SqlConnection())
                {
                // Only the connection string is copied from the context's connection; the new
                // connection is opened separately below.
                con.ConnectionString = dbContext.GetConnection().ConnectionString;
                using (SqlDataAdapter da = new SqlDataAdapter())
                using (DataTable dt = new DataTable())
                using (SqlCommand cmd = new SqlCommand())
                {
                // The connection must be open before ExecuteNonQueryAsync runs; this Open call is
                // synchronous even though the method is async.
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "Company_Master";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Parameter", 9);
                cmd.Parameters.AddWithValue("@Entityid", obj.EntityId);
                cmd.Parameters.AddWithValue("@IsDeleted", obj.Isdeleted);
                // The affected-row count this call returns is discarded; success depends only on
                // whether an exception was thrown.
                await cmd.ExecuteNonQueryAsync();
                cmd.Parameters.Clear();
                // The using blocks dispose the command and the connection on every exit path, so
                // the connection is also released when an exception skips this Close.
                con.Close();
                return 1;
                }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a bad connection string or an error raised inside the
                // procedure, becomes -1, and the exception itself does not reach the caller.
                return -1;
            }
        }

    }
}
