/*
 * Wraps stored-procedure calls for a test-certificate register. It lists certificates page by page
 * with a matching count, exports the same filtered set without paging, and sends a delete for one
 * certificate. It also runs lookups for invoices, grades, TC numbers, casting and metal min/max
 * values, elements, microstructure grade properties, heat-treatment cycles, company rows and
 * custom labels. Most calls target TestCertficate or TCRegister and are told apart only by the
 * @Parameter code, which means something different in each procedure. Each method builds a fresh
 * parameter list from the request and returns the dbContext result directly.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class TestCertificateRegisterRepository : BaseRepository
    {
        #region CONSTRUCTOR
        public TestCertificateRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion
        public async Task<DataTable> Fetch_Invoiceno_forTCRegisterAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",29),
                   new Parameter("@EntityId",obj.EntityId),
                   new Parameter("@DateFrom",obj.DateFrom),
                   new Parameter("@DateTo",obj.DateTo),
                };
                // A null or empty plant string leaves the plant filter off the call.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches grades for one entity under code 30. No dates or plant values are sent.
        /// </summary>
        public async Task<DataTable> Fetch_Grade_ForTCRegisterAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",30),
                   new Parameter("@EntityId",obj.EntityId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches TC numbers under code 7, using the same entity, date and optional plant inputs
        /// as the invoice lookup.
        /// </summary>
        public async Task<DataTable> FetchTCNoAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter", 7),
                    new Parameter("@EntityId", obj.EntityId),
                    new Parameter("@DateFrom", obj.DateFrom),
                    new Parameter("@DateTo", obj.DateTo),
                };
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page of the register from TCRegister under code 1. Paging values,
        /// InitialLoad, dates, Active and entity are always sent, and each remaining filter is
        /// added only when it holds a usable value.
        /// </summary>
        public async Task<DataTable> Fetch_AllRecordAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>() {
                   new Parameter("@Parameter",1),
                   new Parameter("@PageNumber",obj.PageNumber),
                   new Parameter("@PageSize",obj.PageSize),
                   new Parameter("@InitialLoad",obj.InitialLoad),
                   new Parameter("@DateFrom",obj.DateFrom),
                   new Parameter("@DateTo",obj.DateTo),
                   new Parameter("@Active",obj.Active),
                   new Parameter("@EntityId",obj.EntityId)
                };

                // Guid.Empty means no customer filter.
                if (obj.CustomerId != System.Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                // InvoiceNo is sent under the name @InvoiceId, and only when it is positive. A
                // value of 0 or a negative number leaves invoices unfiltered.
                if (obj.InvoiceNo > 0)
                    parameters.Add(new Parameter("@InvoiceId", obj.InvoiceNo));
                // A TC number of "0" is handled the same as an empty one and is not sent. Any
                // other non-empty text is passed as given.
                if (!string.IsNullOrEmpty(obj.TCNo) && obj.TCNo != "0")
                    parameters.Add(new Parameter("@TCNo", obj.TCNo));
                // MetalId here and SeriesId below act as filters only when they are greater than
                // zero.
                if (obj.MetalId > 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalId));
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                // Heat number and heat code are each sent only when non-empty, and independently
                // of each other.
                if (!string.IsNullOrEmpty(obj.HeatNo))
                    parameters.Add(new Parameter("@HeatNo", obj.HeatNo));
                if (!string.IsNullOrEmpty(obj.HeatCode))
                    parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                if (obj.SeriesId > 0)
                    parameters.Add(new Parameter("@SeriesId", obj.SeriesId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TCRegister", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Fetch_TotalRecordsAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>() {
                   new Parameter("@Parameter",2),
                   new Parameter("@DateFrom",obj.DateFrom),
                   new Parameter("@DateTo",obj.DateTo),
                   new Parameter("@EntityId",obj.EntityId)
                };

                if (!string.IsNullOrEmpty(obj.HeatNo))
                    parameters.Add(new Parameter("@HeatNo", obj.HeatNo));
                if (!string.IsNullOrEmpty(obj.HeatCode))
                    parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                if (obj.CustomerId != System.Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                if (obj.InvoiceNo > 0)
                    parameters.Add(new Parameter("@InvoiceId", obj.InvoiceNo));
                if (!string.IsNullOrEmpty(obj.TCNo) && obj.TCNo != "0")
                    parameters.Add(new Parameter("@TCNo", obj.TCNo));
                if (obj.MetalId > 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalId));
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                if (obj.SeriesId > 0)
                    parameters.Add(new Parameter("@SeriesId", obj.SeriesId));

                // The return-value parameter is named @RETURN_VALUE here and appended after all
                // inputs. The procedure's RETURN value comes back as the int count.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("TCRegister", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> Delete_selectedTCNoAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",16),
                   new Parameter("@TCId",obj.TCId),
                   new Parameter("@IsDeleted",obj.IsDeleted),
                   new Parameter("@DeletedBy",obj.UserId)
                };
                // The return-value parameter is added after the three inputs, so the caller
                // receives the procedure's RETURN value rather than rows.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("TestCertficate", parameters, CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchTestCertificateForExportAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",3),
                   new Parameter("@DateFrom",obj.DateFrom),
                   new Parameter("@DateTo",obj.DateTo),
                   new Parameter("@Active",obj.Active),
                   new Parameter("@EntityId",obj.EntityId)
                };

                if (!string.IsNullOrEmpty(obj.HeatNo))
                    parameters.Add(new Parameter("@HeatNo", obj.HeatNo));
                if (!string.IsNullOrEmpty(obj.HeatCode))
                    parameters.Add(new Parameter("@HeatCode", obj.HeatCode));
                if (obj.CustomerId != System.Guid.Empty)
                    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
                if (obj.InvoiceNo > 0)
                    parameters.Add(new Parameter("@InvoiceId", obj.InvoiceNo));
                if (!string.IsNullOrEmpty(obj.TCNo) && obj.TCNo != "0")
                    parameters.Add(new Parameter("@TCNo", obj.TCNo));
                if (obj.MetalId > 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalId));
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                if (obj.SeriesId > 0)
                    parameters.Add(new Parameter("@SeriesId", obj.SeriesId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TCRegister", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataSet> FetchTestCertificateReportAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",25),
                    new Parameter("@TCId",obj.TCId),
                    new Parameter("@Active", obj.Active),
                    new Parameter("@DisplayOAInTc", obj.DisplayOAInTc),
                    new Parameter("@EntityId", obj.EntityId),
                };
                if (obj.GradeId > 0)
                    parameters.Add(new Parameter("@GradeId", obj.GradeId));

                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches heat-treatment data for a certificate under code 26, keyed by TCId and TCDate.
        /// Both are sent unconditionally.
        /// </summary>
        public async Task<DataTable> FetchHeatTreatmentCycleAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",26),
                   new Parameter("@TCId",obj.TCId),
                   new Parameter("@TCDate",obj.TCDate)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchCompanyByEntityIdAsync(int entityId)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",27),
                   new Parameter("@EntityID",entityId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches casting min/max values under code 8 with CastingID, MetalId and TCDate. All
        /// three are sent unconditionally, including a Guid.Empty casting id.
        /// </summary>
        public async Task<DataSet> FetchCastingMinMaxForTCAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 8),
                   new Parameter("@CastingID", obj.CastingId),
                   new Parameter("@MetalId", obj.MetalId),
                   new Parameter("@TCDate", obj.TCDate),
                };
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches metal-level min/max values under code 3 on TestCertficate, sending only MetalId
        /// and TCDate. This code 3 belongs to a different procedure from the export's code 3 on
        /// TCRegister.
        /// </summary>
        public async Task<DataSet> FetchMetalMinMaxForTCAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 3),
                   new Parameter("@MetalId", obj.MetalId),
                   new Parameter("@TCDate", obj.TCDate),
                };
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "TestCertficate", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no input and sends code 11 to SP_ElementMaster; the whole DataSet is returned.
        /// </summary>
        public async Task<DataSet> FetchElementsAsync()
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 11),
                };
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SP_ElementMaster", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches microstructure grade properties for a metal under code 1. The casting filter is
        /// added only for a non-empty CastingId.
        /// </summary>
        public async Task<DataTable> FetchMicrostructureGradePropertyAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 1),
                   new Parameter("@MetalId", obj.MetalId)
                };
                if (obj.CastingId != System.Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MicrostructureGradeProperty", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchTCMicrostructureGradePropertyAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 2),
                   new Parameter("@MetalId", obj.MetalId)
                };
                if (obj.CastingId != System.Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MicrostructureGradeProperty", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches custom label text for an entity under code 4 on CustomLabelTextMaster, taking a
        /// bare entity id.
        /// </summary>
        public async Task<DataTable> FetchCustomLabelTextAsync(int entityId)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter", 4),
                   new Parameter("@EntityID", entityId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "CustomLabelTextMaster", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches cycle names for a metal under code 8 on Sp_HeatTreatmentCycle. MetalId is sent
        /// even when it is 0.
        /// </summary>
        public async Task<DataTable> FetchHeatTreatmentCycleNamesAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",8),
                   new Parameter("@MetalId",obj.MetalId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches cycle details for one certificate and one cycle under code 10. TCId and CycleId
        /// are both sent unconditionally.
        /// </summary>
        public async Task<DataTable> FetchHeatTreatmentCycleDetailsAsync(TestCertificateRegisterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                   new Parameter("@Parameter",10),
                   new Parameter("@TCId",obj.TCId),
                   new Parameter("@CycleId",obj.CycleId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
