/*
 * Builds parameter lists from a CastingRegisterRequestContext and runs stored procedures, mostly
 * Casting_Register and Casting_Master, through the dbContext inherited from BaseRepository. Each
 * call returns either a DataTable of rows or an int taken from the procedure's return value. Every
 * method starts a fresh list, adds a numeric @Parameter tag, then adds filters, many only when
 * they hold a non-default value. The grid methods come in pairs: one fetches a page of rows and
 * the other counts with the same filter set under a different tag. A caller that needs a page plus
 * its total should pass the same request object to both. The repository keeps no state of its own
 * beyond the context held by its base class.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Every method reads its inputs from the request object or a plain argument, then hands a
    /// procedure name and a parameter list to dbContext. Nothing is cached or shared between calls,
    /// so methods can be called in any order.
    /// </summary>
    internal class CastingRegisterRepository : BaseRepository
    {
        /// <summary>
        /// The context goes straight to BaseRepository, which exposes it as dbContext for every
        /// call below.
        /// </summary>
        public CastingRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        #region --Masters--

        #region --- Grid Section ---

        /// <summary>
        /// Fetches one page of grid rows with tag 1. Its count partner is
        /// GetTotalCastingRecords_ALL with tag 2. Any change to a filter rule here must be mirrored
        /// there, or the page and the total will be built from different conditions.
        /// </summary>
        public DataTable SearchingCastingRegister_ALL(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            // Several methods call the same procedure, and the number sent as @Parameter is what
            // tells those calls apart. Each method sends its own fixed value to Casting_Register:
            // 1 to 6 for the grid methods, 7 to 11 for the export and report methods.
            parameters.Add(new Parameter("@Parameter", 1));
            // Paging values are passed without any check, so a zero or negative page number or
            // page size reaches the procedure unchanged.
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            // CastingName is compared only with the empty string, so a null name is not skipped
            // and is added with a null value. DrawingNo and OtherName below skip both null and
            // empty.
            if (obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.DrawingNo != null && obj.DrawingNo != string.Empty)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null && obj.OtherName != string.Empty)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            // Only a positive metal id filters. For example, MetalId = 0 or MetalId = -5 adds no
            // @MetalId at all.
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            // A PriorityID of -1 leaves the filter out. Zero and every other value, including
            // other negatives, are sent.
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            // The request's PatternId is sent under the name @DieId.
            // Fetch_CastingCode_From_PatternID is the only method that sends it as @PatternId.
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            // These five values are added on every call whatever they hold. The procedure
            // therefore always receives them, even when they are false, zero or null.
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            // A component filter applies only for a non-empty Guid. Guid.Empty means no component
            // restriction.
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            // A synchronous tabular call; the rows come back as a DataTable.
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Register", parameters);
        }
        /// <summary>
        /// Counts rows for the grid filled by SearchingCastingRegister_ALL, using tag 2 and the
        /// same optional filters. Paging values are still sent. The result is the procedure's
        /// return value, not a result set.
        /// </summary>
        public async Task<int> GetTotalCastingRecords_ALL(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            if (obj.DrawingNo != null && obj.DrawingNo != string.Empty)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null && obj.OtherName != string.Empty)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            // This parameter has ReturnValue direction and no value, so it carries the procedure's
            // return code rather than input. The int that GetResultFromReturnParameter gives back
            // becomes this method's result.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Casting_Register", parameters, System.Data.CommandType.StoredProcedure);

        }

        /// <summary>
        /// The second grid pair uses tag 3 for the rows and tag 4 in GetTotalCastingRecords for the
        /// count. It applies the same filter rules as the _ALL pair.
        /// </summary>
        public DataTable GetSearchingCastingRegister(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            // As in the other grid methods, a null CastingName is still sent, because only the
            // empty string is excluded.
            if (obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.DrawingNo != null && obj.DrawingNo != string.Empty)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null && obj.OtherName != string.Empty)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Register", parameters);
        }

        

        /// <summary>
        /// Count partner of GetSearchingCastingRegister, with tag 4 instead of 3 and the same
        /// filter set. Keep the two in step so the pager's total matches the rows shown.
        /// </summary>
        public async Task<int> GetTotalCastingRecords(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            if (obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.DrawingNo != null && obj.DrawingNo != string.Empty)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null && obj.OtherName != string.Empty)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            // Same return-value mechanism as the other count methods: the parameter is appended
            // last, and the procedure's return code becomes the count.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Casting_Register", parameters, System.Data.CommandType.StoredProcedure);

        }

        public DataTable SearchingCastingRegisterSand(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            // InitialLoad is sent on every call, true or false, before any of the optional
            // filters.
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (obj.DrawingNo != null && obj.DrawingNo != string.Empty)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null && obj.OtherName != string.Empty)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Register", parameters);
        }

        public async Task<int> GetTotalCastingRecordsSand(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            if (obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.DrawingNo != null && obj.DrawingNo != string.Empty)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null && obj.OtherName != string.Empty)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            // The count is read from the procedure's return value, exactly as in the other two
            // count methods.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Casting_Register", parameters, System.Data.CommandType.StoredProcedure);

        }

        /// <summary>
        /// Reads access details from Casting_Master with tag 110. The three access-detail methods
        /// differ only in their tag (110, 5, 43), so one request yields identical parameters for
        /// each of them.
        /// </summary>
        public DataTable GetCastingAccessDetailsFromCastingMaster_All(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 110));
            // IfActive and CastingId are always sent here. An empty CastingId reaches the
            // procedure as Guid.Empty instead of being left out, as the grid methods would do.
            parameters.Add(new Parameter("@IfActive", obj.IfActive));
            parameters.Add(new Parameter("@CastingId", obj.CastingId));
            // Only the customer is optional. Guid.Empty drops the customer restriction.
            if (obj.CustomerId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Tag 5 here goes to Casting_Master, while SearchingCastingRegisterSand also sends 5, but
        /// to Casting_Register. A tag only has meaning together with its procedure name.
        /// </summary>
        public DataTable GetCastingAccessDetailsFromCastingMaster(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@IfActive", obj.IfActive));
            parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Tag 43 variant of the access-detail lookup, with the same three inputs as the other two
        /// variants.
        /// </summary>
        public DataTable GetCastingAccessDetailsFromCastingMasterSand(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 43));
            parameters.Add(new Parameter("@IfActive", obj.IfActive));
            parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
            {
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        public DataTable SelectCastingMetalDetailsByCastingID(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 57));
            parameters.Add(new Parameter("@CastingID", obj.CastingId));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));

            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        public DataTable GetCastingDetailExcel(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (obj.CustomerGroup)
            {
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@IfActive", obj.IfActive));
            }
            else
                parameters.Add(new Parameter("@Parameter", 8));

            // CastingName and DrawingNo are added unconditionally here, so null or empty values
            // are passed rather than omitted.
            parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            // OtherName is skipped only when null; an empty string is still sent.
            if (obj.OtherName != null)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            // As in the grid queries, entity, IsAll, block, plant string and forging flag are
            // always included.
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Register", parameters);
        }

        public DataTable GetImage(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 83));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Report query, and the only method here that awaits its database call. It branches on
        /// chkCustomerGroup, a flag separate from the CustomerGroup used by GetCastingDetailExcel,
        /// so setting one has no effect on the other. Tag 9 also sends IfActive; tag 10 does not.
        /// </summary>
        public async Task<DataTable> GetPartsDetailsForReports(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (obj.chkCustomerGroup)
            {
                parameters.Add(new Parameter("@Parameter", 9));
                parameters.Add(new Parameter("@IfActive", obj.IfActive));
            }
            else
            {
                parameters.Add(new Parameter("@Parameter", 10));
            }

            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            // Unlike the grid methods, both null and empty names are skipped here.
            if (obj.CastingName != null && obj.CastingName != string.Empty)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));


            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));

            // DrawingNo and OtherName are always added here, including null or empty values.
            parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));

            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            // An empty PlantIdString is replaced by the integer -1. Null is not equal to
            // string.Empty, so a null value is passed through as null: "" becomes -1, while null
            // stays null. Every other method sends PlantIdString unchanged.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Parameter("@PlantIdString", -1));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));


            // Unlike the other tabular calls, this uses the async variant and awaits it.
            return await base.dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Register", parameters);
        }

        
        public DataTable GetCastingDetailWithCore(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            if (obj.CastingName != null)
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.MetalId > 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (obj.DrawingNo != null)
                parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.OtherName != null)
                parameters.Add(new Parameter("@OtherName", obj.OtherName));
            if (obj.PriorityID != -1)
                parameters.Add(new Parameter("@PriorityID", obj.PriorityID));
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@DieId", obj.PatternId));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@IsAll", obj.All));
            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@IsForging", obj.IsForging));
            if (obj.ComponentID != Guid.Empty)
                parameters.Add(new Parameter("@ComponentID", obj.ComponentID));

            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "Casting_Register", parameters);
        }
        #endregion

        public DataTable GetCastingRemark(Guid castingId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@CastingId", castingId));
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "GetCastingRemark", parameters);
        }

        /// <summary>
        /// Sends tag 4 to a procedure other than Casting_Register, so it is unrelated to
        /// GetTotalCastingRecords' tag 4. Both ids are optional; when both are empty, only the tag
        /// is sent.
        /// </summary>
        public DataTable Fetch_CastingCode_From_PatternID(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            // This is the one place where the pattern id is named @PatternId rather than @DieId.
            if (obj.PatternId != Guid.Empty)
                parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return base.dbContext.GetTabularResult<DataTable>(System.Data.CommandType.StoredProcedure, "GetMatchPlatePatternFurnceDetails", parameters);

        }

        public async Task<int> Delete_From_CastingMaster(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@CastingId", obj.CastingId));
            parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
            parameters.Add(new Parameter("@DeletedBy", obj.UserId));
            parameters.Add(new Parameter("@MatchBunchWt", obj.MatchBunchWt));
            parameters.Add(new Parameter("@Dieid", obj.Dieid));
            // The return code is read through this output-direction parameter, the same way the
            // count methods read it.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return base.dbContext.GetResultFromReturnParameter("Casting_Master", parameters, CommandType.StoredProcedure);
        }

        public async Task<int> UnBlock_From_CastingMaster(CastingRegisterRequestContext obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 44));
            parameters.Add(new Parameter("@CastingId", obj.CastingId));
            parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
            parameters.Add(new Parameter("@MatchBunchWt", obj.MatchBunchWt));
            parameters.Add(new Parameter("@Dieid", obj.Dieid));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return base.dbContext.GetResultFromReturnParameter("Casting_Master", parameters, CommandType.StoredProcedure);
        }
        #endregion
    }
}
