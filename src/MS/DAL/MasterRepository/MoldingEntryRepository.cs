/*
 * Builds explicit parameter lists for molding entry and runs them against stored procedures such
 * as MoldingEntry, MoldBox, Pattern_Master, Casting_Master, SP_PlanningReason and Material_Issue,
 * through the dbContext inherited from BaseRepository. Most calls pass a fixed @Parameter code
 * first, then fields copied from MoldingEntryContext. Optional values are added only when they are
 * not Guid.Empty, zero or an empty string, so the procedure receives no parameter for them at all.
 * Table inputs are turned into XML strings with DataTable.WriteXml after each table is given a
 * fixed name, which becomes the row element name in the XML. The insert and update paths append a
 * @RETURN_VALUE parameter last and return the int read back from it.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace DAL
{
    internal class MoldingEntryRepository : BaseRepository
    {
        /// <summary>
        /// The DbContext is passed to BaseRepository, which provides the dbContext field that all
        /// methods here call.
        /// </summary>
        public MoldingEntryRepository(DbContext dbContext)
            : base(dbContext) { }

        #region MoldBox
        public async Task<DataTable> FetchMoldboxNameAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",11),
                        new Parameter("@EntityId",context.ENTITYID)
                };

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldBox", parameters);
        }
        #endregion MoldBox

        #region FetchMoldingEntryDetailsByDateAsync
        public async Task<DataTable> FetchMoldingEntryDetailsByDateAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",7),
                        new Parameter("@Date",context.DATE)
                };
            if (context.MOLDINGENTRYMASTERID != Guid.Empty)
                parameters.Add(new Parameter("@MoldingEntryMasterId", context.MOLDINGENTRYMASTERID));
            parameters.Add(new Parameter("@EntityId", context.ENTITYID));
            // A null or empty PLANTIDSTRING still yields a @PlantIdString parameter, here set to
            // the integer -1, so this parameter is present on every call.
            if (!string.IsNullOrEmpty(context.PLANTIDSTRING))
                parameters.Add(new Parameter("@PlantIdString", context.PLANTIDSTRING));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldingEntryDetailsByDateAsync

        #region FetchMoldingEntryDetailsAsync
        public async Task<DataSet> FetchMoldingEntryDetailsAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",2),
                        new Parameter("@MoldingEntryMasterId",context.MOLDINGENTRYMASTERID)
                };
            if (context.SANDPRODUCTIONMODULE != 0)
                parameters.Add(new Parameter("@SandProductionModule", context.SANDPRODUCTIONMODULE));
            parameters.Add(new Parameter("@IsFromMoldPlan", context.ISFROMMOLDPLAN));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldingEntryDetailsAsync

        #region FetchMoldTypeAsync
        public async Task<DataTable> FetchMoldTypeAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",17),
                        new Parameter("@PatternId",context.MOLDTYPEPATTERNID),
                        new Parameter("@MoldQty",context.CAVITY),
                        new Parameter("@SandTypeID",context.MOLDTYPESANDTYPEID),
                        new Parameter("@CastingId",context.CASTINGID)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldTypeAsync

        #region FetchEditTimeReasonMasterForMoldingAsync
        public async Task<DataTable> FetchEditTimeReasonMasterForMoldingAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",37),
                        new Parameter("@CastingID",context.CASTINGID)
                };
            if (context.PLANMASTERID > 0)
                parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));
            parameters.Add(new Parameter("@PrintOrderNo", context.PRINTORDERNO));
            parameters.Add(new Parameter("@MoldingEntryMasterId", context.MOLDINGENTRYMASTERID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchEditTimeReasonMasterForMoldingAsync

        #region FetchPatternCastingDetailForMoldingAsync
        public async Task<DataTable> FetchPatternCastingDetailForMoldingAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",44),
                };
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            if (context.CASTINGID != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", context.CASTINGID));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }
        #endregion FetchPatternCastingDetailForMoldingAsync

        #region FetchMoldingHeatCodeHistoryEditAsync
        /// <summary>
        /// Sends the master id and print order number unconditionally to MoldingEntry with code 35.
        /// </summary>
        public async Task<DataTable> FetchMoldingHeatCodeHistoryEditAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",35),
                        new Parameter("@MoldingEntryMasterId",context.MOLDINGENTRYMASTERID),
                        new Parameter("@PrintOrderNo",context.PRINTORDERNO)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldingHeatCodeHistoryEditAsync
        #region FetchCustomerOrderDetailsForMoldingAsync
        public async Task<DataTable> FetchCustomerOrderDetailsForMoldingAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",36),
                        new Parameter("@CastingID",context.CASTINGID)
                };
            if (context.PLANMASTERID > 0)
                parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));
            parameters.Add(new Parameter("@PrintOrderNo", context.PRINTORDERNO));
            parameters.Add(new Parameter("@MoldingEntryMasterId", context.MOLDINGENTRYMASTERID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchCustomerOrderDetailsForMoldingAsync

        #region FetchMoldingImageAsync
        /// <summary>
        /// Only the master id is sent with code 41, even when it is Guid.Empty.
        /// </summary>
        public async Task<DataTable> FetchMoldingImageAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",41),
                        new Parameter("@MoldingEntryMasterId",context.MOLDINGENTRYMASTERID),

                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldingImageAsync

        #region FetchCastingNameAllDistinctAsync
        /// <summary>
        /// Builds the widest filter set in this class, sent to Casting_Master with code 69. The
        /// casting id, die id and IsType go out only when set. The entity id, plan master id, view
        /// part number and the pattern/die/wax flag are always sent.
        /// </summary>
        public async Task<DataTable> FetchCastingNameAllDistinctAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
            new List<Parameter> {
                        new Parameter("@Parameter",69)

            };
            if (context.CASTINGID != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", context.CASTINGID));


            parameters.Add(new Parameter("@EntityId", context.ENTITYID));
            // @PlantIdString is chosen in this order: FROMPLANTID if it is non-zero, then
            // PLANTIDSTRING if it is not null or empty, else the string "-1". For example,
            // FROMPLANTID 3 sends "3" whatever PLANTIDSTRING holds, and FROMPLANTID 0 with an
            // empty PLANTIDSTRING sends "-1". PLANTID is a separate @PlantId, added only when
            // non-zero.
            if (context.FROMPLANTID != 0)
                parameters.Add(new Parameter("@PlantIdString", context.FROMPLANTID.ToString()));
            else
                parameters.Add(new Parameter("@PlantIdString", !string.IsNullOrEmpty(context.PLANTIDSTRING) ? context.PLANTIDSTRING : "-1"));

            if (!string.IsNullOrEmpty(context.ISTYPE))
                parameters.Add(new Parameter("@IsType", context.ISTYPE));
            if (context.PLANTID != 0)
                parameters.Add(new Parameter("@PlantId", context.PLANTID));

            parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));
            // A VIEWPARTNO of 0 is replaced with 1, so @ViewPartNo never carries 0. Any other
            // value, including a negative one, passes through unchanged.
            parameters.Add(new Parameter("@ViewPartNo", context.VIEWPARTNO != 0 ? context.VIEWPARTNO : 1));

            if (context.DIEID != Guid.Empty) parameters.Add(new Parameter("@DieId", context.DIEID));
            // A MOLDPLANDATE equal to DateTime.MinValue, which is the same value as
            // default(DateTime), is left out rather than sent as that date.
            if (context.MOLDPLANDATE != DateTime.MinValue && context.MOLDPLANDATE != default(DateTime))
                parameters.Add(new Parameter("@MoldPlanDate", context.MOLDPLANDATE));

            parameters.Add(new Parameter("@IsPatternDieorWax", context.ISPATTERNDIEORWAX));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }
        #endregion FetchCastingNameAllDistinctAsync

        #region FetchCastingNameFromMoldPlanAsync
        public async Task<DataTable> FetchCastingNameFromMoldPlanAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
            new List<Parameter> {
                        new Parameter("@Parameter",158)

            };
            if (!string.IsNullOrEmpty(context.CASTINGNAME))
                parameters.Add(new Parameter("@CastingName", context.CASTINGNAME));

            parameters.Add(new Parameter("@EntityId", context.ENTITYID));

            if (!string.IsNullOrEmpty(context.PLANTIDSTRING))
                parameters.Add(new Parameter("@PlantIdString", context.PLANTIDSTRING));
            else
                parameters.Add(new Parameter("@PlantIdString", "-1"));
            parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }
        #endregion FetchCastingNameFromMoldPlanAsync

        #region FetchWeightDensityAsync
        public async Task<DataSet> FetchWeightDensityAsync(MoldingEntryContext context)
        {
            string xmlPatternIdTable = string.Empty;
            if (context.DTPATTERNID != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    // DataTable.WriteXml throws when the table has no name, and the name becomes
                    // the element written for each row, so the name is set first. This renames the
                    // caller's table, and it stays renamed after the call.
                    context.DTPATTERNID.TableName = "PatternIDTable";
                    context.DTPATTERNID.WriteXml(sw);
                    xmlPatternIdTable = sw.ToString();
                }
            }
            List<Parameter> parameters =
                  new List<Parameter> {
                        new Parameter("@Parameter",14),
                        new Parameter("@PatternIDXML",xmlPatternIdTable)
                  };
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchWeightDensityAsync

        #region FetchPatternsCastingAsync
        /// <summary>
        /// Sends code 6 to MoldingEntry and returns a DataSet. The pattern id is always sent; the
        /// casting id is sent only when it is not Guid.Empty.
        /// </summary>
        public async Task<DataSet> FetchPatternsCastingAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",6),
                        new Parameter("@PatternId",context.PATTERNID)
                };

            if (context.CASTINGID != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", context.CASTINGID));
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchPatternsCastingAsync

        #region FetchPatternBOQDetailAsync
        /// <summary>
        /// The pattern and plant ids are both sent as they are, including Guid.Empty and zero.
        /// </summary>
        public async Task<DataTable> FetchPatternBOQDetailAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",21),
                        new Parameter("@PatternId",context.PATTERNID),
                        new Parameter("@PlantId",context.PLANTID)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchPatternBOQDetailAsync

        #region FetchPatternsQtyAsync
        public async Task<DataTable> FetchPatternsQtyAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",10),
                        new Parameter("@PatternId",context.PATTERNID),
                        new Parameter("@SandTypeId",context.SANDTYPEID)
                };
            if (context.MOLDTYPEID != Guid.Empty)
                parameters.Add(new Parameter("@MoldTypeID", context.MOLDTYPEID));
            parameters.Add(new Parameter("@PlantId", context.PLANTID));
            if (context.PAGETYPE != 0)
                parameters.Add(new Parameter("@PageType", context.PAGETYPE));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchPatternsQtyAsync

        #region FetchCoreNoOfCorePerCastingByPatternIdAsync
        /// <summary>
        /// Goes to Pattern_Master rather than MoldingEntry, with code 24. The casting id is
        /// optional there, but the pattern id and plant id are always sent.
        /// </summary>
        public async Task<DataTable> FetchCoreNoOfCorePerCastingByPatternIdAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",24),
                        new Parameter("@PatternId",context.PATTERNID),
                        new Parameter("@PlantId",context.PLANTID)
                };
            if (context.CASTINGID != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", context.CASTINGID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }
        #endregion FetchCoreNoOfCorePerCastingByPatternIdAsync

        #region FetchMoldingEntryTransAsync
        public async Task<DataTable> FetchMoldingEntryTransAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",8),
                        new Parameter("@MoldingEntryMasterId",context.MOLDINGENTRYMASTERID),
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldingEntryTransAsync

        #region FetchMoldboxVolumeAsync
        /// <summary>
        /// Only the mold box id is sent, with code 16, even when it is Guid.Empty.
        /// </summary>
        public async Task<DataTable> FetchMoldboxVolumeAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> 
                {
                        new Parameter("@Parameter",16),
                        new Parameter("@MoldBoxId",context.MOLDBOXID),
                    
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchMoldboxVolumeAsync
        #region FetchMatchPlateCodeByPatternAsync
        /// <summary>
        /// Starts from an empty list, so with PATTERNID equal to Guid.Empty the procedure is called
        /// with no parameters at all. FetchMoldlineByPatternAsync, FetchMoldboxByPatternAsync,
        /// FetchSandWeightByPatternAsync and FetchSandtypeByPatternAsync follow the same rule with
        /// their own procedures.
        /// </summary>
        public async Task<DataTable> FetchMatchPlateCodeByPatternAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetch_MatchPlate_Code_ByPattern", parameters);
        }
        #endregion FetchMatchPlateCodeByPatternAsync
        #region FetchPatternCodeQtyAsync        
        /// <summary>
        /// Unlike the pattern lookups around it, this sends both ids even when they are Guid.Empty.
        /// </summary>
        public async Task<DataTable> FetchPatternCodeQtyAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            parameters.Add(new Parameter("@Parameter",18));
            parameters.Add(new Parameter("@PatternId",context.PATTERNID));
            parameters.Add(new Parameter("@CastingId",context.CASTINGID));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }
        #endregion FetchPatternCodeQtyAsync

        #region FetchMoldlineByPatternAsync
        public async Task<DataTable> FetchMoldlineByPatternAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchMoldlineByPattern", parameters);
        }
        #endregion FetchMoldlineByPatternAsync

        #region FetchMoldboxByPatternAsync
        public async Task<DataTable> FetchMoldboxByPatternAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchMoldboxByPattern", parameters);
        }
        #endregion FetchMoldboxByPatternAsync

        #region FetchMoldBoxDetailsAsync
        public async Task<DataTable> FetchMoldBoxDetailsAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",11),
                        new Parameter("@EntityId",context.ENTITYID)
                };
            if (context.MOLDBOXID != Guid.Empty)
                parameters.Add(new Parameter("@MoldBoxId", context.MOLDBOXID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldBox", parameters);
        }
        #endregion FetchMoldBoxDetailsAsync

        #region FetchSandWeightByPatternAsync
        public async Task<DataTable> FetchSandWeightByPatternAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchSandWeightByPattern", parameters);
        }
        #endregion FetchSandWeightByPatternAsync

        #region FetchAvailableStockAsync
        public async Task<DataTable> FetchAvailableStockAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",13)
                };
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            if (context.SANDTYPEID != 0)
                parameters.Add(new Parameter("@SandTypeId", context.SANDTYPEID));
            if (context.PLANTID != 0)
                parameters.Add(new Parameter("@PlantId", context.PLANTID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchAvailableStockAsync

        #region FetchSandtypeByPatternAsync
        public async Task<DataTable> FetchSandtypeByPatternAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.PATTERNID != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", context.PATTERNID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchSandtypeByPattern", parameters);
        }
        #endregion FetchSandtypeByPatternAsync

        #region FetchSandDensityAndConsumptionAsync
        /// <summary>
        /// The sand type and entity ids are always sent; the plant id and sand production module
        /// are sent only when non-zero.
        /// </summary>
        public async Task<DataTable> FetchSandDensityAndConsumptionAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",15),
                        new Parameter("@SandTypeID",context.SANDTYPEID),
                        new Parameter("@EntityID",context.ENTITYID)
                };
            if (context.PLANTID != 0)
                parameters.Add(new Parameter("@PlantId", context.PLANTID));
            if (context.SANDPRODUCTIONMODULE != 0)
                parameters.Add(new Parameter("@SandProductionModule", context.SANDPRODUCTIONMODULE));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingEntry", parameters);
        }
        #endregion FetchSandDensityAndConsumptionAsync
        #region FetchMoldlineByMatchplate
        /// <summary>
        /// Applies the same empty-list rule as the pattern lookups, keyed on MATCHPLATEID;
        /// FetchMoldboxByMatchplateAsync does the same for its own procedure.
        /// </summary>
        public async Task<DataTable> FetchMoldlineByMatchplateAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.MATCHPLATEID != Guid.Empty)
                parameters.Add(new Parameter("@MatchPlateId", context.MATCHPLATEID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "FetchMoldlineByMatchplate", parameters);
        }
        #endregion FetchMoldlineByMatchplate

        #region FetchMoldboxByMatchplate
        public async Task<DataTable> FetchMoldboxByMatchplateAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter>();
            if (context.MATCHPLATEID != Guid.Empty)
                parameters.Add(new Parameter("@MatchPlateId", context.MATCHPLATEID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Fetchmoldboxbymatchplate", parameters);
        }
        #endregion FetchMoldboxByMatchplate
        #region FetchPlanningRecordMoldProduction
        public async Task<DataTable> FetchPlanningRecordMoldProductionAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",6),
                        new Parameter("@PlanMasterID",context.PLANMASTERID),
                        new Parameter("@CastingId",context.STRCASTINGID),
                        new Parameter("@PatternId",context.PATTERNID),
                        new Parameter("@PrintOrderNo",context.PRINTORDERNO)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_PlanningReason", parameters);


        }
        #endregion FetchPlanningRecordMoldProduction

        #region FetchPlanningRecordFromMoldPlanAsync
        public async Task<DataTable> FetchPlanningRecordFromMoldPlanAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",9),
                        new Parameter("@PlanMasterID",context.PLANMASTERID),
                        new Parameter("@CastingId",context.CASTINGID),
                        new Parameter("@PatternId",context.PATTERNID),
                        new Parameter("@PrintOrderNo",context.PRINTORDERNO)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_PlanningReason", parameters);


        }
        #endregion FetchPlanningRecordFromMoldPlanAsync

        #region FetchOnFloorStockAsync
        public async Task<DataTable> FetchOnFloorStockAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",19),
                        new Parameter("@PurchaseItemId",context.PURCHASEITEMID),
                        new Parameter("@EntityID",context.ENTITYID)
                };
            if (context.RAWBATCHID != 0)
                parameters.Add(new Parameter("@RawBatchId", context.RAWBATCHID));
            if (context.MATERIALISSUETRANSID != Guid.Empty)
                parameters.Add(new Parameter("@MaterialIssueTransId", context.MATERIALISSUETRANSID));
            if (context.PLANTID != 0)
                parameters.Add(new Parameter("@FromPlantId", context.PLANTID));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Material_Issue", parameters);

        }
        #endregion FetchOnFloorStockAsync

        #region GetMoldingRejection
        public async Task<DataTable> GetMoldingRejection(MoldingEntryContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@Parameter", 19));

            if (obj.MOLDINGENTRYMASTERID != Guid.Empty)
            {
                parameters.Add(new Parameter("@MoldingRejectedMasterId", obj.MOLDINGENTRYMASTERID));
            }

            parameters.Add(new Parameter("@EntityID", obj.ENTITYID));
            parameters.Add(new Parameter("@PlantId", obj.PLANTID));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldingRejection", parameters);
        }
        #endregion

        #region FetchMoldPlanPatternDetailsAsync
        /// <summary>
        /// Filters Pattern_Master with code 64. The customer, casting name and casting id are
        /// optional, while the entity id, plant string and plan master id are always sent.
        /// </summary>
        public async Task<DataTable> GetMoldPlanPatternAsync(MoldingEntryContext context)
        {
            #region FetchPatternBasedonFilter
            List<Parameter> parameters = new List<Parameter>
                    {
                        new Parameter("@Parameter", 64),

                    };
            if (context.CUSTOMERID != Guid.Empty) parameters.Add(new Parameter("@CustomerId", context.CUSTOMERID));
            if (!string.IsNullOrEmpty(context.CASTINGNAME)) parameters.Add(new Parameter("@CastingName", context.CASTINGNAME));
            if (context.CASTINGID != Guid.Empty) parameters.Add(new Parameter("@CastingId", context.CASTINGID));
            parameters.Add(new Parameter("@EntityId", context.ENTITYID));
            // @PlantIdString takes FROMPLANTID as text when it is non-zero, otherwise the text of
            // STRPLANTID. For example, FROMPLANTID 5 sends "5". @ToPlantId is also sent as text,
            // and only when TOPLANTID is non-zero.
            parameters.Add(new Parameter("@PlantIdString", context.FROMPLANTID != 0 ? context.FROMPLANTID.ToString() : context.STRPLANTID.ToString()));
            if (context.TOPLANTID != 0) parameters.Add(new Parameter("@ToPlantId", context.TOPLANTID.ToString()));
            parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));
            // @IsMoldAvailOnly is added only when ISMOLDAVAILONLY is exactly 1; any other value
            // leaves the parameter out.
            if (context.ISMOLDAVAILONLY == 1) parameters.Add(new Parameter("@IsMoldAvailOnly", context.ISMOLDAVAILONLY));
            #endregion FetchPatternBasedonFilter

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }
        #endregion FetchMoldPlanPatternDetailsAsync

        #region FetchMoldPlanDetailsByMolderAndShiftAndPlantDateAsync
        /// <summary>
        /// All five filter values are sent as given, with no checks, to Casting_Master with code
        /// 157.
        /// </summary>
        public async Task<DataTable> FetchMoldPlanDetailsByMolderAndShiftAndPlantDateAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@Parameter",157),
                        new Parameter("@EntityId",context.ENTITYID),
                        new Parameter("@PlantId",context.PLANTID),
                        new Parameter("@MolderID",context.MOLDERID),
                        new Parameter("@ShiftID",context.SHIFTID),
                        new Parameter("@MoldPlanDate",context.MOLDPLANDATE)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);


        }
        #endregion FetchMoldPlanDetailsByMolderAndShiftAndPlantDateAsync

        #region InsertMoldingEntryMaster
        /// <summary>
        /// Sends code 1 to MoldingEntry with the entry's scalar fields, then appends optional
        /// values and XML payloads, and finally the return parameter. Each payload table is given a
        /// fixed name before WriteXml, because a DataTable without a name cannot be written and the
        /// name becomes each row's element. That rename persists on the caller's table.
        /// </summary>
        public async Task<int> InsertMoldingEntryMasterAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                    new Parameter("@Parameter",1),
                    new Parameter("@MolderId",context.MOLDERID),
                    new Parameter("@SandTypeId",context.SANDTYPEID),
                    new Parameter("@MoldBoxId",context.MOLDBOXID),
                    new Parameter("@SandWeight",context.SANDWEIGHT),
                    new Parameter("@BunchWt",context.BUNCHWT),
                    new Parameter("@TotalNetWt",context.NETWT),
                    new Parameter("@Name",context.NAME),
                    new Parameter("@Date",context.DATE),
                    new Parameter("@StartTime",context.STARTTIME),
                    new Parameter("@EndTime",context.ENDTIME),
                    new Parameter("@MoldQty",context.MOLDQTY),
                    new Parameter("@MoldTypeID",context.MOLDTYPEID),
                    new Parameter("@OKQty",context.OKQTY),
                    new Parameter("@RejectQty",context.REJECTQTY),
                    new Parameter("@EntryNo",context.ENTRYNO),
                    new Parameter("@ReasonId",context.REASONID),
                    new Parameter("@IsDeleted",context.ISDELETED),
                    new Parameter("@CreatedBy",context.CREATEDBY),
                    new Parameter("@CreatedOn",context.CREATEDON),
                    new Parameter("@EntityID",context.ENTITYID),
                    new Parameter("@MoldLineId",context.MOLDLINEID),
                    new Parameter("@NewSandConsumption",context.NEWSANDCONSUMPTION)
                };
            // A SHIFTID of 0 leaves @ShiftId out of the call.
            if (context.SHIFTID != 0)
                parameters.Add(new Parameter("@ShiftId", context.SHIFTID));
            // The pattern mapping table is written whenever it is not null, so an empty table
            // still sends XML with no row elements. The other payload tables below are skipped
            // when they have zero rows.
            if (context.MOLDINGENTRYPATTERNMAPPINGTABLE != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.MOLDINGENTRYPATTERNMAPPINGTABLE.TableName = "MoldingEntryPatternMappingTable";
                    context.MOLDINGENTRYPATTERNMAPPINGTABLE.WriteXml(sw);
                    parameters.Add(new Parameter("@MoldingEntryPatternMappingTable", sw.ToString()));
                }
            }
            if (context.DTSANDCONSUMPTION != null && context.DTSANDCONSUMPTION.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTSANDCONSUMPTION.TableName = "MoldingConsumptionTable";
                    context.DTSANDCONSUMPTION.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLModingConsumption", sw.ToString()));
                }
            }
            if (context.DTMOLDBOQCONSUMPTION != null && context.DTMOLDBOQCONSUMPTION.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTMOLDBOQCONSUMPTION.TableName = "MoldingBOQConsumptionTable";
                    context.DTMOLDBOQCONSUMPTION.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLModingBOQConsumption", sw.ToString()));
                }
            }

            if (context.TOPBOTTOMDETAILS != null && context.TOPBOTTOMDETAILS.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.TOPBOTTOMDETAILS.TableName = "TopBottomProductionXMLTable";
                    context.TOPBOTTOMDETAILS.WriteXml(sw);
                    parameters.Add(new Parameter("@TopBottomProductionDetailXML", sw.ToString()));
                }
            }
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", context.PROCESSENTRYSTARTFROMMOLDING));
            parameters.Add(new Parameter("@OrderWisePouring", context.ORDERWISEPOURING));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", context.SINGLEPEICECASTINGTRACEABILITY));
            parameters.Add(new Parameter("@IsInwardBatchWise", context.ISINWARDBATCHWISE));
            parameters.Add(new Parameter("@ConsumptionMethod", context.CONSUMPTIONMETHOD));
            // @PlantId here comes from PATTERNCASTINGPLANTID, not from PLANTID.
            parameters.Add(new Parameter("@PlantId", context.PATTERNCASTINGPLANTID));
            parameters.Add(new Parameter("@CoreWeight", context.COREWEIGHT));
            parameters.Add(new Parameter("@HeatCode", context.HEATCODE));


            if (context.DTMOLDHELPER != null && context.DTMOLDHELPER.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTMOLDHELPER.TableName = "ModingHelper";
                    context.DTMOLDHELPER.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLModingHelper", sw.ToString()));
                }
            }
            // An empty MOLDCONSUMPTION or a zero PAGETYPE is omitted rather than sent.
            if (!string.IsNullOrEmpty(context.MOLDCONSUMPTION))
                parameters.Add(new Parameter("@MoldConsumption", context.MOLDCONSUMPTION));
            if (context.PAGETYPE != 0)
                parameters.Add(new Parameter("@PageType", context.PAGETYPE));

            if (context.DT_IMAGE != null && context.DT_IMAGE.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DT_IMAGE.TableName = "ImagePath";
                    context.DT_IMAGE.WriteXml(sw);
                    parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                }
            }
            if (context.DTREJECTIONSTOCK != null && context.DTREJECTIONSTOCK.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTREJECTIONSTOCK.TableName = "MoldingRej";
                    context.DTREJECTIONSTOCK.WriteXml(sw);
                    parameters.Add(new Parameter("@MoldingRej", sw.ToString()));
                }
            }
            if (context.DTHEATCODEDETAILS != null && context.DTHEATCODEDETAILS.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTHEATCODEDETAILS.TableName = "HeatCodeDetails";
                    context.DTHEATCODEDETAILS.WriteXml(sw);
                    parameters.Add(new Parameter("@HeatCodeDetails", sw.ToString()));
                }
            }
            if (context.DTREASONMASTER != null && context.DTREASONMASTER.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTREASONMASTER.TableName = "PlanningReasonXMLTable";
                    context.DTREASONMASTER.WriteXml(sw);
                    parameters.Add(new Parameter("@PlanningReasonDelayXML", sw.ToString()));
                }
            }
            if (context.DTCORECONSUMPTION != null && context.DTCORECONSUMPTION.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTCORECONSUMPTION.TableName = "CoreConsumptionTable";
                    context.DTCORECONSUMPTION.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLCoreConsume", sw.ToString()));
                }
            }
            // @PlanType is fixed at 1 for every insert and is sent alongside the plan master id.
            parameters.Add(new Parameter("@PlanType", 1));
            parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));

            // The return parameter is added last and carries no value of its own. Its ReturnValue
            // direction marks it as the slot from which GetResultFromReturnParameterAsync reads
            // the int this method returns.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("MoldingEntry", parameters, CommandType.StoredProcedure);
        }

        public static string GetParameterString(List<Parameter> parameters)
        {
            StringBuilder sqlParameters = new StringBuilder();

            foreach (var parameter in parameters)
            {
                sqlParameters.AppendLine(string.Format("{0}: {1}", parameter.ParameterName, parameter.Value));
            }
            return sqlParameters.ToString();
        }
        #endregion InsertMoldingEntryMaster

        #region UpdateMoldingEntryMaster
        /// <summary>
        /// Uses code 3 and adds the master id, the earlier mold type and sand type ids, and the
        /// modification fields to the same kind of scalar set as the insert. Beyond the insert's
        /// payloads, it can also send a delete list for pattern mappings and a list of images to
        /// delete.
        /// </summary>
        public async Task<int> UpdateMoldingEntryMasterAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                    new Parameter("@Parameter",3),
                    new Parameter("@MoldingEntryMasterId",context.MOLDINGENTRYMASTERID),
                    new Parameter("@MolderId",context.MOLDERID),
                    new Parameter("@SandTypeId",context.SANDTYPEID),
                    new Parameter("@MoldBoxId",context.MOLDBOXID),
                    new Parameter("@SandWeight",context.SANDWEIGHT),
                    new Parameter("@BunchWt",context.BUNCHWT),
                    new Parameter("@TotalNetWt",context.NETWT),
                    new Parameter("@MoldTypeID",context.MOLDTYPEID),
                    new Parameter("@EarlierMoldTypeID",context.EARLIERMOLDTYPEID),
                    new Parameter("@EarlierSandTypeID",context.EARLIERSANDTYPEID),
                    new Parameter("@Name",context.NAME),
                    new Parameter("@Date",context.DATE),
                    new Parameter("@StartTime",context.STARTTIME),
                    new Parameter("@EndTime",context.ENDTIME),
                    new Parameter("@MoldQty",context.MOLDQTY),
                    new Parameter("@OKQty",context.OKQTY),
                    new Parameter("@RejectQty",context.REJECTQTY),
                    new Parameter("@EntryNo",context.ENTRYNO),
                    new Parameter("@ReasonId",context.REASONID),
                    new Parameter("@IsDeleted",context.ISDELETED),
                    new Parameter("@MoldLineId",context.MOLDLINEID),
                    new Parameter("@NewSandConsumption",context.NEWSANDCONSUMPTION),
                    new Parameter("@ModifiedDatetime",context.MODIFIEDDATETIME),
                    new Parameter("@ModifiedBy",context.MODIFIEDBY),
                    new Parameter("@ModifiedOn",context.MODIFIEDON),
                    new Parameter("@EntityID",context.ENTITYID)
                   };
            if (context.SHIFTID != 0)
                parameters.Add(new Parameter("@ShiftId", context.SHIFTID));
            if (context.MOLDINGENTRYPATTERNMAPPINGTABLE != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.MOLDINGENTRYPATTERNMAPPINGTABLE.TableName = "MoldingEntryPatternMappingTable";
                    context.MOLDINGENTRYPATTERNMAPPINGTABLE.WriteXml(sw);
                    parameters.Add(new Parameter("@MoldingEntryPatternMappingTable", sw.ToString()));
                }
            }
            // Like the pattern mapping table, the delete list is written whenever it is not null,
            // even when it has no rows.
            if (context.DTMOLDINGENTRYDELETELIST != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTMOLDINGENTRYDELETELIST.TableName = "MoldingEntryDeleteList";
                    context.DTMOLDINGENTRYDELETELIST.WriteXml(sw);
                    parameters.Add(new Parameter("@MoldingEntryPatternMappingDeleteList", sw.ToString()));
                }
            }
            if (context.DTSANDCONSUMPTION != null && context.DTSANDCONSUMPTION.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTSANDCONSUMPTION.TableName = "MoldingConsumptionTable";
                    context.DTSANDCONSUMPTION.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLModingConsumption", sw.ToString()));
                }
            }
            if (context.DTMOLDBOQCONSUMPTION != null && context.DTMOLDBOQCONSUMPTION.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTMOLDBOQCONSUMPTION.TableName = "MoldingBOQConsumptionTable";
                    context.DTMOLDBOQCONSUMPTION.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLModingBOQConsumption", sw.ToString()));
                }
            }

            if (context.TOPBOTTOMDETAILS != null && context.TOPBOTTOMDETAILS.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.TOPBOTTOMDETAILS.TableName = "TopBottomProductionXMLTable";
                    context.TOPBOTTOMDETAILS.WriteXml(sw);
                    parameters.Add(new Parameter("@TopBottomProductionDetailXML", sw.ToString()));
                }
            }
            if (context.DTREASONMASTER != null && context.DTREASONMASTER.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTREASONMASTER.TableName = "PlanningReasonXMLTable";
                    context.DTREASONMASTER.WriteXml(sw);
                    parameters.Add(new Parameter("@PlanningReasonDelayXML", sw.ToString()));
                }
            }
            if (context.DTCORECONSUMPTION != null && context.DTCORECONSUMPTION.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTCORECONSUMPTION.TableName = "CoreConsumptionTable";
                    context.DTCORECONSUMPTION.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLCoreConsume", sw.ToString()));
                }
            }
            // @PlanType stays fixed at 1 here, as it is on insert.
            parameters.Add(new Parameter("@PlanType", 1));
            parameters.Add(new Parameter("@PlanMasterID", context.PLANMASTERID));
            parameters.Add(new Parameter("@IsInwardBatchWise", context.ISINWARDBATCHWISE));
            parameters.Add(new Parameter("@ConsumptionMethod", context.CONSUMPTIONMETHOD));
            parameters.Add(new Parameter("@CoreWeight", context.COREWEIGHT));
            parameters.Add(new Parameter("@ProcessEntryStartFromMolding", context.PROCESSENTRYSTARTFROMMOLDING));
            parameters.Add(new Parameter("@OrderWisePouring", context.ORDERWISEPOURING));
            parameters.Add(new Parameter("@SinglePeiceCastingTraceability", context.SINGLEPEICECASTINGTRACEABILITY));
            if (context.DTHEATCODEDETAILS != null && context.DTHEATCODEDETAILS.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTHEATCODEDETAILS.TableName = "HeatCodeDetails";
                    context.DTHEATCODEDETAILS.WriteXml(sw);
                    parameters.Add(new Parameter("@HeatCodeDetails", sw.ToString()));
                }
            }
            parameters.Add(new Parameter("@HeatCode", context.HEATCODE));

            if (context.DTMOLDHELPER != null && context.DTMOLDHELPER.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTMOLDHELPER.TableName = "ModingHelper";
                    context.DTMOLDHELPER.WriteXml(sw);
                    parameters.Add(new Parameter("@XMLModingHelper", sw.ToString()));
                }
            }
            if (context.PAGETYPE != 0)
                parameters.Add(new Parameter("@PageType", context.PAGETYPE));
            if (!string.IsNullOrEmpty(context.MOLDCONSUMPTION))
                parameters.Add(new Parameter("@MoldConsumption", context.MOLDCONSUMPTION));
            if (context.DT_IMAGE != null && context.DT_IMAGE.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DT_IMAGE.TableName = "ImagePath";
                    context.DT_IMAGE.WriteXml(sw);
                    parameters.Add(new Parameter("@ImagePathDetails", sw.ToString()));
                }
            }

            // Image deletions go as a separate ImageDelete XML payload and, like the other
            // optional tables, are skipped when empty.
            if (context.DTDELETEIMAGE != null && context.DTDELETEIMAGE.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTDELETEIMAGE.TableName = "ImageDelete";
                    context.DTDELETEIMAGE.WriteXml(sw);
                    parameters.Add(new Parameter("@ImageDelete", sw.ToString()));
                }
            }
            if (context.DTREJECTIONSTOCK != null && context.DTREJECTIONSTOCK.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    context.DTREJECTIONSTOCK.TableName = "MoldingRej";
                    context.DTREJECTIONSTOCK.WriteXml(sw);
                    parameters.Add(new Parameter("@MoldingRej", sw.ToString()));
                }
            }
            // As on insert, the return parameter is appended after every other value and supplies
            // the int this method returns.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("MoldingEntry", parameters, CommandType.StoredProcedure);
        }
        #endregion UpdateMoldingEntryMaster

        #region FetchMaxAndDuplicateHeatCodeAsync
        public async Task<DataTable> FetchMaxAndDuplicateHeatCodeAsync(MoldingEntryContext context)
        {
            List<Parameter> parameters =
                new List<Parameter> {
                        new Parameter("@PlantCode",context.PLANTCODE),
                        new Parameter("@CallFrom",context.CALLFROM),
                        new Parameter("@HeatCode",context.HEATCODE),
                        new Parameter("@EditMode",context.ISEDIT)
                };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "MoldProduction_GetPlantCodeWiseHeatCode", parameters);
        }
        #endregion FetchMaxAndDuplicateHeatCodeAsync
    }
}
