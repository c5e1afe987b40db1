/*
 * Builds stored-procedure parameter lists for pattern register screens and their lookups, and runs
 * them through the inherited DbContext, returning DataTables, DataSets or an integer count. Every
 * method takes the same PatternRegisterRequestContex. In most methods, an optional filter is left
 * out of the list when it holds Guid.Empty, DateTime.MinValue or an empty string, so an unset
 * field reaches the procedure as an absent parameter. The paged list, its total and the Excel
 * export all call Pattern_Register with nearly the same filter set. Most lookups share
 * Pattern_Master and are told apart by the integer @Parameter value. No state is kept between
 * calls.
 */
namespace DAL
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;
    using DAL.Models;
    using DAL.Models.Request;
    #endregion

    /// <summary>
    ///  Class for Pattern register Repository
    /// </summary>
    internal class PatternRegisterRepository : BaseRepository
    {
        public PatternRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// Returns one page of register rows. PageNumber, PageSize and InitialLoad are always sent.
        /// Each search field is sent only when set, so an unset date, a Guid.Empty id or null or
        /// empty text adds no parameter. PatternInsured, IsAll and Block are always sent, since no
        /// unset value is checked for them.
        /// </summary>
        public DataTable GetFilterdDetailsAll(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));

            // A date left at DateTime.MinValue counts as no bound. For example, a FromDate with no
            // ToDate sends only @FromDate.
            if (obj.FromDate != DateTime.MinValue) parameters.Add(new Parameter("@FromDate", obj.FromDate));
            if (obj.ToDate != DateTime.MinValue) parameters.Add(new Parameter("@ToDate", obj.ToDate));

            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));

            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            // string.IsNullOrEmpty excludes both null and "", unlike the plain != "" checks used
            // in some lookups below.
            if (!string.IsNullOrEmpty(obj.CastingName)) parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.StoreId != Guid.Empty) parameters.Add(new Parameter("@StoreId", obj.StoreId));

            if (!string.IsNullOrEmpty(obj.MatchPlateSize)) parameters.Add(new Parameter("@MatchPlateSize", obj.MatchPlateSize));
            if (!string.IsNullOrEmpty(obj.StoreLocation)) parameters.Add(new Parameter("@StoreLocation", obj.StoreLocation));
            if (!string.IsNullOrEmpty(obj.RevByUsSearch)) parameters.Add(new Parameter("@RevByUsSearch", obj.RevByUsSearch));
            if (!string.IsNullOrEmpty(obj.RevByCustomerSearch)) parameters.Add(new Parameter("@RevByCustomerSearch", obj.RevByCustomerSearch));

            if (!string.IsNullOrEmpty(obj.DrawingNo)) parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            parameters.Add(new Parameter("@PatternInsured", obj.PatternInsured));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@IsAll", obj.IsAll));

            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            if (!string.IsNullOrEmpty(obj.MatchPlateCode)) parameters.Add(new Parameter("@MatchPlateCode", obj.MatchPlateCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Register", parameters);

        }

        public async Task<int> GetTotalRecords(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));

            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));


            if (obj.FromDate != DateTime.MinValue) parameters.Add(new Parameter("@FromDate", obj.FromDate));
            if (obj.ToDate != DateTime.MinValue) parameters.Add(new Parameter("@ToDate", obj.ToDate));

            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (!string.IsNullOrEmpty(obj.CastingName)) parameters.Add(new Parameter("@CastingName", obj.CastingName));

            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.StoreId != Guid.Empty) parameters.Add(new Parameter("@StoreId", obj.StoreId));

            if (!string.IsNullOrEmpty(obj.MatchPlateSize)) parameters.Add(new Parameter("@MatchPlateSize", obj.MatchPlateSize));
            if (!string.IsNullOrEmpty(obj.StoreLocation)) parameters.Add(new Parameter("@StoreLocation", obj.StoreLocation));
            if (!string.IsNullOrEmpty(obj.RevByUsSearch)) parameters.Add(new Parameter("@RevByUsSearch", obj.RevByUsSearch));
            if (!string.IsNullOrEmpty(obj.RevByCustomerSearch)) parameters.Add(new Parameter("@RevByCustomerSearch", obj.RevByCustomerSearch));

            if (!string.IsNullOrEmpty(obj.DrawingNo)) parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@IsAll", obj.IsAll));

            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@PatternInsured", obj.PatternInsured));

            if (!string.IsNullOrEmpty(obj.MatchPlateCode)) parameters.Add(new Parameter("@MatchPlateCode", obj.MatchPlateCode));
            // This ReturnValue-direction parameter carries the procedure's RETURN integer, which
            // GetResultFromReturnParameter hands back as the count.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Pattern_Register", parameters, System.Data.CommandType.StoredProcedure);

        }

        /// <summary>
        /// Customerflag and IfActive are passed through as they are, with no unset check.
        /// </summary>
        public DataTable GetCustomerName(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@Customerflag", obj.Customerflag));
            parameters.Add(new Parameter("@IfActive", obj.IfActive));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);

        }

        /// <summary>
        /// Reads CustomerID, which is a separate member from the CustomerId used by the register
        /// filters because C# names are case-sensitive. It is skipped when Guid.Empty.
        /// </summary>
        public DataTable GetCastingNameForPatternDieRegister(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 133));
            if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            // Only "" is checked here, so a null IsType is still added to the list.
            if (obj.IsType != "") parameters.Add(new Parameter("@IsType", obj.IsType));
            parameters.Add(new Parameter("@IsPatternDieorWax", obj.IsPatternDieorWax));
            parameters.Add(new Parameter("@ViewPartNo", obj.ViewPartNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);

        }

        public DataTable GetCastingCodeForPatternDieRegister(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 134));
            // As with IsType, only the empty string is excluded, so a null CastingName is added.
            if (obj.CastingName != "") parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            if (obj.IsType != "") parameters.Add(new Parameter("@IsType", obj.IsType));
            parameters.Add(new Parameter("@IsPatternDieorWax", obj.IsPatternDieorWax));
            parameters.Add(new Parameter("@ViewPartNo", obj.ViewPartNo));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);

        }

        public DataTable GetPatternMatchPlateSize(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", obj.parameter));
            if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerID));
            if (obj.CastingName != "") parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public DataTable GetPatternStoreLocation(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 40));
            if (obj.CustomerID != Guid.Empty) parameters.Add(new Parameter("@CustomerId", obj.CustomerID));
            // This lookup excludes both null and empty CastingName, unlike the two methods above
            // it.
            if (obj.CastingName != "" && obj.CastingName != null) parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingId", obj.CastingId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        /// <summary>
        /// Only EntityId is sent to SP_StoreLocation, with no PlantIdString.
        /// </summary>
        public DataTable GetStore(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_StoreLocation", parameters);
        }

        public DataTable GetDrawingNo(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 50));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));

            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        /// <summary>
        /// IfActive is always sent here, whether true or false. An empty PatternId is left out.
        /// </summary>
        public DataTable GetCustomersFromCustomerPatternMapping(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            parameters.Add(new Parameter("@IfActive", obj.IfActive));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public DataTable PatternMasterExcel(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            // IfActive is sent only when true. When it is false the parameter is absent rather
            // than sent as false.
            if (obj.IfActive) parameters.Add(new Parameter("@IfActive", obj.IfActive));

            if (obj.CustomerId != Guid.Empty) parameters.Add(new Parameter("@CustomerID", obj.CustomerId));
            if (obj.CastingId != Guid.Empty) parameters.Add(new Parameter("@CastingID", obj.CastingId));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternID", obj.PatternId));
            if (!string.IsNullOrEmpty(obj.CastingName)) parameters.Add(new Parameter("@CastingName", obj.CastingName));

            parameters.Add(new Parameter("@PatternInsured", obj.PatternInsured));
            // isWithCore is sent only by the export, not by the paged list or the count.
            parameters.Add(new Parameter("@isWithCore", obj.isWithCore));

            if (obj.StoreId != Guid.Empty) parameters.Add(new Parameter("@StoreID", obj.StoreId));

            if (!string.IsNullOrEmpty(obj.MatchPlateSize)) parameters.Add(new Parameter("@MatchPlateSize", obj.MatchPlateSize));
            if (!string.IsNullOrEmpty(obj.StoreLocation)) parameters.Add(new Parameter("@StoreLocation", obj.StoreLocation));
            if (!string.IsNullOrEmpty(obj.RevByUsSearch)) parameters.Add(new Parameter("@RevByUsSearch", obj.RevByUsSearch));
            if (!string.IsNullOrEmpty(obj.RevByCustomerSearch)) parameters.Add(new Parameter("@RevByCustomerSearch", obj.RevByCustomerSearch));

            if (!string.IsNullOrEmpty(obj.DrawingNo)) parameters.Add(new Parameter("@DrawingNo", obj.DrawingNo));
            if (obj.FromDate != DateTime.MinValue) parameters.Add(new Parameter("@StartDate", obj.FromDate));
            if (obj.ToDate != DateTime.MinValue) parameters.Add(new Parameter("@EndDate", obj.ToDate));

            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@All", obj.IsAll));

            parameters.Add(new Parameter("@Block", obj.Block));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            if (!string.IsNullOrEmpty(obj.MatchPlateCode)) parameters.Add(new Parameter("@MatchPlateCode", obj.MatchPlateCode));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Register", parameters);
        }

        /// <summary>
        /// Calls the MoldBox procedure with MoldBoxId sent unconditionally.
        /// </summary>
        public DataTable GetDimention(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@MoldBoxId", obj.MoldBoxId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MoldBox", parameters);
        }

        public DataSet GetMoldBoxDetail(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 27));
            parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public DataTable GetPatternSpecification(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 28));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);

        }

        public DataTable GetPatternDetails(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            parameters.Add(new Parameter("@IsPatternOrDieCasting", obj.IsPatternOrDieCasting));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public DataTable GetPatternCustomers(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            // IfActive is mapped to the literal 1 when true and left out when false.
            if (obj.IfActive != false) parameters.Add(new Parameter("@IfActive", 1));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        /// <summary>
        /// Only PatternId is sent, and only when it is not Guid.Empty.
        /// </summary>
        public DataTable GetCoreBoxDetails(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public DataSet GetFetchItemMoldDetail(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 27));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        public DataTable GetFetchDimnDetail(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 55));
            if (obj.PatternId != Guid.Empty) parameters.Add(new Parameter("@PatternId", obj.PatternId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Pattern_Master", parameters);
        }

        /// <summary>
        /// Calls the method master procedure. MethodId and EntityId are always sent, with no unset
        /// checks.
        /// </summary>
        public DataTable GetMethodSpecification(PatternRegisterRequestContex obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@MethodId", obj.MethodId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Sp_MethodMasterRegister", parameters);
        }
    }
}
