/*
 * Data access for the pouring screens: each method copies chosen fields of a PouringRequestContext
 * into a list of named Parameter objects and runs one stored procedure through the inherited
 * dbContext, returning a DataTable, a DataSet or an integer return value. Most procedures serve
 * many queries, and the number sent as @Parameter picks the branch, so the same number means
 * different things in PourEntry, Charge, BOQ, Production and the others. Optional values are
 * usually left out of the list when they are zero, Guid.Empty or empty, so the procedure receives
 * no value for them, while PlantIdString is replaced by -1 in several lookups. The two write
 * paths, InsertPouringEntry and UpdateProductionSandPouringForMeltingAsync, first call
 * PouringEntry.BindTables to turn grid tables into XML strings that are stored back on the request
 * object. They then serialise further DataTables with WriteXml and read the procedure's return
 * value.
 */
using DAL.Models.Request;
using BAL.Production;
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Repository with no fields of its own. Each database call builds a fresh parameter list, so
    /// calls share nothing except the context given to the constructor. Several methods write
    /// values back onto the request object they receive.
    /// </summary>
    internal class PouringRepository : BaseRepository
    {
        /// <summary>
        /// The context is only handed to BaseRepository; the methods below reach it through the
        /// inherited dbContext member, and this constructor adds no checks of its own.
        /// </summary>
        public PouringRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public async Task<DataTable> GetCastingNameFromMetal(PouringRequestContext obj)
        {
            //@Parameter INT, -- value 9 
            // @MetalId INT, -- Only for Value 
            // @EntityId INT, 
            // @PlantIdString NVARCHAR(100), -- For Board Role
            // @PlantId INT
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            if (obj.MetalId != 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            // Only an exactly empty string is replaced by -1. A null PlantIdString is not equal to
            // string.Empty, so it goes through as a null value. Any non-empty text is sent
            // unchanged.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            // @PlantId is always sent, even when 0, unlike the optional metal filter above.
            parameters.Add(new Parameter("@PlantId", obj.PlantId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        /// <summary>
        /// Reads casting codes through PourEntry branch 10, with the same metal and plant handling
        /// as GetCastingNameFromMetal plus one more optional filter on the casting name.
        /// </summary>
        public async Task<DataTable> GetCastingCodeFromMetal(PouringRequestContext obj)
        {
            //@Parameter INT,-- value10 
            // @CastingName NVARCHAR(50), -- For value 10
            // @MetalId INT,							-- For value 10
            // @EntityId INT, 
            // @PlantIdString NVARCHAR(100), -- For Board Role
            // @PlantId INT
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));

            if (obj.MetalId != 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            // Both null and empty names leave @CastingName out. This test is wider than the
            // PlantIdString test above, which catches only the empty string.
            if (obj.CastingName != null && obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));

            parameters.Add(new Parameter("@PlantId", obj.PlantId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        public async Task<DataTable> GetPlantIdByType(PouringRequestContext obj)
        {
            // @Parameter INT,	--12  
            // @TypeOfId BIGINT,	
            // @IsTypeOf VARCHAR(50),
            // @IntTypeOfId INT    

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@TypeOfId", obj.PatternDieId));
            parameters.Add(new Parameter("@IsTypeOf", obj.IsTypeOf));
            parameters.Add(new Parameter("@IntTypeOfId", obj.BatchId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_PlantMaster", parameters);
        }
        /// <summary>
        /// Furnace capacity lookup through PourEntry branch 8. Furnace and EntityId are always
        /// sent, with no zero or empty checks. Branch 8 of Manage_PouringEntry, used by
        /// FetchProductionCastingData, is a different query.
        /// </summary>
        public async Task<DataTable> GetFurnaceCapacityForProduction(PouringRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@Furnace", obj.Furnace));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }
        // Load BOQ For Core Consumption
        public async Task<DataTable> GetCoreByCastingIDByPouring(long batchId, string castingIdString, string patternIdString, int plantId)
        {
            //@Parameter INT,	--36    
            //@CastingIdString NVARCHAR(50)=NULL,
            //@PatternIdString NVARCHAR(200)=NULL,
            //@BatchId BIGINT=NULL,
            //@PlantId INT

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 36));

            // The null and empty check guards the Substring below, because on an empty string
            // Substring(1, -1) throws. Calling ToString on a string returns that same string.
            if (castingIdString != null && castingIdString.ToString() != "")
            {
                // Drops the first character and keeps the rest: for example 'x1,2' becomes '1,2'.
                // A one-character string becomes empty but is still sent.
                string TmpCasting = castingIdString.Substring(1, castingIdString.Length - 1);
                parameters.Add(new Parameter("@CastingIdString", TmpCasting));
            }

            if (patternIdString != null && patternIdString.ToString() != "")
            {
                // Same first-character trim for the pattern id list, under the same guard.
                string TmpPattern = patternIdString.Substring(1, patternIdString.Length - 1);
                parameters.Add(new Parameter("@PatternIdString", TmpPattern));
            }

            // Zero batch or plant ids are treated as unset and omitted rather than sent as 0.
            if (batchId != 0)
                parameters.Add(new Parameter("@BatchId", batchId));
            if (plantId != 0)
                parameters.Add(new Parameter("@PlantId", plantId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        public async Task<DataTable> GetDataForConsumptionEditqty(PouringRequestContext obj)
        {
            //@Parameter INT,	--25  
            //@EntityId INT 
            //@batchid  BIGINT=NULL 
            //@PlantId INT

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 25));
            parameters.Add(new Parameter("@batchid", obj.BatchId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.PlantId != 0)
                parameters.Add(new Parameter("@PlantId", obj.PlantId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
        }

        /// <summary>
        /// Loads rows for editing RR quantities from Charge branch 32. PourEntry also has a branch
        /// 32, used by FetchRRValueForMeltingPouringAsync, which is a separate query.
        /// </summary>
        public async Task<DataTable> GetDataForRREditQtyMeltingPouring(PouringRequestContext obj)
        {
            // @Parameter INT ,  --32                                                 
            //@ChargeName VARCHAR(50)=NULL,  
            //@batchid Bigint=null   
            //--@RRtype SMALLINT=1,
            //@EntityId INT 


            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 32));

            // The charge name filter is sent only when it has text.
            if (obj.Chargename != null && obj.Chargename != "")
                parameters.Add(new Parameter("@ChargeName", obj.Chargename));

            parameters.Add(new Parameter("@batchid", obj.BatchId));

            // RRtype is sent only when positive; 0 or a negative value leaves the parameter out.
            if (obj.RRtype > 0)
                parameters.Add(new Parameter("@RRtype", obj.RRtype));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            // Here a null or empty PlantIdString drops the parameter entirely; it is not replaced
            // by -1 as in the casting lookups.
            if (obj.PlantIdString != null && obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));


            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
        }

        // Get Charging Entry 
        // value = 6
        public async Task<DataTable> GetChargingEntry(PouringRequestContext obj)
        {
            //@Parameter INT,	--value 6
            //@MetalID INT,
            //@ChargeName VARCHAR(50)=NULL ,
            //@ConsumptionMethod SMALLINT=0,
            //@initialLoad INT =0,
            //@EntityId INT 
            //@PlantId INT
            //@batchid Bigint=null
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@MetalID", obj.MetalId));

            if (obj.Chargename != null && obj.Chargename != "")
                parameters.Add(new Parameter("@ChargeName", obj.Chargename));

            parameters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            parameters.Add(new Parameter("@initialLoad", obj.InitialLoad));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.PlantId != 0)
                parameters.Add(new Parameter("@PlantId", obj.PlantId));

            if (obj.BatchId != 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
        }

        /// <summary>
        /// Smallest consumption-edit query: Charge branch 24 with only the batch id, which is sent
        /// even when 0. Branch 24 of PourEntry, used by FetchPourQtyLaddleMappingAsync, is a
        /// different query.
        /// </summary>
        public async Task<DataTable> GetDataForConsumptionEdit(PouringRequestContext obj)
        {
            //@Parameter INT,       -- value = 24
            //@batchid  BIGINT=NULL 

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 24));
            parameters.Add(new Parameter("@batchid", obj.BatchId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
        }

        // Get Casting And Metal Record 
        // Parameter = 31
        public async Task<DataTable> GetCastingMetalRecord(PouringRequestContext obj)
        {
            // @Parameter INT,               --31
            //@CastingidString NVARCHAR(50),
            //@MetalIDString NVARCHAR(50)

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 31));
            parameters.Add(new Parameter("@CastingidString", obj.CastingidString));
            parameters.Add(new Parameter("@MetalIDString", obj.MetalIDString));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
        }

        // Get BOQ By Casting ID 
        public async Task<DataTable> GetBOQByCastingID(List<object> obj, PouringRequestContext obj1)
        {
            //@Parameter INT,--1  
            //@CastingIdString NVARCHAR(50),
            //@PlantId INT,
            //@BatchId BIGINT ,
            //@EntityId INT 

            List<object> ProductionQtyList = obj;
            string CastingID = string.Empty;
            long BatchId = 0;
            // The count checks let a short list work: an empty list sends no casting filter and no
            // batch.
            if (ProductionQtyList.Count > 0)
                CastingID = (string)ProductionQtyList[0];

            if (ProductionQtyList.Count > 1)
                BatchId = (long)ProductionQtyList[1];

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));

            // As in GetCoreByCastingIDByPouring, the first character is dropped before sending,
            // and the empty check keeps Substring from throwing. A null at index 0 passes this
            // check and then fails on Substring.
            if (CastingID != string.Empty)
                parameters.Add(new Parameter("@CastingIdString", CastingID.Substring(1, CastingID.Length - 1)));

            // The plant comes from CastingPlantId, not PlantId, and is sent only when non-zero.
            if (obj1.CastingPlantId != 0)
                parameters.Add(new Parameter("@PlantId", obj1.CastingPlantId));

            // Only a positive batch id is sent, so negative values are treated like 0.
            if (BatchId > 0)
                parameters.Add(new Parameter("@BatchiD", BatchId));

            parameters.Add(new Parameter("@EntityId", obj1.EntityId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "APP_BOQ", parameters);
        }

        // Get BOQ details 
        public async Task<DataSet> GetBOQDetails(PouringRequestContext obj, DataTable dgvitementry, DataTable dgvbatch,
                       DataTable dtMoldTypeIdXML, string CastingCode, DataTable DtSelectedHelperList)
        {
            try
            {
                PouringEntry pouringEntry = new PouringEntry();

                DataTable dtMoldWiseCoreOld = new DataTable();
                DataTable dtCoreAll = new DataTable();
                DataTable dtMoldType = new DataTable();
                DataTable dt_batch;
                DataTable dgvBatch;
                // When the batch table has data, dt_batch and dgvBatch both refer to that same
                // instance, so changes made through one show through the other. Otherwise they are
                // two separate new empty tables.
                if (!dgvbatch.IsNullOrEmpty())
                {
                    dt_batch = dgvbatch;
                    dgvBatch = dgvbatch;
                }
                else
                {
                    dt_batch = new DataTable();
                    dgvBatch = new DataTable();
                }

                // The arguments are positional and many share a type (several flags and ids), so
                // their order must match PouringAddUpdate's parameter order exactly. A swap
                // between two values of the same type would still compile.
                DataSet ds = await pouringEntry.PouringAddUpdate(obj.CoreConsumption, dgvitementry,
                                   dtMoldWiseCoreOld, dtCoreAll, dtMoldType, obj.Isupdated, obj.BatchName, obj.BatchId, dt_batch, dgvBatch,
                                   obj.OrderWisePouring, obj.IsOrderPopUp, obj.SinglePieceCastingTraceability, obj.EntryNo, obj.Productiondate, obj.OperatorName, obj.HeatCode, obj.CustomerCode,
                                   obj.OperatorId, obj.FurnaceCapacity, obj.PlantId, obj.MetalId, obj.IsConsumptionMethod, obj.PLANV2, obj.MeltPouring, dtMoldTypeIdXML, CastingCode, DtSelectedHelperList,
                                   0, null, false);

                return ds;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        // Insert Pouring Entry
        public async Task<int> InsertPouringEntry(PouringRequestContext obj, DataTable RR, DataTable dgvbatch, DataTable dtBOQ,
                                             DataTable dtCoreAll, DataTable dtMoldType, DataTable dtReasonMaster, DataTable dtMoldTypeIdXML,
                                             DataTable dtHeatCodeDetails, DataTable dt_Image)

        {
            DataTable dtRejectionTemp = new DataTable();
            PouringEntry pouringEntry = new PouringEntry();
            // BindTables must return a DataSet whose second table has at least one row with the
            // columns MoldTypexml, MoldTypeIdXMLTable and Batch_Table. Otherwise the lines below
            // throw before anything is written to the database.
            DataSet ds = await pouringEntry.BindTables(dtBOQ, obj.ProcessEntryStartFromMolding, obj.OrderWisePouring,
                                               obj.SinglePieceCastingTraceability, dgvbatch, obj.IsCastCodeEnable, dtCoreAll, obj.Isupdated, obj.IsHeatwise, obj.IsInwardBatchWise, dtMoldType, dtMoldTypeIdXML, obj.lnkBOQStock, "SAVE");

            // The three XML strings are stored on the request so they can be sent as parameters
            // below. A DBNull cell becomes an empty string through ToString.
            obj.MoldTypexml = ds.Tables[1].Rows[0]["MoldTypexml"].ToString();
            obj.MoldTypeIdXMLTable = ds.Tables[1].Rows[0]["MoldTypeIdXMLTable"].ToString();
            obj.BatchTable = ds.Tables[1].Rows[0]["Batch_Table"].ToString();

            List<Parameter> parameters = new List<Parameter>();
            // The creation time is DateTime.Now, the local time of this process rather than UTC.
            obj.CreatedON = DateTime.Now;

            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@batchid", obj.BatchId));
            parameters.Add(new Parameter("@BatchTable", obj.BatchTable));
            // The two mold-type XML values are sent only when mold and production are combined;
            // otherwise they are computed but not passed.
            if (obj.MOLDANDPRODUCTION)
            {
                parameters.Add(new Parameter("@MoldTypexml", obj.MoldTypexml));
                parameters.Add(new Parameter("@MoldTypeIdxml", obj.MoldTypeIdXMLTable));
            }
            parameters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
            parameters.Add(new Parameter("@CreatedON", obj.CreatedON));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable));
            parameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
            parameters.Add(new Parameter("@ConsumptionMethod", obj.ConsumptionMethod));
            parameters.Add(new Parameter("@OrderWisePouring", obj.OrderWisePouring));
            parameters.Add(new Parameter("@OurEntryNo", obj.OurEntryNo));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));

            string XML_RR = "";
            // RR is always serialised here. There is no null check, and a table with no rows still
            // produces an XML document that has no row elements. WriteXml names each row element
            // after TableName, so the name is set to RRTable first; this renames the caller's
            // table.
            using (StringWriter sw = new StringWriter())
            {
                RR.TableName = "RRTable";
                RR.WriteXml(sw);
                XML_RR = sw.ToString();
                parameters.Add(new Parameter("@RR", XML_RR));
            }



            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", obj.SinglePieceCastingTraceability));
            parameters.Add(new Parameter("@MoldProduction", obj.MOLDANDPRODUCTION));

            string XML_HeatCode = "";
            // Heat code XML is added only when there are rows; with none, @HeatCodeDetails is not
            // sent at all.
            if (dtHeatCodeDetails != null && dtHeatCodeDetails.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dtHeatCodeDetails.TableName = "HeatCodeDetails";
                    dtHeatCodeDetails.WriteXml(sw);
                    XML_HeatCode = sw.ToString();
                    parameters.Add(new Parameter("@HeatCodeDetails", XML_HeatCode));
                }
            }
            // Reason rows become @PlanningReasonDelayXML, with elements named
            // PlanningReasonXMLTable. A null or empty table leaves the parameter out.
            if (dtReasonMaster != null)
            {
                if (dtReasonMaster.Rows.Count > 0)
                {
                    string XMLPlanningReason = "";
                    using (StringWriter stringWriter = new StringWriter())
                    {
                        dtReasonMaster.TableName = "PlanningReasonXMLTable";
                        dtReasonMaster.WriteXml(stringWriter);
                        XMLPlanningReason = stringWriter.ToString();
                    }

                    parameters.Add(new Parameter("@PlanningReasonDelayXML", XMLPlanningReason));
                }

            }

            // The plan id and the loss totals are sent as given, with no zero checks.
            parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            parameters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingEntry));
            parameters.Add(new Parameter("@totallossKG", obj.TotallossKG));
            parameters.Add(new Parameter("@totallossPER", obj.TotallossPER));

            parameters.Add(new Parameter("@Remarks", obj.Remarks));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", obj.ProcessEntryStartFromMolding));
            parameters.Add(new Parameter("@IsCastLyt", obj.ICASTLYT));
            string XMLImagePathDetails = "";
            // Images are handled differently from heat codes and reasons: with no rows the
            // parameter is still sent, as an empty string.
            if (dt_Image != null && dt_Image.Rows.Count > 0)
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    dt_Image.TableName = "ImagePath";
                    dt_Image.WriteXml(stringWriter);
                    XMLImagePathDetails = stringWriter.ToString();
                }
            }

            parameters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));

            // The text is built before the return parameter is appended, so it lists only the
            // input parameters.
            string parameterString = GetParameterString(parameters);
            // A parameter with ReturnValue direction is appended last, and the integer from
            // GetResultFromReturnParameter is returned unchanged. Unlike the update path, this
            // call is not awaited.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Manage_PouringEntry", parameters, CommandType.StoredProcedure);
        }

        public static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder parameterString = new StringBuilder();

            foreach (Parameter parameter in parameters)
            {
                parameterString.AppendLine($"{parameter.ParameterName}: {parameter.Value}");
            }

            return parameterString.ToString();
        }

        // Check Heat Code 
        public async Task<bool> CheckHeatCode(PouringRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 71));
            parameters.Add(new Parameter("@HeatCode", obj.HeatCode));

            if (obj.BatchId != 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
            parameters.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
            parameters.Add(new Parameter("@IsHeatDuplicate", obj.IsHeatDuplicate));
            if (obj.MoldingEntryMasterId != Guid.Empty)
                parameters.Add(new Parameter("@MoldingEntryMasterId", obj.MoldingEntryMasterId));

            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            int ret = dbContext.GetResultFromReturnParameter("Production", parameters, CommandType.StoredProcedure);
            
            return Convert.ToBoolean(ret);
        }

        public async Task<DataTable> GetMoldProductionEntryList(PouringRequestContext obj)
        {
            try
            {
                //@Parameter NVARCHAR,47
                //@MoldTypeId UNIQUEIDENTIFIER=NULL,
                //@BatchId BIGINT,
                //@OrderTranseID UNIQUEIDENTIFIER=NULL,
                //@CastingId UNIQUEIDENTIFIER=NULL

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 47));
                if (obj.MoldTypeId != Guid.Empty)
                    parameters.Add(new Parameter("@MoldTypeId", obj.MoldTypeId));
                parameters.Add(new Parameter("@BatchId", obj.BatchId));
                if (obj.OrderTranseID != Guid.Empty)
                    parameters.Add(new Parameter("@OrderTranseID", obj.OrderTranseID));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));
                if (obj.BatchId != 0)  // For melting pouring
                    parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads charge name records from PourEntry branch 26. An exactly empty PlantIdString is
        /// replaced by -1, as in GetCastingNameFromMetal.
        /// </summary>
        public async Task<DataTable> GetChargeNameRecord(PouringRequestContext obj)
        {
            try
            {
                //@Parameter INT,26  
                //@batchid Bigint=null 

                //@EntityID int 
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 26));
                parameters.Add(new Parameter("@batchid", obj.BatchId));

                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetCustomerOrderdetailsPouringForMelting(PouringRequestContext obj, bool PrintOrderNo)
        {
            // @Parameter NVARCHAR,28
            // @CastingID UNIQUEIDENTIFIER,
            // @batchid Bigint = null
            // , @EntityId int

            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 28));
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
                if (obj.BatchId > 0)
                    parameters.Add(new Parameter("@batchid", obj.BatchId));
                if (obj.PlanMasterID > 0)
                    parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
                if (obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
                if (!string.IsNullOrEmpty(obj.ProdBatchType))
                    parameters.Add(new Parameter("@ProdBatch_Type", obj.ProdBatchType));
                if (obj.MetalId != 0)
                    parameters.Add(new Parameter("@MetalId", obj.MetalId));

                parameters.Add(new Parameter("@PrintOrderNo", PrintOrderNo));

                if (obj.IsCustomerRejection != 0)
                    parameters.Add(new Parameter("@IsCustomerRejection", obj.IsCustomerRejection));
                if (obj.HeatCodeID != 0)
                    parameters.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
                // This test catches only null, so an empty ReferanceId is still sent.
                // FetchCustomerOrderDetailsPouringForMeltingAsync drops empty strings as well.
                if (obj.ReferanceId != null)
                    parameters.Add(new Parameter("@ReferanceId", obj.ReferanceId));
                // The rework flag is sent only when true; false leaves it out.
                if (obj.IsReworkFromCustomer)
                    parameters.Add(new Parameter("@IsReworkFromCustomer", obj.IsReworkFromCustomer));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads Casting_Master branch 135 for one casting. With an empty CastingId only the branch
        /// number is sent.
        /// </summary>
        public async Task<DataTable> GetIsTestBarByCastingId(PouringRequestContext obj)
        {
            // @Parameter NVARCHAR(50), -- 135
            // @CastingId UNIQUEIDENTIFIER=NULL--,

            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 135));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// PourEntry branch 32, filtered by batch only when the batch id is positive. It is
        /// unrelated to Charge branch 32 used by GetDataForRREditQtyMeltingPouring.
        /// </summary>
        public async Task<DataTable> FetchRRValueForMeltingPouringAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 32)
                };
                if (obj.BatchId > 0)
                {
                    parameters.Add(new Parameter("@batchid", obj.BatchId));
                }
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> FetchProductionEditDataSandPouringForMeltingAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 5),
                    new Parameter("@batchid", obj.BatchId),
                    new Parameter("@isHeatwise", obj.IsHeatwise),
                    new Parameter("@EntityID", obj.EntityId)

                };
                if (!string.IsNullOrWhiteSpace(obj.PlantIdString))
                    parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Parameter("@PlantIdString", -1));
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Manage_PouringEntry", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Heat code history from ManageHeatCode branch 1. IsAssembly is always sent, while the
        /// casting id, process id and a positive batch id narrow the result.
        /// </summary>
        public async Task<DataTable> FetchHeatCodeHistoryEditAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 1),
                    new Parameter("@IsAssembly", obj.IsAssembly)
                };
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@castingid", obj.CastingId));

                if (obj.ProcessID != Guid.Empty)
                    parameters.Add(new Parameter("@ProcessID", obj.ProcessID));

                if (obj.BatchId > 0)
                    parameters.Add(new Parameter("@batchid", obj.BatchId));

                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "ManageHeatCode", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pour quantities per batch from PourEntry branch 23; the batch id is sent even when 0.
        /// </summary>
        public async Task<DataTable> FetchPourQtyLaddlePouringForMeltingAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@BatchID", obj.BatchId),
                    new Parameter("@Parameter", 23)
                };
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mapping rows for one pour quantity id from PourEntry branch 24; the id is sent as it is.
        /// </summary>
        public async Task<DataTable> FetchPourQtyLaddleMappingAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@PourQtyID", obj.PourQtyID),
                    new Parameter("@Parameter", 24)
                };
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// All mold type detail for a batch from PourEntry branch 29. A zero batch id sends the
        /// branch number alone.
        /// </summary>
        public async Task<DataTable> FetchAllMoldTypeDetailForEditByBatchIdPouringForMeltingAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 29)
                };
                if (obj.BatchId != 0)
                {
                    parameters.Add(new Parameter("@batchid", obj.BatchId));
                }
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// BOQ detail rows from BOQ branch 13 for one batch and entity, and both values are always
        /// sent.
        /// </summary>
        public async Task<DataTable> FetchBOQDetailAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 13),
                    new Parameter("@BatchID", obj.BatchId),
                    new Parameter("@EntityId", obj.EntityId)
                };
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BOQ", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Core details for a batch from PourEntry branch 30, narrowed by pattern when PatternId is
        /// not Guid.Empty. HeatProperties also has a branch 30, used by CheckChemicalProperties.
        /// </summary>
        public async Task<DataTable> FetchCoreDetailPouringForMeltingAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 30),
                    new Parameter("@batchid", obj.BatchId)
                };
                if (obj.PatternId != Guid.Empty)
                {
                    parameters.Add(new Parameter("@PatternId", obj.PatternId));
                }
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Planning reasons for a batch from Production branch 104, keyed by BatchId.
        /// FetchPlanningRecordPouringAsync reaches the same branch but uses ProdBatchId instead and
        /// adds casting, plan and print-order parameters.
        /// </summary>
        public async Task<DataTable> FetchPouringPlanReasonAsync(PouringRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 104),
                    new Parameter("@batchid", obj.BatchId)
                    
                };
                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Charge branch 27 for RR quantity editing. RRtype is added only when positive and PlantId
        /// only when non-zero.
        /// </summary>
        public async Task<DataTable> FetchDataForRREditQtyAsync(PouringRequestContext obj)
        {
            try
            {
                //@Parameter INT,27
                //@batchid Bigint=null , 
                //@RRtype SMALLINT=1 
                //@PlantId INT 
                //@EntityId INT 
                List<Parameter> parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 27),
                    new Parameter("@batchid", obj.BatchId),
                    new Parameter("@EntityId", obj.EntityId)
                };
                if (obj.RRtype > 0)
                    parameters.Add(new Parameter("@RRtype", obj.RRtype));

                if (obj.PlantId != 0)
                    parameters.Add(new Parameter("@PlantId", obj.PlantId));

                DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Charge", parameters);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> FetchConsumptionBatchDetailAsync(PouringRequestContext obj)
        {
            //@ConsumptionID INT = NULL,
            //@ReferenceID UNIQUEIDENTIFIER = NULL,
            //@PurchaseItemId UNIQUEIDENTIFIER = NULL,
            //@PlantId INT = 0,
            //@EntityId INT = 0

            try
            {
                List<Parameter> parameters = new List<Parameter>();
                if (obj.ConsumptionID != 0)
                    parameters.Add(new Parameter("@ConsumptionID", obj.ConsumptionID));
                if (obj.ReferenceID != Guid.Empty)
                    parameters.Add(new Parameter("@ReferenceID", obj.ReferenceID));
                if (obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.PlantId != 0)
                    parameters.Add(new Parameter("@PlantId", obj.PlantId));

                parameters.Add(new Parameter("@EntityId", obj.EntityId));

                DataTable dt = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_ConsumptionBatchDetail", parameters);
                return dt;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Runs PourEntry branch 45 and returns the integer return value from the awaited call. The
        /// knockout id, heat-wise flag, batch, metal and assembly flag are all sent without checks.
        /// </summary>
        public async Task<int> CastingFurtherProcessDone(PouringRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 45));
            paremeters.Add(new Parameter("@knockout_ID", obj.knockoutId));
            paremeters.Add(new Parameter("@isHeatwise", obj.IsHeatwise));
            paremeters.Add(new Parameter("@batchid", obj.BatchId));
            paremeters.Add(new Parameter("@Metal_ID", obj.MetalId));
            paremeters.Add(new Parameter("@IsAssembly", obj.IsAssembly));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("PourEntry", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Edit data for sand pouring from Manage_PouringEntry branch 5, always sending the batch,
        /// heat-wise flag and entity. Unlike FetchProductionEditDataSandPouringForMeltingAsync, it
        /// sends no plant list.
        /// </summary>
        public async Task<DataTable> GetProductionEditData_Sand_PouringForMelting(PouringRequestContext obj)
        {
            try
            {
                //@Parameter INT, --5  
                //@batchid Bigint=null 
                //@isHeatwise INT =NULL,
                // @EntityID int

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));
                parameters.Add(new Parameter("@batchid", obj.BatchId));
                parameters.Add(new Parameter("@isHeatwise", obj.IsHeatwise));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Manage_PouringEntry", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs HeatProperties branch 30 for a batch and returns its integer return value; the
        /// procedure decides what each value means.
        /// </summary>
        public async Task<int> CheckChemicalProperties(PouringRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 30));
            paremeters.Add(new Parameter("@BatchId", obj.BatchId));

            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("HeatProperties", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads BOQ branch 12 for castings. The plant comes from CastingPlantId, the batch is sent
        /// only when positive, and EntityId is always sent.
        /// </summary>
        public async Task<DataTable> FetchBOQByCastingIDAsync(PouringRequestContext obj)
        {
            //@Parameter INT,--12  
            //@CastingIdString NVARCHAR(50),
            //@PlantId INT,
            //@BatchId BIGINT ,
            //@EntityId INT 

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));

            // The casting id string loses its first character with no guard. A null string throws
            // NullReferenceException, and an empty one throws ArgumentOutOfRangeException from
            // Substring(1, -1), both before the database is reached.
            parameters.Add(new Parameter("@CastingIdString", obj.CastingidString.Substring(1, obj.CastingidString.Length - 1)));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            if (obj.CastingPlantId != 0)
                parameters.Add(new Parameter("@PlantId", obj.CastingPlantId));

            if (obj.BatchId > 0)
                parameters.Add(new Parameter("@BatchId", obj.BatchId));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BOQ", parameters);
        }

        /// <summary>
        /// Mold cavity data for editing from PourEntry branch 4. The mold type, batch and casting
        /// ids are optional, while IsCastingGrossWtFromBunchWt is always sent.
        /// </summary>
        public async Task<DataTable> FetchMoldCavityForEditAsync(PouringRequestContext obj)
        {
            //@Parameter INT,--4  

            //@MoldTypeId UNIQUEIDENTIFIER = NULL,
            //@batchid Bigint = NULL
            //@CastingID UNIQUEIDENTIFIER = NULL

            //@IsCastingGrossWtFromBunchWt SMALLINT = 0

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            if (obj.MoldTypeId != Guid.Empty)
                parameters.Add(new Parameter("@MoldTypeId", obj.MoldTypeId));
            if (obj.BatchId != 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingID", obj.CastingId));
            parameters.Add(new Parameter("@IsCastingGrossWtFromBunchWt", obj.IsCastingGrossWtFromBunchWt));

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
            return result;
        }

        /// <summary>
        /// Pattern_Master branch 60 returns an integer for the pattern, and the caller interprets
        /// it. With an empty PatternId only the branch number is sent.
        /// </summary>
        public async Task<int> CheckPatternIsLooseOrNotAsync(PouringRequestContext obj)
        {
            //@Parameter INT,--60
            //@PatternId UNIQUEIDENTIFIER = NULL

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 60));

            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));

            Parameter returnParameter = new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("Pattern_Master", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> FetchPlanningRecordPouringAsync(PouringRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));


            string storedProcedureName;

            // Example: ProdBatchId 0 with a casting set sends @PlanMasterID, @PrintOrderNo,
            // @Parameter 8 and @CastingId to SP_PlanningReason. ProdBatchId 57 instead sends
            // @Parameter 104 and @batchid 57 to Production.
            if (obj.ProdBatchId == 0)
            {
                storedProcedureName = "SP_PlanningReason";
                //@Parameter INT, To Select, Insert
                parameters.Add(new Parameter("@Parameter", 8));

                //@CastingID UNIQUEIDENTIFIER=NULL    -- Only for Parameter = 8
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@CastingId", obj.CastingId));
            }
            else
            {
                storedProcedureName = "Production";
                //@Parameter INT,      --104, Select Query
                parameters.Add(new Parameter("@Parameter", 104));

                //@batchid Bigint      -- Only For Parameter = 104
                parameters.Add(new Parameter("@batchid", obj.ProdBatchId));

                //@PlnCastingId
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Parameter("@PlnCastingId", obj.CastingId));
            }

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, storedProcedureName, parameters);
        }

        /// <summary>
        /// Knockout mold type ids from PourEntry branch 3; the knockout id is sent without checks.
        /// </summary>
        public async Task<DataTable> FetchKnockoutMoldTypeIdAsync(PouringRequestContext obj)
        {
            // @Parameter INT, --3
            //@KnockoutId Bigint=NULL

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@KnockoutId", obj.knockoutId));


            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);

        }

        /// <summary>
        /// Production batch numbers from PourEntry branch 25; Charge's branch 25 is a different
        /// query. AssemblyNotFetch is always sent, the batch filter only when positive, and an
        /// empty PlantIdString becomes -1.
        /// </summary>
        public async Task<DataTable> FetchProductionBatchNoAll(PouringRequestContext obj)
        {
            // @Parameter INT ,  --25                                                 
            //@EntityId INT,
            //@AssemblyNotFetch INT = NULL,
            //@PlantIdString NVARCHAR(100) = NULL
            //		 @BatchID BIGINT = NULL

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 25));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@AssemblyNotFetch", obj.AssemblyNotFetch));

            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            if (obj.BatchId > 0)
            {
                parameters.Add(new Parameter("@BatchID", obj.BatchId));
            }

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "PourEntry", parameters);
        }

        public async Task<int> UpdateProductionSandPouringForMeltingAsync(PouringRequestContext obj, DataTable rrEntryTable, DataTable dtHeatCodeDetails, DataTable dtReasonMaster, DataTable dtBOQ, DataTable dgvbatch,
                                            DataTable dtCoreAll, DataTable dtMoldType, DataTable dtMoldTypeIdXML, DataTable dt_Image, DataTable dtDeleteImage)


        {
            PouringEntry pouringEntry = new PouringEntry();
            DataSet ds = await pouringEntry.BindTables(dtBOQ, obj.ProcessEntryStartFromMolding, obj.OrderWisePouring,
                                        obj.SinglePieceCastingTraceability, dgvbatch, obj.IsCastCodeEnable, dtCoreAll, obj.Isupdated,
                                        obj.IsHeatwise, obj.IsInwardBatchWise, dtMoldType, dtMoldTypeIdXML, obj.lnkBOQStock, "UPDATE");

            // Same precondition as the insert path: the second table of the BindTables result
            // needs a first row with these three columns.
            obj.MoldTypexml = ds.Tables[1].Rows[0]["MoldTypexml"].ToString();
            obj.MoldTypeIdXMLTable = ds.Tables[1].Rows[0]["MoldTypeIdXMLTable"].ToString();
            obj.BatchTable = ds.Tables[1].Rows[0]["Batch_Table"].ToString();

            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@batchid", obj.BatchId));
            parameters.Add(new Parameter("@BatchTable", obj.BatchTable));
            if (obj.MOLDANDPRODUCTION)
            {
                parameters.Add(new Parameter("@MoldTypexml", obj.MoldTypexml));
                parameters.Add(new Parameter("@MoldTypeIdxml", obj.MoldTypeIdXMLTable));
            }
            parameters.Add(new Parameter("@CreatedBY", obj.CreatedBY));
            parameters.Add(new Parameter("@CreatedON", obj.CreatedON));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@ModifiedDateTime", obj.ModifiedDateTime));
            parameters.Add(new Parameter("@IsCastCodeEnable", obj.IsCastCodeEnable));
            parameters.Add(new Parameter("@IsInwardBatchWise", obj.IsInwardBatchWise));
            parameters.Add(new Parameter("@ConsumptionMethod", obj.IsConsumptionMethod));
            parameters.Add(new Parameter("@OrderWisePouring", obj.OrderWisePouring));
            parameters.Add(new Parameter("@OurEntryNo", obj.OurEntryNo));

            // Unlike the insert path, an RR table that is null or has no rows leaves @RR out.
            if (rrEntryTable != null && rrEntryTable.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    rrEntryTable.TableName = "RRTable";
                    rrEntryTable.WriteXml(sw);
                    parameters.Add(new Parameter("@RR", sw.ToString()));
                }
            }

            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", obj.SinglePieceCastingTraceability));
            parameters.Add(new Parameter("@MoldProduction", obj.MOLDANDPRODUCTION));

            if (dtHeatCodeDetails != null && dtHeatCodeDetails.Rows.Count > 0)
            {
                // Heat code rows are put in ascending CastingID order before serialising, so the
                // table must have a CastingID column. Setting Sort changes the caller's default
                // view. ToTable builds a new table, so the rename to HeatCodeDetails applies only
                // to the sorted copy.
                DataView dv = dtHeatCodeDetails.DefaultView;
                dv.Sort = "CastingID asc";
                dtHeatCodeDetails = dv.ToTable();
                using (StringWriter sw = new StringWriter())
                {
                    dtHeatCodeDetails.TableName = "HeatCodeDetails";
                    dtHeatCodeDetails.WriteXml(sw);
                    parameters.Add(new Parameter("@HeatCodeDetails", sw.ToString()));
                }
            }

            if (dtReasonMaster != null && dtReasonMaster.Rows.Count > 0)
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    dtReasonMaster.TableName = "PlanningReasonXMLTable";
                    dtReasonMaster.WriteXml(stringWriter);
                    string xmlPlanningReason = stringWriter.ToString();
                    parameters.Add(new Parameter("@PlanningReasonDelayXML", xmlPlanningReason));
                }
            }

            parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            parameters.Add(new Parameter("@TotalChargingEntry", obj.TotalChargingEntry));
            parameters.Add(new Parameter("@totallossKG", obj.TotallossKG));
            parameters.Add(new Parameter("@totallossPER", obj.TotallossPER));
            // DeletedKnockoutIds is sent as given, and only the update path sends it.
            parameters.Add(new Parameter("@DeletedKnockoutIds", obj.DeletedKnockoutIds));

            parameters.Add(new Parameter("@Remarks", obj.Remarks));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", obj.ProcessEntryStartFromMolding));
            parameters.Add(new Parameter("@IsCastLyt", obj.ICASTLYT));

            string XMLImagePathDetails = "";
            if (dt_Image != null && dt_Image.Rows.Count > 0)
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    dt_Image.TableName = "ImagePath";
                    dt_Image.WriteXml(stringWriter);
                    XMLImagePathDetails = stringWriter.ToString();
                }
            }

            parameters.Add(new Parameter("@ImagePathDetails", XMLImagePathDetails));

            string XMLDeleteImage = "";
            // The writer is always created, but without delete rows nothing is written, and
            // @ImageDelete is sent as an empty string.
            using (StringWriter stringWriter = new StringWriter())
            {
                if (dtDeleteImage != null && dtDeleteImage.Rows.Count > 0)
                {
                    dtDeleteImage.TableName = "ImageDelete";
                    dtDeleteImage.WriteXml(stringWriter);
                    XMLDeleteImage = stringWriter.ToString();
                }
            }

            parameters.Add(new Parameter("@ImageDelete", XMLDeleteImage));

            // The awaited call returns the procedure's integer return value unchanged.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Manage_PouringEntry", parameters, CommandType.StoredProcedure);
        }

        public async Task<DataTable> FetchCustomerOrderDetailsPouringForMeltingAsync(PouringRequestContext obj)
        {

            List<Parameter> parameters = new List<Parameter>();
            string storedProcedureName = "SP_OrderGet";
            parameters.Add(new Parameter("@CastingID", obj.CastingId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));
            parameters.Add(new Parameter("@PageName", obj.PAGENAME));

            if (obj.BatchId > 0)
                parameters.Add(new Parameter("@batchid", obj.BatchId));
            if (obj.PlanMasterID > 0)
                parameters.Add(new Parameter("@PlanMasterID", obj.PlanMasterID));
            if (obj.ProcessID != Guid.Empty)
                parameters.Add(new Parameter("@ProcessID", obj.ProcessID));
            if (!string.IsNullOrEmpty(obj.ProdBatchType))
                parameters.Add(new Parameter("@ProdBatch_Type", obj.ProdBatchType));
            if (obj.MetalId != 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));

            if (obj.IsCustomerRejection != 0)
                parameters.Add(new Parameter("@IsCustomerRejection", obj.IsCustomerRejection));
            if (obj.HeatCodeID != 0)
                parameters.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
            if (!string.IsNullOrEmpty(obj.ReferanceId))
                parameters.Add(new Parameter("@ReferanceId", obj.ReferanceId));
            if (obj.IsReworkFromCustomer)
                parameters.Add(new Parameter("@IsReworkFromCustomer", obj.IsReworkFromCustomer));
            if (obj.OrderTranseID != Guid.Empty)
                parameters.Add(new Parameter("@OrderTranseId", obj.OrderTranseID));
            // Convert.ToString turns a null into null or an empty string, and both count as unset
            // here, so the approval flag is sent only when its text form is not blank.
            if (!string.IsNullOrWhiteSpace(Convert.ToString(obj.ORDERAPPROVALREQUIRE)))
                parameters.Add(new Parameter("@OrderApprovalRequire", obj.ORDERAPPROVALREQUIRE));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, storedProcedureName, parameters);
        }

        /// <summary>
        /// Manage_PouringEntry branch 8 for a metal and a casting, both always sent. PourEntry
        /// branch 8 in GetFurnaceCapacityForProduction is a different query.
        /// </summary>
        public async Task<DataTable> FetchProductionCastingData(PouringRequestContext obj)
        {
            // casting code dropdown change
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@MetalID", obj.MetalId));
            parameters.Add(new Parameter("@castingid", obj.CastingId));

            DataTable result = await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Manage_PouringEntry", parameters);
            return result;
        }
    }


}
