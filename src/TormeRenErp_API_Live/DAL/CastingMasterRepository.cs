/*
 * Reads and writes casting master records, their components and customer lookups by building
 * Parameter lists for stored procedures and running them through the inherited dbContext. Each
 * method takes a CastingMasterRequestContext, copies the fields it needs into Parameter objects,
 * and awaits one database call. Reads use GetTabularResultAsync and return a DataTable or DataSet,
 * while writes use GetResultFromReturnParameterAsync and return an int. Many methods share the
 * Casting_Master or ComponentDetails procedure and differ in the @Parameter value and the other
 * inputs they send. The insert and update methods turn child lists into XML strings through
 * GlobalFunctionHelper.ToDataTable and DataTable.WriteXml, so that a whole collection travels in
 * one string parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DAL.Models;
using System.Data;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Repository over the casting procedures; it declares no fields of its own and reaches the
    /// database only through the dbContext member inherited from BaseRepository, so every method
    /// here depends on the context handed to the constructor.
    /// </summary>
    internal class CastingMasterRepository : BaseRepository
    {
        /// <summary>
        /// Passes the context straight to BaseRepository, which is where the dbContext used by
        /// every method below comes from; nothing else is set up here.
        /// </summary>
        public CastingMasterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        public async Task<DataTable> FetchMetalNameFromMetalTypeAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@MetalGroup",obj.MetalGroup),
                    new Parameter("@AssemblyNotFetch",obj.AssemblyNotFetch)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchMetalFromMetalType", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchComponentAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",16),
                    new Parameter("@EntityId",obj.EntityID)
                };
                // When MetalGrade is null or empty, @MetalGrade is left out of the call
                // altogether; otherwise it is wrapped in SQL LIKE wildcards on both sides, e.g.
                // 'CF8' becomes '%CF8%'.
                if (!string.IsNullOrEmpty(obj.MetalGrade))
                {
                    string metal = "%" + obj.MetalGrade + "%";
                    parameters.Add(new Parameter("@MetalGrade", metal));
                }
                parameters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Die_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<bool> IsValidCastingCodeAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",40),
                    new Parameter("@CastingCode",obj.CastingCode),
                    new Parameter("@EntityID",obj.EntityID)
                };
                DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
                return (dt == null || !(dt.Rows.Count > 0));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<bool> IsValidCastingCodeForUpdate(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",38),
                    new Parameter("@CastingCode",obj.CastingCode),
                    new Parameter("@castingId",obj.CastingId),
                    new Parameter("@EntityID",obj.EntityID)
                };
                DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
                return (dt == null || !(dt.Rows.Count > 0));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> InsertCastingMasterAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                // When DieId equals Guid.Empty, @Dieid is left out of the parameter list instead
                // of being sent; ComponentId below follows the same rule.
                if (obj.DieId != System.Guid.Empty)
                    parameters.Add(new Parameter("@Dieid", obj.DieId));
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
                parameters.Add(new Parameter("@CastingCode", obj.CastingCode));
                parameters.Add(new Parameter("@SectionalThickness", obj.SectionalThickness));
                parameters.Add(new Parameter("@IsTestBar", obj.IsTestBar));
                // @DrawingNo goes out only when IsAssembly is true and the drawing number is
                // non-empty; the comparison with true treats any other IsAssembly value as not an
                // assembly. For example, IsAssembly false with DrawingNo 'D-12' sends no
                // @DrawingNo.
                if (obj.IsAssembly == true && !string.IsNullOrEmpty(obj.DrawingNo))
                    parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
                parameters.Add(new Parameter("@FloorName", obj.FloorName));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                parameters.Add(new Parameter("@IsCoreMapping", obj.IsCoreMapping));
                parameters.Add(new Parameter("@MatchBunchWt", obj.MatchBunchWt));
                // CastingNetWeight follows the assembly rule as well: @CastingNetWt is present
                // only when IsAssembly is true, and absent for every other casting.
                if (obj.IsAssembly == true)
                    parameters.Add(new Parameter("@CastingNetWt", obj.CastingNetWeight));

                parameters.Add(new Parameter("@Created_By", obj.UserId));
                // The creation stamp is DateTime.Now, the local time of the machine running this
                // code, not a value taken from the request.
                parameters.Add(new Parameter("@Created_On", DateTime.Now));
                parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
                parameters.Add(new Parameter("@inv_version", obj.invversion));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
                parameters.Add(new Parameter("@ToleranceOn", obj.ToleranceOn));
                parameters.Add(new Parameter("@Tolerance", obj.Tolerance));
                parameters.Add(new Parameter("@ToleranceType", obj.ToleranceType));
                parameters.Add(new Parameter("@WaxPatternId", obj.WaxPatternId));
                parameters.Add(new Parameter("@PlantId", obj.PlantID));
                if (obj.ComponentId != System.Guid.Empty)
                    parameters.Add(new Parameter("@ComponentID", obj.ComponentId));
                // Customer pattern rows are sent only when the list has at least one entry; a null
                // or empty list leaves @CustomerPatternMapping out of the call. BOQ detail and
                // casting process below behave the same way, unlike the image list and the lists
                // after it.
                if (obj.CustomerPatternMappingList != null && obj.CustomerPatternMappingList.Count > 0)
                {
                    // ToDataTable turns the list into a table, and TableName becomes the element
                    // name of each row in the XML that WriteXml produces. Renaming it changes the
                    // shape of the string that the procedure receives.
                    DataTable dtCustomerPattern = GlobalFunctionHelper.ToDataTable(obj.CustomerPatternMappingList);
                    dtCustomerPattern.TableName = "CustomerPatternMapping";
                    // WriteXml fills the StringWriter, and ToString reads the text back while the
                    // writer is still open, before the using block disposes it.
                    using (StringWriter sw = new StringWriter())
                    {
                        dtCustomerPattern.WriteXml(sw);
                        parameters.Add(new Parameter("@CustomerPatternMapping", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@IsAssembly", obj.IsAssembly));
                // BOQ rows use the same rule as the customer patterns: with no list or an empty
                // list, @BOQDetail is not sent, and otherwise the rows are named BOQDetail.
                if (obj.BOQDetailList != null && obj.BOQDetailList.Count > 0)
                {
                    DataTable dtBOQ = GlobalFunctionHelper.ToDataTable(obj.BOQDetailList);
                    dtBOQ.TableName = "BOQDetail";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtBOQ.WriteXml(sw);
                        parameters.Add(new Parameter("@BOQDetail", sw.ToString()));
                    }
                }
                // The HSNCode field of the request is sent under the parameter name @TerrifCode;
                // the two sides use different names for this value.
                parameters.Add(new Parameter("@TerrifCode", obj.HSNCode));
                // Process rows are serialized as CastingProcess elements under
                // @CastingProcessMapping, and only when the list is non-empty.
                if (obj.CastingProcessList != null && obj.CastingProcessList.Count > 0)
                {
                    DataTable dtProcess = GlobalFunctionHelper.ToDataTable(obj.CastingProcessList);
                    dtProcess.TableName = "CastingProcess";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtProcess.WriteXml(sw);
                        parameters.Add(new Parameter("@CastingProcessMapping", sw.ToString()));
                    }
                }
                // xmlImagePath starts as an empty string and stays empty when there are no images,
                // so @ImagePathDetails is always present in the insert call, carrying either XML
                // or an empty value.
                string xmlImagePath = "";
                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    DataTable dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    dtImage.TableName = "ImagePath";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        xmlImagePath = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@ImagePathDetails", xmlImagePath));
                // The same empty-string default applies to the specification, part number, metal
                // grade value, process card, route card and plant lists below. Each of their
                // parameters is always sent, holding XML only when its list has entries.
                string xmlSpecification = "";
                if (obj.SpecificationList != null && obj.SpecificationList.Count > 0)
                {
                    DataTable dtSpec = GlobalFunctionHelper.ToDataTable(obj.SpecificationList);
                    // Specification rows are named CastingMetalGradeMapping and sent as
                    // @CastingMetalGradeMappingTable, so the list name, the row element name and
                    // the parameter name all differ.
                    dtSpec.TableName = "CastingMetalGradeMapping";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtSpec.WriteXml(sw);
                        xmlSpecification = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@CastingMetalGradeMappingTable", xmlSpecification));
                string xmlPartDetail = "";
                if (obj.PartDetailList != null && obj.PartDetailList.Count > 0)
                {
                    DataTable dtPart = GlobalFunctionHelper.ToDataTable(obj.PartDetailList);
                    // Part detail rows are written as CastingPartNo elements and sent under the
                    // parameter of the same name, or as an empty string when PartDetailList is
                    // null or empty.
                    dtPart.TableName = "CastingPartNo";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtPart.WriteXml(sw);
                        xmlPartDetail = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@CastingPartNo", xmlPartDetail));
                parameters.Add(new Parameter("@isRouteCardEntry", obj.isRouteCardEntry));
                // DeleteProcessData is already a string and is passed through unchanged, but only
                // when it is non-empty; null or empty leaves @DeleteProcessData out of the call.
                if (!string.IsNullOrEmpty(obj.DeleteProcessData))
                    parameters.Add(new Parameter("@DeleteProcessData", obj.DeleteProcessData));
                parameters.Add(new Parameter("@IsAllMetalRoute", obj.IsAllMetalRoute));
                string xmlMetalGrade = "";
                if (obj.MetalGradeValueList != null && obj.MetalGradeValueList.Count > 0)
                {
                    DataTable dtMetalGrade = GlobalFunctionHelper.ToDataTable(obj.MetalGradeValueList);
                    // Metal grade values become MetalGradeValue rows, while IsAllMetalRoute, added
                    // just above, is sent on its own whatever this list holds.
                    dtMetalGrade.TableName = "MetalGradeValue";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtMetalGrade.WriteXml(sw);
                        xmlMetalGrade = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@MetalGradeValue", xmlMetalGrade));
                string xmlProcessCard = "";
                if (obj.ProcessCardDetailList != null && obj.ProcessCardDetailList.Count > 0)
                {
                    DataTable dtProcessCard = GlobalFunctionHelper.ToDataTable(obj.ProcessCardDetailList);
                    dtProcessCard.TableName = "ProcessCardDetails";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtProcessCard.WriteXml(sw);
                        xmlProcessCard = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@ProcessCardDetails", xmlProcessCard));
                string xmlRouteCard = "";
                if (obj.RouteCardDetailList != null && obj.RouteCardDetailList.Count > 0)
                {
                    // Route card rows are serialized with the same steps as the process card rows
                    // just above; the two lists only differ in row name and parameter.
                    DataTable dtRouteCard = GlobalFunctionHelper.ToDataTable(obj.RouteCardDetailList);
                    dtRouteCard.TableName = "RouteCardDetails";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtRouteCard.WriteXml(sw);
                        xmlRouteCard = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@RouteCardDetails", xmlRouteCard));
                string xmlCastingPlant = "";
                if (obj.CastingPlantList != null && obj.CastingPlantList.Count > 0)
                {
                    DataTable dtCastingPlant = GlobalFunctionHelper.ToDataTable(obj.CastingPlantList);
                    dtCastingPlant.TableName = "CastingPlantDetails";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtCastingPlant.WriteXml(sw);
                        xmlCastingPlant = sw.ToString();
                    }
                }
                parameters.Add(new Parameter("@CastingPlantDetails", xmlCastingPlant));
                // These three scalars are added after all the XML parameters and just before the
                // return slot; each is sent whatever its value.
                parameters.Add(new Parameter("@IsForging", obj.IsForging));
                parameters.Add(new Parameter("@StdPkdQty", obj.StdPkdQty));
                parameters.Add(new Parameter("@LedgerId", obj.LedgerId));
                // The return-value parameter has direction ReturnValue and carries no input.
                // GetResultFromReturnParameterAsync receives the whole list, including this entry,
                // and produces the int this method returns.
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters, CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> UpdateCastingMasterAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
                // An empty DieId again drops @Dieid from the call instead of sending the empty
                // Guid.
                if (obj.DieId != System.Guid.Empty)
                    parameters.Add(new Parameter("@Dieid", obj.DieId));
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
                parameters.Add(new Parameter("@CastingCode", obj.CastingCode));
                if (obj.IsAssembly == true && !string.IsNullOrEmpty(obj.DrawingNo))
                    parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
                parameters.Add(new Parameter("@FloorName", obj.FloorName));
                parameters.Add(new Parameter("@Remarks", obj.Remarks));
                parameters.Add(new Parameter("@IsCoreMapping", obj.IsCoreMapping));
                if (obj.IsAssembly == true)
                    parameters.Add(new Parameter("@CastingNetWt", obj.CastingNetWeight));
                parameters.Add(new Parameter("@Modified_By", obj.UserId));
                // The modification stamp comes from the local clock, as in the insert; no
                // created-by or created-on values are sent here.
                parameters.Add(new Parameter("@Modified_On", DateTime.Now));
                parameters.Add(new Parameter("@SectionalThickness", obj.SectionalThickness));
                parameters.Add(new Parameter("@IsTestBar", obj.IsTestBar));
                parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // Both flags are sent every time, independent of whether SpecificationList or
                // PartDetailList produce any XML further down, so a flag can arrive with no
                // matching rows.
                parameters.Add(new Parameter("@SpecificationExists", obj.SpecificationExists));
                parameters.Add(new Parameter("@PartExists", obj.PartExists));
                parameters.Add(new Parameter("@MatchBunchWt", obj.MatchBunchWt));
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
                parameters.Add(new Parameter("@ToleranceOn", obj.ToleranceOn));
                parameters.Add(new Parameter("@Tolerance", obj.Tolerance));
                parameters.Add(new Parameter("@ToleranceType", obj.ToleranceType));
                parameters.Add(new Parameter("@WaxPatternId", obj.WaxPatternId));
                parameters.Add(new Parameter("@PlantId", obj.PlantID));
                if (obj.ComponentId != System.Guid.Empty)
                    parameters.Add(new Parameter("@ComponentID", obj.ComponentId));
                if (obj.CustomerPatternMappingList != null && obj.CustomerPatternMappingList.Count > 0)
                {
                    DataTable dtCustomerPattern = GlobalFunctionHelper.ToDataTable(obj.CustomerPatternMappingList);
                    dtCustomerPattern.TableName = "CustomerPatternMapping";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtCustomerPattern.WriteXml(sw);
                        parameters.Add(new Parameter("@CustomerPatternMapping", sw.ToString()));
                    }
                }
                // @BOQId is always sent, even when BOQDetailList is empty and @BOQDetail is
                // omitted.
                parameters.Add(new Parameter("@BOQId", obj.BOQId));
                parameters.Add(new Parameter("@IsAssembly", obj.IsAssembly));
                //Delete Purpose
                parameters.Add(new Parameter("@DeleteData", obj.lblBoqDelete));
                if (obj.BOQDetailList != null && obj.BOQDetailList.Count > 0)
                {
                    DataTable dtBOQ = GlobalFunctionHelper.ToDataTable(obj.BOQDetailList);
                    dtBOQ.TableName = "BOQDetail";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtBOQ.WriteXml(sw);
                        parameters.Add(new Parameter("@BOQDetail", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@TerrifCode", obj.HSNCode));
                if (obj.CastingProcessList != null && obj.CastingProcessList.Count > 0)
                {
                    DataTable dtProcess = GlobalFunctionHelper.ToDataTable(obj.CastingProcessList);
                    dtProcess.TableName = "CastingProcess";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtProcess.WriteXml(sw);
                        parameters.Add(new Parameter("@CastingProcessMapping", sw.ToString()));
                    }
                }
                // There is no empty-string fallback on update: when ImageList is null or empty,
                // @ImagePathDetails is missing from the call entirely, whereas the insert always
                // sends it.
                if (obj.ImageList != null && obj.ImageList.Count > 0)
                {
                    DataTable dtImage = GlobalFunctionHelper.ToDataTable(obj.ImageList);
                    dtImage.TableName = "ImagePath";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtImage.WriteXml(sw);
                        parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                    }
                }
                // Images to remove are sent apart from images to add, as rows named ImageDelete in
                // @ImageDelete, and only when DeleteImageList has entries.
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
                // Specification and part rows are only added when present, so on update their
                // parameters can be absent while @SpecificationExists and @PartExists are still
                // sent.
                if (obj.SpecificationList != null && obj.SpecificationList.Count > 0)
                {
                    DataTable dtSpec = GlobalFunctionHelper.ToDataTable(obj.SpecificationList);
                    dtSpec.TableName = "CastingMetalGradeMapping";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtSpec.WriteXml(sw);
                        parameters.Add(new Parameter("@CastingMetalGradeMappingTable", sw.ToString()));
                    }
                }
                if (obj.PartDetailList != null && obj.PartDetailList.Count > 0)
                {
                    DataTable dtPart = GlobalFunctionHelper.ToDataTable(obj.PartDetailList);
                    dtPart.TableName = "CastingPartNo";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtPart.WriteXml(sw);
                        parameters.Add(new Parameter("@CastingPartNo", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@isRouteCardEntry", obj.isRouteCardEntry));
                if (!string.IsNullOrEmpty(obj.DeleteProcessData))
                    parameters.Add(new Parameter("@DeleteProcessData", obj.DeleteProcessData));
                parameters.Add(new Parameter("@IsAllMetalRoute", obj.IsAllMetalRoute));
                // Metal grade, process card, route card and plant lists below follow the same
                // add-only-when-non-empty pattern, each keeping the row name the insert uses.
                if (obj.MetalGradeValueList != null && obj.MetalGradeValueList.Count > 0)
                {
                    DataTable dtMetalGrade = GlobalFunctionHelper.ToDataTable(obj.MetalGradeValueList);
                    dtMetalGrade.TableName = "MetalGradeValue";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtMetalGrade.WriteXml(sw);
                        parameters.Add(new Parameter("@MetalGradeValue", sw.ToString()));
                    }
                }

                if (obj.ProcessCardDetailList != null && obj.ProcessCardDetailList.Count > 0)
                {
                    DataTable dtProcessCard = GlobalFunctionHelper.ToDataTable(obj.ProcessCardDetailList);
                    dtProcessCard.TableName = "ProcessCardDetails";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtProcessCard.WriteXml(sw);
                        parameters.Add(new Parameter("@ProcessCardDetails", sw.ToString()));
                    }
                }
                if (obj.RouteCardDetailList != null && obj.RouteCardDetailList.Count > 0)
                {
                    DataTable dtRouteCard = GlobalFunctionHelper.ToDataTable(obj.RouteCardDetailList);
                    dtRouteCard.TableName = "RouteCardDetails";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtRouteCard.WriteXml(sw);
                        parameters.Add(new Parameter("@RouteCardDetails", sw.ToString()));
                    }
                }

                if (obj.CastingPlantList != null && obj.CastingPlantList.Count > 0)
                {
                    DataTable dtCastingPlant = GlobalFunctionHelper.ToDataTable(obj.CastingPlantList);
                    dtCastingPlant.TableName = "CastingPlantDetails";
                    using (StringWriter sw = new StringWriter())
                    {
                        dtCastingPlant.WriteXml(sw);
                        parameters.Add(new Parameter("@CastingPlantDetails", sw.ToString()));
                    }
                }
                parameters.Add(new Parameter("@IsForging", obj.IsForging));
                parameters.Add(new Parameter("@StdPkdQty", obj.StdPkdQty));
                parameters.Add(new Parameter("@LedgerId", obj.LedgerId));
                // The return slot is appended last, after every optional parameter, whatever
                // subset of them was included.
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Casting_Master", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> UpdateGrossWeightAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 1));
                if (obj.DtGrossWeight != null && obj.DtGrossWeight.Rows.Count > 0)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        // TableName is assigned before WriteXml, so each row element in the XML is
                        // named GrossWeightDetail; the table on the request is written as it is,
                        // with no ToDataTable step.
                        obj.DtGrossWeight.TableName = "GrossWeightDetail";
                        obj.DtGrossWeight.WriteXml(sw);
                        parameters.Add(new Parameter("@GrossWeightDetail", sw.ToString()));
                    }
                }
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("GetGrossWeight", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchComponentCodeAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",1),
                    new Parameter("@EntityId",obj.EntityID),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ComponentDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",4),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ComponentDetails", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> InsertComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",2),
                    new Parameter("@ComponentCode",obj.ComponentCode),
                    new Parameter("@ComponentName",obj.ComponentName),
                    new Parameter("@CreatedBy",obj.UserId),
                    new Parameter("@EntityId",obj.EntityID)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("ComponentDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> UpdateComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",3),
                    new Parameter("@ComponentId",obj.ComponentId),
                    new Parameter("@ComponentCode",obj.ComponentCode),
                    new Parameter("@ComponentName",obj.ComponentName),
                    new Parameter("@ModifiedBy",obj.UserId)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("ComponentDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<int> DeleteComponentDetailsAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",5),
                    new Parameter("@ComponentId",obj.ComponentId)
                };
                Parameter returnParameter = new Parameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue };
                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("ComponentDetails", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> GetCastingDetailsAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",36),
                    new Parameter("@CastingId",obj.CastingId),
                    new Parameter("@EntityID",obj.EntityID)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<System.Data.DataTable> GetCastingMetalGradesAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",37),
                    new Parameter("@CastingId",obj.CastingId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<System.Data.DataTable> GetProcessAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",58),
                    new Parameter("@CastingId",obj.CastingId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<System.Data.DataTable> GetSpecificationAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",101),
                    new Parameter("@CastingId",obj.CastingId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<System.Data.DataTable> GetPartDetailAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",102),
                    new Parameter("@CastingId",obj.CastingId),
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<System.Data.DataTable> GetFetchImageFilesAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",1),
                    new Parameter("@CastingId",obj.CastingId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchImages", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<System.Data.DataSet> GetProcessAndRouteCardAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",119),
                    new Parameter("@CastingId",obj.CastingId)
                };
                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> GetDrawingNoAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",128),
                    new Parameter("@CastingId",obj.CastingId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> GetCustomerPatternMappingAsync(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter",4),
                    new Parameter("@CastingId",obj.CastingId)
                };
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> Fetch_Code_Name_With_Filters(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 51));
                // A null or empty CustomerName becomes the lone wildcard '%', which matches any
                // value under LIKE; otherwise 'Abc' becomes '%Abc%'. Here the text is sent as
                // @CustomerCode, not @CustomerName.
                string customerCode = string.IsNullOrEmpty(obj.CustomerName) ? "%" : "%" + obj.CustomerName + "%";
                parameters.Add(new Parameter("@CustomerCode", customerCode));
                parameters.Add(new Parameter("@Customerflag", obj.Customerflag));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                // @PlantIdString is always sent: the caller's string when non-empty, otherwise the
                // integer -1, so the parameter holds text in one case and a number in the other.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                {
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                }
                else
                {
                    parameters.Add(new Parameter("@PlantIdString", -1));
                }

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> Fetch_Customer_Name_With_Filters(CastingMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                // An empty name again becomes '%'; a value such as 'Abc' becomes '%Abc%' before it
                // is sent.
                string customerName = string.IsNullOrEmpty(obj.CustomerName) ? "%" : "%" + obj.CustomerName + "%";
                parameters.Add(new Parameter("@CustomerName", customerName));
                parameters.Add(new Parameter("@Customerflag", obj.Customerflag));
                parameters.Add(new Parameter("@EntityId", obj.EntityID));
                // Plant filtering follows the same rule as the method above, with the integer -1
                // sent when PlantIdString is null or empty.
                if (!string.IsNullOrEmpty(obj.PlantIdString))
                {
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                }
                else
                {
                    parameters.Add(new Parameter("@PlantIdString", -1));
                }
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
