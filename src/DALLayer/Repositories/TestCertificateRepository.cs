/*
 * Wraps the test-certificate stored procedures. Each method copies selected fields of a
 * TestCertificateRequestContext into a Parameter list, runs a procedure through the inherited
 * dbContext, and returns a DataTable, a DataSet or an integer result. Several procedures are
 * shared by many methods, TestCertficate most of all. Sent as @Parameter, the int cast of a Method
 * value is what distinguishes one call from another. Optional fields are omitted when unset rather
 * than sent empty. The save and update methods also flatten the item and reading lists into XML
 * strings, so a whole certificate goes to the database in one call along with its child rows.
 */
using Dapper;
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// TestCertificate Repository
    /// </summary>
    class TestCertificateRepository : BaseRepository
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        public TestCertificateRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Fetch TC Dispatch Details
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        #region Fetch_TCDispatchDetails

        public async Task<DataTable> Fetch_TCDispatchDetailsAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // @Parameter carries the Method code that separates this query from the other
                // calls to the shared TestCertficate procedure. All four lookup keys are sent
                // unconditionally, even when they are unset.
                parameters.Add(new Parameter("@Parameter", (int)Method.Fetch_TCDispatchDetails));
                parameters.Add(new Parameter("@Tcid", obj.TestCertificateId));
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                // The request's DispatchId is sent under the name @InvoiceId.
                parameters.Add(new Parameter("@InvoiceId", obj.DispatchId));
                parameters.Add(new Parameter("@Gradeid", obj.MetalId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Looks up invoice data for one dispatch and reads only DispatchId from the request.
        /// </summary>
        public async Task<DataTable> FetchInvoiceNoAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.FetchInvoiceNo) };
                parameters.Add(new Parameter("@DispatchID", obj.DispatchId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads metal data for one certificate, keyed by TestCertificateId.
        /// </summary>
        public async Task<DataTable> FetchMetalNameAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.FetchMetalName) };
                parameters.Add(new Parameter("@TCId", obj.TestCertificateId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Lists templates for an entity from Template_Master. Compare
        /// Fetch_TemplateDetailsFormTemplateIdAsync, which selects by a single TemplateId instead.
        /// </summary>
        public async Task<DataTable> Fetch_TemplateDetailsAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)Method.Fetch_TemplateDetails));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Template_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Fetches dispatch slip numbers for a customer within an entity from the Dispatch
        /// procedure.
        /// </summary>
        public async Task<DataTable> Fetch_dispatchslipno_forTCAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_dispatchslipno_forTC) };
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // PlantIdString is sent only when it has text. Both null and empty leave
                // @PlantIdString out of the call.
                if (!string.IsNullOrEmpty(obj.PlantIdString)) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> Fetch_Grade_ForTCAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)Method.Fetch_Grade_ForTC));
                parameters.Add(new Parameter("@PageType", obj.PageType));
                parameters.Add(new Parameter("@InvoiceId", obj.DispatchId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> Fetch_dispatchDate_forTCAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_dispatchDate_forTC) };
                parameters.Add(new Parameter("@Dispatch_id", obj.DispatchId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Dispatch", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> FetchHeatPropertyByHeatNoAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.FetchHeatPropertyByHeatNo) };
                // With a null or empty HeatNo, only @Parameter is sent, so the lookup runs with no
                // batch number at all.
                if (!string.IsNullOrEmpty(obj.HeatNo)) parameters.Add(new Parameter("@BatchNo", obj.HeatNo));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataSet> FetchTCReadingAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.FetchTCReading) };
                parameters.Add(new Parameter("@TCId", obj.TestCertificateId));
                if (!string.IsNullOrEmpty(obj.Grade)) parameters.Add(new Parameter("@FormName", obj.Grade));

                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataSet> FetchCastingWisePropertyAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)Method.FetchCastingWiseProperty));
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
                parameters.Add(new Parameter("@GradeId", obj.MetalId));

                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "CastingWise_GradeProprty", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Lists heat-treatment cycles for a metal from Sp_HeatTreatmentCycle.
        /// </summary>
        public async Task<DataTable> Fetch_CycleName_IDAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_CycleName_ID) };
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends the IsHeatwise, CastCodeEnable and DisplayOAInTc flags along with the dispatch and
        /// the metal. Every result set comes back as a DataSet.
        /// </summary>
        public async Task<DataSet> Fetch_DispatchDetailsAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)Method.Fetch_DispatchDetails));
                parameters.Add(new Parameter("@IsHeatwise", obj.IsHeatwise));
                parameters.Add(new Parameter("@CastCodeEnable", obj.CastCodeEnable));
                parameters.Add(new Parameter("@DispatchID", obj.DispatchId));
                parameters.Add(new Parameter("@DisplayOAInTc", obj.DisplayOAInTc));
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
                // Guid.Empty means no casting. A request whose CastingId is left at its default
                // omits @CastingId, while any other Guid is passed on to the procedure.
                if(obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));

                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Inserts a certificate and its child rows in a single TestCertficate call. It returns the
        /// int produced through the ReturnValue parameter.
        /// </summary>
        public async Task<int> Save_Test_CertificateAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)Method.Save_Test_Certificate));
                parameters.Add(new Parameter("@TCNo", obj.TCNumber));
                // Here InvoiceNo feeds @InvoiceId, whereas the fetch methods use DispatchId for
                // that name.
                parameters.Add(new Parameter("@InvoiceId", obj.InvoiceNo));
                parameters.Add(new Parameter("@MetalID", obj.MetalId));
                parameters.Add(new Parameter("@TCDate", obj.TCDate));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                // CreatedOn and ModifiedOn each read DateTime.Now separately. Both are local
                // server time and can differ by a few ticks.
                parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                parameters.Add(new Parameter("@ModifiedOn", DateTime.Now));
                if (!string.IsNullOrEmpty(obj.EntryNo)) parameters.Add(new Parameter("@EntryNo", obj.EntryNo));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                // Null Remarks and CycleName become empty strings, so these two parameters are
                // always sent with a value. EntryNo, Temp and SpecimanSize, by contrast, are
                // dropped when null or empty.
                parameters.Add(new Parameter("@Remarks", obj.Remarks ?? ""));
                parameters.Add(new Parameter("@Cycle", obj.CycleName ?? ""));
                parameters.Add(new Parameter("@TemplateId", obj.TemplateId));
                if (!string.IsNullOrEmpty(obj.Temp)) parameters.Add(new Parameter("@Temp", obj.Temp));
                if (!string.IsNullOrEmpty(obj.SpecimanSize)) parameters.Add(new Parameter("@Speciman_Size", obj.SpecimanSize));
                parameters.Add(new Parameter("@JoulesMin", obj.JoulesMin));
                parameters.Add(new Parameter("@JoulesAvg", obj.JoulesAvg));
                // SeriesType is sent as @SeriesId and PlantID as @PlantId. The update path sends
                // neither of them.
                parameters.Add(new Parameter("@SeriesId", obj.SeriesType));
                parameters.Add(new Parameter("@PlantId", obj.PlantID));

                // Each child list is serialised only when it has at least one entry. A null or
                // empty list means the matching XML parameter is not sent at all.
                if (obj.TCItemList != null && obj.TCItemList.Count > 0)
                {
                    // DataTable.WriteXml names each row element after TableName. The procedure
                    // therefore receives one TC_Item element per item, with the columns built by
                    // GlobalFunctionHelper.ToDataTable as child elements.
                    DataTable dtTCItem = GlobalFunctionHelper.ToDataTable(obj.TCItemList);
                    dtTCItem.TableName = "TC_Item";

                    // The StringWriter is disposed right after its text is copied into the
                    // parameter, so the XML lives on only as a string.
                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtTCItem.WriteXml(sw);
                        parameters.Add(new Parameter("@TC_Item", sw.ToString()));
                    }
                }

                if (obj.ChemHeatReadingList != null && obj.ChemHeatReadingList.Count > 0)
                {
                    DataTable dtChemReading = GlobalFunctionHelper.ToDataTable(obj.ChemHeatReadingList);
                    // All three reading lists name their table Reading, so their XML has the same
                    // row element. Only the parameter names @ChemHeatReading, @MechHeatReading and
                    // @MicroHeatReading tell them apart.
                    dtChemReading.TableName = "Reading";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtChemReading.WriteXml(sw);
                        parameters.Add(new Parameter("@ChemHeatReading", sw.ToString()));
                    }
                }

                // Mechanical readings follow the same rule: they are skipped when null or empty
                // and otherwise written as Reading rows into @MechHeatReading.
                if (obj.MechHeatReadingList != null && obj.MechHeatReadingList.Count > 0)
                {
                    DataTable dtMechReading = GlobalFunctionHelper.ToDataTable(obj.MechHeatReadingList);
                    dtMechReading.TableName = "Reading";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtMechReading.WriteXml(sw);
                        parameters.Add(new Parameter("@MechHeatReading", sw.ToString()));
                    }
                }

                // Microstructure readings are handled the same way and go into @MicroHeatReading.
                if (obj.MicroHeatReadingList != null && obj.MicroHeatReadingList.Count > 0)
                {
                    DataTable dtMicroReading = GlobalFunctionHelper.ToDataTable(obj.MicroHeatReadingList);
                    dtMicroReading.TableName = "Reading";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtMicroReading.WriteXml(sw);
                        parameters.Add(new Parameter("@MicroHeatReading", sw.ToString()));
                    }
                }

                // With ReturnValue direction, this parameter carries no input. It is added last
                // and handed to GetResultFromReturnParameterAsync, whose int becomes this method's
                // result.
                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("TestCertficate", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<int> Update_Test_CertificateAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", (int)Method.Update_Test_Certificate));
                parameters.Add(new Parameter("@TCId", obj.TestCertificateId));
                parameters.Add(new Parameter("@TCNo", obj.TCNumber));
                parameters.Add(new Parameter("@InvoiceId", obj.InvoiceNo));
                // MetalId is sent twice, once as @MetalId and once as @GradeId.
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
                parameters.Add(new Parameter("@GradeId", obj.MetalId));
                parameters.Add(new Parameter("@TCDate", obj.TCDate));
                // The creation fields are sent on update too, carrying the current time and user
                // just as in the save path.
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                parameters.Add(new Parameter("@ModifiedOn", DateTime.Now));

                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (!string.IsNullOrEmpty(obj.EntryNo)) parameters.Add(new Parameter("@EntryNo", obj.EntryNo));
                parameters.Add(new Parameter("@TemplateId", obj.TemplateId));
                parameters.Add(new Parameter("@Remarks", obj.Remarks ?? ""));
                parameters.Add(new Parameter("@Cycle", obj.CycleName ?? ""));
                if (!string.IsNullOrEmpty(obj.Temp)) parameters.Add(new Parameter("@Temp", obj.Temp));
                if (!string.IsNullOrEmpty(obj.SpecimanSize)) parameters.Add(new Parameter("@Speciman_Size", obj.SpecimanSize));
                parameters.Add(new Parameter("@JoulesMin", obj.JoulesMin));
                parameters.Add(new Parameter("@JoulesAvg", obj.JoulesAvg));

                // Serialisation matches Save_Test_CertificateAsync: TC_Item rows for the items and
                // Reading rows for each reading list. Each list is skipped when it is null or
                // empty.
                if (obj.TCItemList != null && obj.TCItemList.Count > 0)
                {
                    DataTable dtTCItem = GlobalFunctionHelper.ToDataTable(obj.TCItemList);
                    dtTCItem.TableName = "TC_Item";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtTCItem.WriteXml(sw);
                        parameters.Add(new Parameter("@TC_Item", sw.ToString()));
                    }
                }
                if (obj.ChemHeatReadingList != null && obj.ChemHeatReadingList.Count > 0)
                {
                    DataTable dtChemReading = GlobalFunctionHelper.ToDataTable(obj.ChemHeatReadingList);
                    dtChemReading.TableName = "Reading";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtChemReading.WriteXml(sw);
                        parameters.Add(new Parameter("@ChemHeatReading", sw.ToString()));
                    }
                }
                if (obj.MechHeatReadingList != null && obj.MechHeatReadingList.Count > 0)
                {
                    DataTable dtMechReading = GlobalFunctionHelper.ToDataTable(obj.MechHeatReadingList);
                    dtMechReading.TableName = "Reading";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtMechReading.WriteXml(sw);
                        parameters.Add(new Parameter("@MechHeatReading", sw.ToString()));
                    }
                }
                if (obj.MicroHeatReadingList != null && obj.MicroHeatReadingList.Count > 0)
                {
                    DataTable dtMicroReading = GlobalFunctionHelper.ToDataTable(obj.MicroHeatReadingList);
                    dtMicroReading.TableName = "Reading";

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        dtMicroReading.WriteXml(sw);
                        parameters.Add(new Parameter("@MicroHeatReading", sw.ToString()));
                    }
                }
                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                // Calls the same procedure as the save path. The two calls differ in their
                // @Parameter code and in the keys they send.
                return await dbContext.GetResultFromReturnParameterAsync("TestCertficate", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> Fetch_ProductionDetailsAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_ProductionDetails) };
                // DateTime.MinValue, the default for an unset DateTime, is treated as no date. A
                // zero EntityId and an empty PlantIdString are omitted in the same way, so a fully
                // empty request sends only @Parameter.
                if (obj.DispatchDate != DateTime.MinValue) parameters.Add(new Parameter("@ProductionDate", obj.DispatchDate));
                if (obj.EntityId != 0) parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (!string.IsNullOrEmpty(obj.PlantIdString)) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Lists certificate number series, with each filter optional.
        /// </summary>
        public async Task<DataTable> Fetch_SeriesAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_Series) };
                if (obj.SeriesType != 0) parameters.Add(new Parameter("@SeriesType", obj.SeriesType));
                if (obj.EntityId != 0) parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (!string.IsNullOrEmpty(obj.PlantIdString)) parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                // PlantID goes out as @pi_PlantID, separately from the PlantIdString filter, so
                // one call can send both.
                if (obj.PlantID != 0) parameters.Add(new Parameter("@pi_PlantID", obj.PlantID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Selects one template by TemplateId from Template_Master. TemplateId is always sent, even
        /// when it is unset.
        /// </summary>
        public async Task<DataTable> Fetch_TemplateDetailsFormTemplateIdAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_TemplateDetailsFormTemplateId), new Parameter("@TemplateId", obj.TemplateId) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Template_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> Fetch_JoulesTemp_LastDetailAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_JoulesTemp_LastDetail), new Parameter("@Metalid", obj.MetalId)};
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Heat-treatment rows for a dispatch, metal and cycle come from Sp_HeatTreatmentCycle. As
        /// in Fetch_DispatchDetailsAsync, CastingId is added only when it is not Guid.Empty.
        /// </summary>
        public async Task<DataTable> Fetch_TC_HeatTreatment_DetailsAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_TC_HeatTreatment_Details), new Parameter("@DispatchID", obj.DispatchId), new Parameter("@MetalId", obj.MetalId), new Parameter("@CycleId", obj.CycleId)};

                if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", obj.CastingId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> Fetch_TC_HeatTreatment_Details_EditTimeAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Fetch_TC_HeatTreatment_Details_EditTime), new Parameter("@TCId", obj.TestCertificateId), new Parameter("@CycleId", obj.CycleId) };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<int> Delete_TCPropertyDetailsAsync(TestCertificateRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>() { new Parameter("@Parameter", (int)Method.Delete_TCPropertyDetails), new Parameter("@tcid", obj.TestCertificateId) };


                Parameter returnParameter = new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("TestCertficate", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion
    }
}
