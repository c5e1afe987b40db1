/*
 * Builds parameter lists for the Invoice_Series stored procedure and passes them to the shared
 * dbContext, with one method per operation. The integer sent as @Parameter selects the operation.
 * Read methods return the procedure's rows as a DataTable through GetTabularResultAsync. Save,
 * delete and check methods add an @RETURN_VALUE parameter and return the procedure's integer
 * return code through GetResultFromReturnParameterAsync. Optional values are added only when they
 * pass a check, so an unset id or type is left out of the call rather than sent as 0 or -1. The
 * save method also packs the apply-date history into an XML string.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace DAL
{
    internal class SeriesMasterRepository : BaseRepository
    {
        /// <summary>
        /// The context is handed to the base class, which exposes it as dbContext to every method
        /// below.
        /// </summary>
        public SeriesMasterRepository(DbContext dbContext) : base(dbContext)
        { }
        public async Task<DataTable> FetchInvoiceSeriesAllDetailsAsync(SeriesMasterRequestContext obj)//get data
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",2),
                    new Parameter("@EntityId", obj.EntityID)
                };
                // A SeriesId of 0 or below is left out, so the call is not limited to one series.
                if (obj.SeriesId > 0) { parameters.Add(new Parameter("@SeriesId", obj.SeriesId)); };
                // SeriesType treats -1 as unset: 0 and above are sent, so SeriesType 0 is a real
                // filter while -1 is dropped.
                if (obj.SeriesType > -1) { parameters.Add(new Parameter("@SeriesType", obj.SeriesType)); };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Invoice_Series", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchInvoiceSeriesIdWiseDetailsAsync(SeriesMasterRequestContext obj)//get data by id
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",17),
                    new Parameter("@EntityId", obj.EntityID),
                    new Parameter("@SeriesId", obj.SeriesId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Invoice_Series", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> InsertInvoiceSeriesAsync(SeriesMasterRequestContext obj)//save data
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@SRNDetail", obj.IsSRNDetail));
                parameters.Add(new Parameter("@InvoiceSeriesName", obj.InvoiceSeriesName));
                parameters.Add(new Parameter("@ReportTitle", obj.ReportTitle));
                parameters.Add(new Parameter("@IsDefault", obj.IsDefault));
                parameters.Add(new Parameter("@IsSample", obj.IsSample));
                parameters.Add(new Parameter("@IsScheduling", obj.IsScheduling));
                parameters.Add(new Parameter("@IsRejection", obj.IsRejection));
                parameters.Add(new Parameter("@IsExport", obj.IsExport));
                parameters.Add(new Parameter("@IsProforma", obj.isProforma));
                parameters.Add(new Parameter("@IsCastingInward", obj.IsCastingInward));
                parameters.Add(new Parameter("@IsAutoGRNSeries", obj.IsAutoGRNSeries));
                parameters.Add(new Parameter("@IsInwardForPlant", obj.IsInwardForPlant));
                parameters.Add(new Parameter("@SeriesType", obj.SeriesType));
                parameters.Add(new Parameter("@PageCode", obj.PageCode));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // A zero or negative InvoiceSeriesId is not sent at all.
                if (obj.InvoiceSeriesId > 0) { parameters.Add(new Parameter("@InvoiceSeriesId", obj.InvoiceSeriesId)); };
                // A null or empty Prefix, Suffix, ProformaPrefix or ProformaSuffix is left out.
                // The packing fields, by contrast, are always sent, with null turned into an empty
                // string.
                if (!string.IsNullOrEmpty(obj.Prefix)) { parameters.Add(new Parameter("@Prefix", obj.Prefix)); };
                if (!string.IsNullOrEmpty(obj.Suffix)) { parameters.Add(new Parameter("@Suffix", obj.Suffix)); };
                parameters.Add(new Parameter("@PackingPrefix", obj.PackingPrefix ?? string.Empty));
                parameters.Add(new Parameter("@PackingSeparator", obj.PackingSeparator ?? string.Empty));
                parameters.Add(new Parameter("@PackingSuffix", obj.PackingSuffix ?? string.Empty));
                if (!string.IsNullOrEmpty(obj.ProformaPrefix)) { parameters.Add(new Parameter("@ProformaPrefix", obj.ProformaPrefix)); };
                if (!string.IsNullOrEmpty(obj.ProformaSuffix)) { parameters.Add(new Parameter("@ProformaSuffix", obj.ProformaSuffix)); };

                // ModifiedBy and CreatedBy both receive the same UserId. ModifiedOn is the
                // application server's local clock time, not a time taken from the database.
                parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@ModifiedOn", DateTime.Now));
                parameters.Add(new Parameter("@Version", obj.Version));
                parameters.Add(new Parameter("@SameExportAndInvoiceNo", obj.SameExportAndInvoiceNo));
                parameters.Add(new Parameter("@NoOfZero", obj.NoOfZero));
                parameters.Add(new Parameter("@IsContinous", obj.IsContinous));
                parameters.Add(new Parameter("@ForJoRework", obj.ForJoRework));
                parameters.Add(new Parameter("@ForJoInsp", obj.ForJoInsp));
                parameters.Add(new Parameter("@IsRawMaterial", obj.IsRawMaterial));
                parameters.Add(new Parameter("@IsForJobIn", obj.IsForJobIn));
                parameters.Add(new Parameter("@IsCastingRejSaleOrder", obj.IsCastingRejSaleOrder));
                parameters.Add(new Parameter("@IsTallySync", obj.IsTallySync));
                parameters.Add(new Parameter("@IsSalesReturn", obj.IsSalesReturn));
                parameters.Add(new Parameter("@IsReturnAgainstTransfer", obj.IsReturnAgainstTransfer));
                parameters.Add(new Parameter("@IsJobReturnForOtherProcess", obj.IsJobReturnForOtherProcess));
                parameters.Add(new Parameter("@IsJobInwardChk", obj.IsJobInwardChk));
                parameters.Add(new Parameter("@IsImport", obj.IsImport));
                parameters.Add(new Parameter("@IsIncomingSand", obj.IsIncomingSand));
                parameters.Add(new Parameter("@IsNonGST", obj.IsNonGST));
                // These three numeric values are sent only when they are positive; 0 or below
                // leaves them out.
                if (obj.DomSeriesID > 0) { parameters.Add(new Parameter("@DomSeriesId", obj.DomSeriesID)); };
                if (obj.ExportInvoiceSeries > 0) { parameters.Add(new Parameter("@ExportInvoiceSeries", obj.ExportInvoiceSeries)); };
                if (obj.IsMatInwForJobWork > 0) { parameters.Add(new Parameter("@IsMatInwForJobWork", obj.IsMatInwForJobWork)); };

                // A null DepartmentDetail becomes an empty document with the same DocumentElement
                // root that DataTable.WriteXml produces, so this parameter is never null.
                parameters.Add(new Parameter("@DepartmentDetail", obj.DepartmentDetail ?? "<DocumentElement />"));
                if (!string.IsNullOrEmpty(obj.Separator)) { parameters.Add(new Parameter("@Separator", obj.Separator)); };
                // ApplyDate is nullable, and both null and DateTime.MinValue count as unset.
                if (obj.ApplyDate != null && obj.ApplyDate != DateTime.MinValue) { parameters.Add(new Parameter("@ApplyDate", obj.ApplyDate.Value)); };
                // An empty Guid means no item group, so it is not sent.
                if (obj.PurchaseItemGroupID != Guid.Empty) { parameters.Add(new Parameter("@PurchaseItemGroupId", obj.PurchaseItemGroupID)); };
                // The first character of PlantIdString is dropped before sending; for example,
                // ",3,5" goes out as "3,5". A one-character string is sent as an empty string.
                if (!string.IsNullOrEmpty(obj.PlantIdString)) { parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString.Substring(1, obj.PlantIdString.Length - 1))); };

                // Serialize ApplyDateWiseHistory to XML using DataTable
                string xmlApplyDate = "<DocumentElement />";
                // With a null or empty history list, the empty "<DocumentElement />" set above is
                // what the procedure receives.
                if (obj.ApplyDateWiseHistory != null && obj.ApplyDateWiseHistory.Count > 0)
                {
                    // Create DataTable with correct structure
                    DataTable dtApplyDate = new DataTable("ApplyDateWiseHistory");
                    // Column names become the XML element names in each row, so their exact
                    // spelling, including "Applydate", is what reaches the procedure.
                    dtApplyDate.Columns.Add("Invoice_SeriesId", typeof(int));
                    dtApplyDate.Columns.Add("PrefixSuffixId", typeof(int));
                    dtApplyDate.Columns.Add("Prefix", typeof(string));
                    dtApplyDate.Columns.Add("Separator", typeof(string));
                    dtApplyDate.Columns.Add("Suffix", typeof(string));
                    dtApplyDate.Columns.Add("Applydate", typeof(DateTime));

                    // Populate DataTable from ApplyDateWiseHistoryDto
                    foreach (var item in obj.ApplyDateWiseHistory)
                    {
                        DataRow row = dtApplyDate.NewRow();
                        row["Invoice_SeriesId"] = Convert.ToInt32(item.Invoice_SeriesId);
                        row["PrefixSuffixId"] = Convert.ToInt32(item.PrefixSuffixId);
                        // Null text fields are stored as empty strings rather than left unset in
                        // the row.
                        row["Prefix"] = item.Prefix ?? string.Empty;
                        row["Separator"] = item.Separator ?? string.Empty;
                        row["Suffix"] = item.Suffix ?? string.Empty;
                        row["Applydate"] = item.ApplyDate;
                        dtApplyDate.Rows.Add(row);
                    }

                    // Convert DataTable to XML
                    using (StringWriter sw = new StringWriter())
                    {
                        // Because the table belongs to no DataSet, WriteXml wraps the rows in a
                        // DocumentElement root and writes each row as an ApplyDateWiseHistory
                        // element, with no schema included.
                        dtApplyDate.WriteXml(sw);
                        xmlApplyDate = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@ApplyDateWiseHistory", xmlApplyDate));
                // The domestic prefix, suffix and separator are always sent, with null becoming an
                // empty string.
                parameters.Add(new Parameter("@DomPrefix", obj.DomPrefix ?? string.Empty));
                parameters.Add(new Parameter("@DomSuffix", obj.DomSuffix ?? string.Empty));
                parameters.Add(new Parameter("@DomSeparator", obj.DomSeparator ?? string.Empty));
                // DomApplyDate is dropped when it is null or at either DateTime extreme.
                // DateTime.MaxValue is one more excluded case than ApplyDate has above.
                if (obj.DomApplyDate != null && obj.DomApplyDate != DateTime.MinValue && obj.DomApplyDate != DateTime.MaxValue)
                {
                    parameters.Add(new Parameter("@DomApplyDate", obj.DomApplyDate.Value));
                }
                // The ReturnValue direction makes the provider fill this parameter with the
                // integer the procedure RETURNs. GetResultFromReturnParameterAsync passes that
                // integer back.
                DAL.Models.Parameter returnParameter = new DAL.Models.Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Invoice_Series", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> DeleteInvoiceSeriesAsync(SeriesMasterRequestContext obj)//delete data
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",3)
                };
                if (obj.InvoiceSeriesId != 0) { parameters.Add(new Parameter("@InvoiceSeriesId", obj.InvoiceSeriesId)); };
                if (obj.SeriesType >= 0) { parameters.Add(new Parameter("@SeriesType", obj.SeriesType)); };
                DAL.Models.Parameter returnParameter = new DAL.Models.Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Invoice_Series", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> CheckDomesticSeriesExistsAsync(int seriesId)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",18),
                    new Parameter("@SeriesID",seriesId)
                };
                DAL.Models.Parameter returnParameter = new DAL.Models.Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Invoice_Series", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> CheckIsPlantMappedANdAlreadyUsed(SeriesMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                if (obj.InvoiceSeriesId != 0) { parameters.Add(new Parameter("@InvoiceSeriesId", obj.InvoiceSeriesId)); };
                if (obj.SeriesType >= 0) { parameters.Add(new Parameter("@SeriesType", obj.SeriesType)); };
                if (obj.PlantIdString != null && obj.PlantIdString != string.Empty) { parameters.Add(new Parameter("@SeriesPlantIdString", obj.PlantIdString)); };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Invoice_Series", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> CheckSeriesNameAsync(SeriesMasterRequestContext obj)//check series name
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",7),
                    new Parameter("@InvoiceSeriesName", obj.InvoiceSeriesName),
                    new Parameter("@InvoiceSeriesId", obj.InvoiceSeriesId),
                    new Parameter("@EntityID", obj.EntityID)
                };
                DAL.Models.Parameter returnParameter = new DAL.Models.Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue,
                };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Invoice_Series", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<bool> IsAutoGRNExistsAsync(SeriesMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>()
                {
                    new Parameter("@Parameter",16),
                    new Parameter("@EntityID", obj.EntityID),
                    new Parameter("@IsAutoGRNSeries", obj.IsAutoGRNSeries),
                    new Parameter("@IsJobReturnForOtherProcess", obj.IsJobReturnForOtherProcess),
                    new Parameter("@IsNonGST", obj.IsNonGST),
                    new Parameter("@PlantIdString", obj.PlantIdString ?? string.Empty),
                    new Parameter("@SeriesId", obj.SeriesId),
                    new Parameter("@SeriesType", obj.SeriesType)
                };
                // The return parameter is typed Boolean here, yet the shared call still hands back
                // an int.
                DAL.Models.Parameter returnParameter = new DAL.Models.Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = System.Data.ParameterDirection.ReturnValue,
                    DbType = System.Data.DbType.Boolean,
                };
                parameters.Add(returnParameter);
                int result = await dbContext.GetResultFromReturnParameterAsync("Invoice_Series", parameters, CommandType.StoredProcedure);
                // Any non-zero return code maps to true; for example, 1 gives true and 0 gives
                // false.
                return Convert.ToBoolean(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
