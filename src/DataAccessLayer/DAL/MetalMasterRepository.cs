/*
 * Wraps calls to SQL Server stored procedures (Casting_Master, Sp_HeatTreatmentCycle,
 * SP_ElementMaster, SP_MicrostructureGradeProperty, equivalentEquation, GetMetalProperty and
 * GetMetalMechProperty) that read and write metal grades, chemical, mechanical and microstructure
 * elements, equations and heat-treatment cycles. Each method builds a fresh list of Parameter
 * objects from a MetalMasterRequestContext and sends it through the dbContext inherited from
 * BaseRepository. Reads go to GetTabularResultAsync and come back as a DataTable. Most writes add
 * a ReturnValue parameter and go to GetResultFromReturnParameterAsync, whose int is passed
 * straight back. Several methods share one procedure and differ only in the integer sent as
 * @Parameter, so that value decides which call the database sees; the class keeps no state between
 * calls.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.IO;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Handles metal master related database operations through stored procedures
    /// </summary>
    internal class MetalMasterRepository : BaseRepository
    {
        /// <summary>
        /// Passes the context to BaseRepository, which exposes it as the dbContext every method
        /// here uses; no other field is set.
        /// </summary>
        public MetalMasterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        public async Task<DataTable> FetchMetalnameDuplicateCheckAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 16),
                    new Parameter("@Metal", obj.Metal),
                    new Parameter("@EntityID", obj.EntityID)
                };

                // @MetalID is added unconditionally after the initializer, so a MetalID of 0 is
                // still sent here, unlike InsertMetalMasterAsync and FetchHTCycleDetailAsync,
                // which leave the parameter out for 0.
                parameters.Add(new Parameter("@MetalID", obj.MetalID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchDetailsAsync()
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 4)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> SelectDistinctMetalInvoiceGroupAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 139),
                    new Parameter("@EntityId",obj.EntityID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchMicrostrucutreGradePropertyAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", obj.Parameter));
                // A MetalID of 0 or below is not sent at all, so the procedure receives no
                // @MetalID rather than a zero; for example MetalID 12 adds the parameter, MetalID
                // 0 or -1 does not.
                if (obj.MetalID > 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
               
                // Guid.Empty is treated as "no casting" and the parameter is dropped, so an unset
                // CastingId never reaches the procedure as an all-zero value.
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));

                // IsCastingId is sent every time, even when no @CastingId was added, so the flag
                // and the id can disagree and the procedure gets both as given.
                parameters.Add(new Parameter("@IsCastingId", obj.IsCastingId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MicrostructureGradeProperty", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> InsertMetalMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 17));
                parameters.Add(new Parameter("@ProductionGrade", obj.ProductionGrade));
                parameters.Add(new Parameter("@ProductionGradeId", obj.ProductionGradeId));
                parameters.Add(new Parameter("@MetalInvoiceGroup", obj.MetalInvoiceGroup));
                parameters.Add(new Parameter("@ApproxMeltingTemprature", obj.ApproxMeltingTemprature));
                parameters.Add(new Parameter("@ApproxPouringTemprature", obj.ApproxPouringTemprature));
                parameters.Add(new Parameter("@Metal", obj.Metal));
                // DateTime.Now is read separately for @Created_On and @Modified_On, so the two
                // values are local server time and may differ by a few ticks.
                parameters.Add(new Parameter("@Created_On", DateTime.Now));
                parameters.Add(new Parameter("@Created_By", obj.UserId));
                parameters.Add(new Parameter("@Modified_On", DateTime.Now));
                parameters.Add(new Parameter("@Modified_By", obj.UserId));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PropertyId", obj.PropertyId));
                parameters.Add(new Parameter("@GradeId", obj.GradeId));
                parameters.Add(new Parameter("@MetalType", obj.MetalType));
                parameters.Add(new Parameter("@GradeStandard", obj.GradeStandard));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                // The request's Density property travels under the name @MetalDensity, and
                // isUpdatedMechGradeProperty and IsUpdateGradePropertyMicrostructure below also
                // differ from their parameter names, so renaming either side must keep these pairs
                // matched.
                parameters.Add(new Parameter("@MetalDensity", obj.Density));
                parameters.Add(new Parameter("@IsUpdateGradeProperty", obj.IsUpdateGradeProperty));
                parameters.Add(new Parameter("@IsUpdateMechGradeProperty", obj.isUpdatedMechGradeProperty));
                parameters.Add(new Parameter("@IsUpdateGradePropertyMicro", obj.IsUpdateGradePropertyMicrostructure));
                parameters.Add(new Parameter("@Effective_date", obj.Effectivedate));
                // A MetalID of 0 is left out instead of being sent, so the procedure sees no
                // @MetalID at all; MetalID 42 would be passed through as 42.
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                parameters.Add(new Parameter("@GradeStandardInTC", obj.GradeStandardInTC));

                // Each child list follows the same rule: when it is null or has no items, its XML
                // parameter is omitted entirely rather than sent as an empty document.
                if (obj.dtMetalGrade != null && obj.dtMetalGrade.Count > 0)
                {
                    var dtMetalGrade = GlobalFunctionHelper.ToDataTable(obj.dtMetalGrade);
                    // The table name becomes the element name of every row in the generated XML,
                    // so changing this string changes the XML the procedure receives; WriteXml
                    // also throws when a table has no name.
                    dtMetalGrade.TableName = "GradePropertyMappingTable";
                    using (var sw = new System.IO.StringWriter())
                    {
                        // WriteXml with only a writer uses XmlWriteMode.IgnoreSchema, so the
                        // string holds row data without an inline schema; the text is captured
                        // with ToString before the StringWriter is disposed.
                        dtMetalGrade.WriteXml(sw);
                        parameters.Add(new Parameter("@GradePropertyMappingTable", sw.ToString()));
                    }
                }

                // Mechanical property rows are serialized the same way, under the row name
                // GradePropertyMechMappingTable, and are sent only when the list has at least one
                // item.
                if (obj.dtMetalMechProperty != null && obj.dtMetalMechProperty.Count > 0)
                {
                    var dtMetalMechProperty = GlobalFunctionHelper.ToDataTable(obj.dtMetalMechProperty);
                    dtMetalMechProperty.TableName = "GradePropertyMechMappingTable";
                    using (var sw = new System.IO.StringWriter())
                    {
                        dtMetalMechProperty.WriteXml(sw);
                        parameters.Add(new Parameter("@GradePropertyMechMappingTable", sw.ToString()));
                    }
                }

                // Microstructure grade property rows use the row name
                // GradePropertyMicroMappingTable; an empty list means no
                // @GradePropertyMicroMappingTable parameter at all.
                if (obj.dtGradePropertyRecordMicrostructure != null && obj.dtGradePropertyRecordMicrostructure.Count > 0)
                {
                    var dtGradePropertyMicro = GlobalFunctionHelper.ToDataTable(obj.dtGradePropertyRecordMicrostructure);
                    dtGradePropertyMicro.TableName = "GradePropertyMicroMappingTable";
                    using (var sw = new System.IO.StringWriter())
                    {
                        dtGradePropertyMicro.WriteXml(sw);
                        parameters.Add(new Parameter("@GradePropertyMicroMappingTable", sw.ToString()));
                    }
                }

                // The TC microstructure list gets its own row name,
                // GradePropertyMicroTCMappingTable, so it stays distinct from the microstructure
                // XML above even though both are built the same way.
                if (obj.dtTCMicrosStructure != null && obj.dtTCMicrosStructure.Count > 0)
                {
                    var dtTCMicroStructure = GlobalFunctionHelper.ToDataTable(obj.dtTCMicrosStructure);
                    dtTCMicroStructure.TableName = "GradePropertyMicroTCMappingTable";
                    using (var sw = new System.IO.StringWriter())
                    {
                        dtTCMicroStructure.WriteXml(sw);
                        parameters.Add(new Parameter("@GradePropertyMicroTCMappingTable", sw.ToString()));
                    }
                }
                // The flag is always sent, even when false, but the material mapping XML is added
                // only when the flag is true and the list is non-empty; a list supplied with the
                // flag false is not sent.
                parameters.Add(new Parameter("@IsMaterialMappingFlag", obj.IsMaterialMappingFlag));
                if (obj.IsMaterialMappingFlag && obj.dtMaterialMapping != null && obj.dtMaterialMapping.Count > 0)
                {
                    var dtMaterialMapping = GlobalFunctionHelper.ToDataTable(obj.dtMaterialMapping);
                    dtMaterialMapping.TableName = "MaterialMappingTable";

                    using (var sw = new System.IO.StringWriter())
                    {
                        dtMaterialMapping.WriteXml(sw);
                        parameters.Add(new Parameter("@MaterialMappingTable", sw.ToString()));
                    }
                }

                // Here the XML row name HTCycleMappingTable and the parameter name @HTCycleMapping
                // are separate strings, so either can change without the other, but the procedure
                // depends on both.
                if (obj.dtHeatTreatmentCycle != null && obj.dtHeatTreatmentCycle.Count > 0)
                {
                    var dtHeatTreatmentCycle = GlobalFunctionHelper.ToDataTable(obj.dtHeatTreatmentCycle);
                    dtHeatTreatmentCycle.TableName = "HTCycleMappingTable";
                    using (var sw = new System.IO.StringWriter())
                    {
                        dtHeatTreatmentCycle.WriteXml(sw);
                        parameters.Add(new Parameter("@HTCycleMapping", sw.ToString()));
                    }
                }
              
                // This parameter carries no input; its ReturnValue direction gives the procedure's
                // RETURN status a slot, and it must be in the list before the call.
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                // The awaited int from GetResultFromReturnParameterAsync is returned as is; no
                // check is made on its value here.
                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> GetGradePropertyAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                   new Parameter("@MetalId", obj.MetalID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetMetalProperty", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same shape as GetGradePropertyAsync but calls GetMetalMechProperty, so the two differ
        /// only in the procedure name.
        /// </summary>
        public async Task<DataTable> GetMechGradePropertyAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                   new Parameter("@MetalId", obj.MetalID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "GetMetalMechProperty", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchMetalMaterialMappingAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 96),
                    new Parameter("@MetalId", obj.MetalID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> DeleteFromMetalMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 20),
                    new Parameter("@MetalId", obj.MetalID),
                    new Parameter("@DeletedBy",obj.UserId),
                    new Parameter("@DeletedOn",DateTime.Now),
                    new Parameter("@IsDeleted",obj.IsDeleted)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> UnBlockFromMetalMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 45),
                    new Parameter("@MetalId", obj.MetalID),
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }



        public async Task<DataTable> FetchMetalMasterLastDensityAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                     new Parameter("@Parameter", 108),
                     new Parameter("@MetalType", obj.MetalType)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchProductionGradeAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 130),
                    new Parameter("@EntityId",obj.EntityID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchHTCycleDetailAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 129));
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalID));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public async Task<DataTable> FetchMechElementDetailsAsync()
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 10)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_ElementMaster", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchEquivalentEquationAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@parameter", 2)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "equivalentEquation", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends code 7 with the ElementID to equivalentEquation; the codes are per procedure, so
        /// this 7 is unrelated to code 7 sent to SP_ElementMaster or Sp_HeatTreatmentCycle.
        /// </summary>
        public async Task<int> DeleteEquationAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 7),
                    new Parameter("@ElementId", obj.ElementID)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("equivalentEquation", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends code 1 with the equation name and text; no id is passed, and the int from the
        /// return value is handed back unchanged.
        /// </summary>
        public async Task<int> InsertEquationAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 1),
                    new Parameter("@eqName", obj.EqName),
                    new Parameter("@equation", obj.Equation)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("equivalentEquation", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> UpdateEquivalentAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 8),
                    new Parameter("@eqName", obj.EqName),
                    new Parameter("@equation", obj.Equation),
                    new Parameter("@elementId",obj.ElementID)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("equivalentEquation", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Mechanical element variant of InsertElemetMasterAsync: identical shape but code 5
        /// instead of 1; an ElementID of 0 is not sent at all.
        /// </summary>
        public async Task<int> InsertMechElemetMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 5),
                    new Parameter("@ElementName",obj.ElementName),
                };
                if (obj.ElementID != 0)
                    parameters.Add(new Parameter("@ElementId", obj.ElementID));
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> CheckElementInUseAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {

                };
                if (obj.IsMech)
                    parameters.Add(new Parameter("@Parameter", 8));
                else
                    parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@ElementId", obj.ElementID));
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                int result = await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
                return result;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> DeleteElemetMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {

                };
                if (obj.IsMech)
                    parameters.Add(new Parameter("@Parameter", 9));
                else
                    parameters.Add(new Parameter("@Parameter", 4));

                parameters.Add(new Parameter("@ElementId", obj.ElementID));
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> UpdateMechElementSeqAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 12),
                    new Parameter("@elementName",obj.ElementName),
                    new Parameter("@elementId", obj.ElementID),
                    new Parameter("@SequenceNo", obj.SerialNo),
                    new Parameter("@OtherelementId", obj.OtherelementId),
                    new Parameter("@OtherSerialNo", obj.OtherSerialNo)

                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Chemical element counterpart of InsertMechElemetMasterAsync under code 1; ElementID is
        /// sent only when non-zero.
        /// </summary>
        public async Task<int> InsertElemetMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 1),
                    new Parameter("@ElementName",obj.ElementName),
                };
                if (obj.ElementID != 0)
                    parameters.Add(new Parameter("@ElementId", obj.ElementID));
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> UpdateChemicalElementSeqAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 13),
                    new Parameter("@elementName",obj.ElementName),
                    new Parameter("@elementId", obj.ElementID),
                    new Parameter("@FileSequence", obj.SerialNo),
                    new Parameter("@OtherelementId", obj.OtherelementId),
                    new Parameter("@OtherSerialNo", obj.OtherSerialNo)

                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends code 7 with the microstructure name and id to SP_ElementMaster and returns the
        /// procedure's return value as an int.
        /// </summary>
        public async Task<int> UpdateMicrostructureElemetMasterAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 7),
                    new Parameter("@MSName",obj.MSName),
                    new Parameter("@MSId",obj.MSId),

                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                int result = await dbContext.GetResultFromReturnParameterAsync("SP_ElementMaster", parameters, CommandType.StoredProcedure);
                return result;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads microstructure elements from SP_ElementMaster under code 6 with no other input.
        /// </summary>
        public async Task<DataTable> FetchMicroStructureElementDetailsAsync()
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 6)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_ElementMaster", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the cycle name, cycle id and entity to Sp_HeatTreatmentCycle under code 5 and
        /// returns the table unchanged, leaving interpretation of the rows to the caller.
        /// </summary>
        public async Task<DataTable> CheckNameAlreadyExistsAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 5),
                    new Parameter("@CycleName",obj.CycleName),
                    new Parameter("@CycleId",obj.CycleId),
                    new Parameter("@EntityID",obj.EntityID)
                };

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves under code 1 with name, description and the NonMandatory flag only; neither
        /// CycleId nor EntityID is sent.
        /// </summary>
        public async Task<int> SaveDetailsAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 1),
                    new Parameter("@CycleName",obj.CycleName),
                    new Parameter("@Description",obj.Description),
                    new Parameter("@NonMandatory",obj.NonMandatory)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                int result = await dbContext.GetResultFromReturnParameterAsync("Sp_HeatTreatmentCycle", parameters, CommandType.StoredProcedure);

                return result;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike SaveDetailsAsync, code 2 also sends CycleId and EntityID alongside the same three
        /// fields.
        /// </summary>
        public async Task<int> UpdateDetailsAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 2),
                    new Parameter("@CycleName",obj.CycleName),
                    new Parameter("@Description",obj.Description),
                    new Parameter("@NonMandatory",obj.NonMandatory),
                    new Parameter("@CycleId",obj.CycleId),
                    new Parameter("@EntityID",obj.EntityID)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Sp_HeatTreatmentCycle", parameters, CommandType.StoredProcedure);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends code 7 with the cycle id and entity and returns the table read back from
        /// Sp_HeatTreatmentCycle.
        /// </summary>
        public async Task<DataTable> CheckHTIsMappedWtMetalAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 7),
                     new Parameter("@CycleId",obj.CycleId),
                    new Parameter("@EntityID", obj.EntityID)
                    
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The only method that does not let exceptions reach the caller: it reports success as a
        /// bool instead of rethrowing.
        /// </summary>
        public async Task<bool> DeleteDetailAsync(MetalMasterRequestContext obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 3),
                    new Parameter("@CycleId",obj.CycleId),
                    new Parameter("@EntityID",obj.EntityID)
                };
                // The table returned by code 3 is stored but never inspected, so its contents do
                // not affect the result.
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Sp_HeatTreatmentCycle", parameters);

                // True means only that the call finished without throwing, not that any row was
                // affected.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from opening the connection to an error raised by the procedure,
                // becomes false and is not rethrown, so the caller cannot tell the causes apart.
                return false;
            }
        }
         
    }
}
