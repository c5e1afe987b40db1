/*
 * Wraps the HeatProperties stored procedure and several related ones behind async methods. Each
 * method takes a HeatPropertiesRequestContext, copies the fields its call needs into a Parameter
 * list, and awaits the inherited dbContext. Most methods choose a procedure mode with a fixed
 * @Parameter number, so several methods share one procedure and differ only by that number and the
 * fields they send. Reads return a DataTable or a DataSet. UpdateProductionDetailsByBatchID is the
 * only write: it sends the readings plus image tables serialized as XML strings, and returns the
 * procedure's integer return value.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.IO;

namespace DAL
{
    internal class HeatPropertiesRepository : BaseRepository
    {
        public HeatPropertiesRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// Mode 2 of HeatProperties, filtered only by batch id.
        /// </summary>
        public async Task<DataTable> FetchProductionDetailsByBatchID(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@BatchID", obj.BATCHID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties",parameters);
        }

        /// <summary>
        /// Mode 17 of HeatProperties. The batch id and page name are always sent; MECHID is sent
        /// only when it is nonzero, so 0 means no mechanical id.
        /// </summary>
        public async Task<DataTable> FetchHeatRecord(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            parameters.Add(new Parameter("@BatchID", obj.BATCHID));
            parameters.Add(new Parameter("@PageName", obj.PAGENAME));
            if (obj.MECHID!=0)parameters.Add(new Parameter("@MechID", obj.MECHID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
        }

        /// <summary>
        /// Builds a register query in which each optional filter has its own "unset" marker:
        /// DateTime.MinValue for the dates, Guid.Empty for the casting, and null or empty for the
        /// strings. A whitespace-only heat code or batch number is still sent. The flags and the
        /// entity id are always sent.
        /// </summary>
        public async Task<DataTable> GetHeatCodeHeatPropertiesEntryRegister(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", obj.ENTITYID));
            if (obj.DATETO != DateTime.MinValue)
            {
                parameters.Add(new Parameter("@ToDate", obj.DATETO));
            }
            if (obj.DATEFROM != DateTime.MinValue)
            {
                // DATEFROM is sent under the name @ProductionDate, while DATETO is sent as
                // @ToDate.
                parameters.Add(new Parameter("@ProductionDate", obj.DATEFROM));
            }
            parameters.Add(new Parameter("@FetchAll", obj.FETCHALL));
            parameters.Add(new Parameter("@Before15Days", obj.BEFORE15DAYS));
            if (obj.CASTINGID != Guid.Empty)
            {
                parameters.Add(new Parameter("@CastingId", obj.CASTINGID));
            }
            if (obj.HEATCODE != null && obj.HEATCODE != string.Empty)
            {
                parameters.Add(new Parameter("@HeatCode", obj.HEATCODE));
            }
            if (obj.BATCHNO != null && obj.BATCHNO != string.Empty)
            {
                parameters.Add(new Parameter("@BatchNo", obj.BATCHNO));
            }
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatCode_HeatPropertiesEntry_Register", parameters);
        }

        /// <summary>
        /// Mode 8 of HeatProperties. Unlike the register query, the heat code is sent even when it
        /// is null or empty.
        /// </summary>
        public async Task<DataTable> FetchCastingCodeBatchNo(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            parameters.Add(new Parameter("@heatcode", obj.HEATCODE));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
        }

        /// <summary>
        /// Mode 10 of HeatProperties, filtered by batch and entity.
        /// </summary>
        public async Task<DataTable> FetchAvgHeatTime(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            parameters.Add(new Parameter("@EntityId", obj.ENTITYID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
        }

        /// <summary>
        /// Mode 5 of HeatProperties, filtered only by batch id.
        /// </summary>
        public async Task<DataTable> FetchGradeFromBatchID(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "HeatProperties", parameters);
        }

        public async Task<DataTable> FetchChargeEquationWithEquation(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "equivalentEquation", parameters);
        }

        public async Task<int> UpdateProductionDetailsByBatchID(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            parameters.Add(new Parameter("@Remarks", obj.REMARKS));
            if (obj.HEATPROPERTYID != 0) parameters.Add(new Parameter("@HeatPropertyId", obj.HEATPROPERTYID));
            parameters.Add(new Parameter("@ChemFirstReading", obj.CHEMFIRSTREADING));
            parameters.Add(new Parameter("@ChemSecondReading", obj.CHEMSECONDREADING));
            parameters.Add(new Parameter("@ChemThirdReading", obj.CHEMTHIRDREADING));
            parameters.Add(new Parameter("@MechFirstReading", obj.MECHFIRSTREADING));
            parameters.Add(new Parameter("@MechSecondReading", obj.MECHSECONDREADING));
            parameters.Add(new Parameter("@MechThirdReading", obj.MECHTHIRDREADING));
            parameters.Add(new Parameter("@MicroFirstReading", obj.MICROFIRSTREADING));
            parameters.Add(new Parameter("@MicroSecondReading", obj.MICROSECONDREADING));
            parameters.Add(new Parameter("@ModifiedBy", obj.USERID));
            parameters.Add(new Parameter("@PageName", obj.PAGENAME));
            parameters.Add(new Parameter("@IsOutOfRange", obj.ISOUTOFRANGE));

            // Each image table is sent only when it is non-null and has at least one row, so an
            // empty table and a missing table both leave its parameter out.
            if (obj.DTFILEUPLOADIMAGE != null && obj.DTFILEUPLOADIMAGE.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    // DataTable.WriteXml throws when the table has no name. The name set here also
                    // becomes the element name of every row. For example, two rows give a
                    // DocumentElement root with two ImageUpload elements. This renames the
                    // caller's table, not a copy.
                    obj.DTFILEUPLOADIMAGE.TableName = "ImageUpload";
                    // WriteXml(TextWriter) writes the row data only, without an inline schema.
                    obj.DTFILEUPLOADIMAGE.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageUpload", sw.ToString()));
                }
            }
            if (obj.DTDELETEIMAGE != null && obj.DTDELETEIMAGE.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    obj.DTDELETEIMAGE.TableName = "ImageDelete";
                    obj.DTDELETEIMAGE.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                }
            }
            if (obj.DTFILEUPLOADIMAGEMECHANICAL != null && obj.DTFILEUPLOADIMAGEMECHANICAL.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    // All three upload tables use the element name ImageUpload and all three
                    // delete tables use ImageDelete. The parameter name alone tells the mechanical
                    // and chemical sets apart from the general set.
                    obj.DTFILEUPLOADIMAGEMECHANICAL.TableName = "ImageUpload";
                    obj.DTFILEUPLOADIMAGEMECHANICAL.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageUploadMechanical", sw.ToString()));
                }
            }
            if (obj.DTDELETEIMAGEMECHANICAL != null && obj.DTDELETEIMAGEMECHANICAL.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    obj.DTDELETEIMAGEMECHANICAL.TableName = "ImageDelete";
                    obj.DTDELETEIMAGEMECHANICAL.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageDeleteMechanical", sw.ToString()));
                }
            }
            if (obj.DTFILEUPLOADIMAGECHEMICAL != null && obj.DTFILEUPLOADIMAGECHEMICAL.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    obj.DTFILEUPLOADIMAGECHEMICAL.TableName = "ImageUpload";
                    obj.DTFILEUPLOADIMAGECHEMICAL.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageUploadChemical", sw.ToString()));
                }
            }
            if (obj.DTDELETEIMAGECHEMICAL != null && obj.DTDELETEIMAGECHEMICAL.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    obj.DTDELETEIMAGECHEMICAL.TableName = "ImageDelete";
                    obj.DTDELETEIMAGECHEMICAL.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageDeleteChemical", sw.ToString()));
                }
            }
            // The named ReturnValue parameter carries the procedure's integer result back through
            // GetResultFromReturnParameterAsync, and that result becomes this method's return
            // value.
            Parameter returnParameter = new Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);
            return await this.dbContext.GetResultFromReturnParameterAsync("HeatProperties", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> GetMinMaxpropertyOfMicrostructure(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", obj.PARAMETER));
            parameters.Add(new Parameter("@MetalID", obj.METALID));
            parameters.Add(new Parameter("@CastingId", obj.CASTINGID));
            parameters.Add(new Parameter("@IsCastingId", obj.ISCASTINGID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MicrostructureGradeProperty", parameters);
        }

        public async Task<DataTable> FetchMicroStructureElementDetails(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_ElementMaster", parameters);
        }

        /// <summary>
        /// Mode 6 of SpectroConfig, by batch id. FetchSpectroMechanicalDetailsFormatted sends the
        /// same parameters but asks for a DataSet.
        /// </summary>
        public async Task<DataTable> FetchSpectroMechanicalDetails(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SpectroConfig", parameters);
        }

        /// <summary>
        /// Mode 3 of SpectroConfig, by batch id, returned as a DataTable.
        /// </summary>
        public async Task<DataTable> FetchSpectroDetails(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            return await this.dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SpectroConfig", parameters);
        }

        /// <summary>
        /// Same procedure and parameters as FetchSpectroDetails. The only difference is that it
        /// requests a DataSet from the helper instead of a DataTable.
        /// </summary>
        public async Task<DataSet> FetchSpectroDetailsFormatted(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            return await this.dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SpectroConfig", parameters);
        }

        /// <summary>
        /// Same call as FetchSpectroMechanicalDetails, but requested as a DataSet.
        /// </summary>
        public async Task<DataSet> FetchSpectroMechanicalDetailsFormatted(HeatPropertiesRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@BatchId", obj.BATCHID));
            return await this.dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SpectroConfig", parameters);
        }
    }
}
