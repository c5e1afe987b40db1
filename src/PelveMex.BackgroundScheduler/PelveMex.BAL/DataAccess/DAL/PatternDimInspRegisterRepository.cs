/*
 * Builds parameter lists for the stored procedures behind a pattern dimensional inspection
 * register: lookups for pattern codes, GRN numbers and the patterns under one GRN, a paged
 * register listing, its total row count, and a per-record download. Every method creates a fresh
 * List<Parameter>, puts a numeric @Parameter selector first, adds optional filters only when they
 * carry a value, and passes the list to the shared dbContext. The paged listing and its count take
 * the same request type and the same filters, so the caller can show one page alongside the
 * overall total.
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
    /// Holds no state of its own beyond the dbContext inherited from BaseRepository, and each
    /// method builds its own parameter list, so no call depends on an earlier one.
    /// </summary>
    class PatternDimInspRegisterRepository : BaseRepository
    {
        public PatternDimInspRegisterRepository(DbContext dbContext) : base(dbContext)
        { }

        public DataTable GetALLPatternCode(PatternDimInspRegisterRequestContex obj)
        {
            List<Parameter> dbparameters = new List<Parameter>();
            dbparameters.Add(new Parameter("@Parameter", 20));

            // CustomerId and CastingName are left out of the call when unset (Guid.Empty, or a
            // null or empty string), while EntityId and PlantIdString are always sent.
            if (obj.CustomerId != Guid.Empty)
                dbparameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.CastingName != null&& obj.CastingName!="")
                dbparameters.Add(new Parameter("@CastingName", obj.CastingName));

            dbparameters.Add(new Parameter("@EntityId", obj.EntityId));
            dbparameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomerPatternReturn", dbparameters);
        }
        public DataTable GetGRNNoForPatternInspection(PatternDimInspRegisterRequestContex obj)
        {
            List<Parameter> dbparameters = new List<Parameter>();
            dbparameters.Add(new Parameter("@Parameter", 49));
            dbparameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Inward", dbparameters);
        }

        public DataTable GetPatternodeFromGRN(PatternDimInspRegisterRequestContex obj)
        {
            List<Parameter> dbparameters = new List<Parameter>();
            dbparameters.Add(new Parameter("@Parameter", 50));
            if (obj.InwardId != Guid.Empty)
                dbparameters.Add(new Parameter("@InwardID", obj.InwardId));
            dbparameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Material_Inward", dbparameters);
        }


        public DataTable GetPatternDimnInspMasterDetail(PatternDimInspRegisterRequestContex obj)
        {
            List<Parameter> dbparameters = new List<Parameter>();
            dbparameters.Add(new Parameter("@Parameter", 2));
            // Paging inputs are forwarded without any range check here, and only this listing
            // sends them; the count method below does not.
            dbparameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            dbparameters.Add(new Parameter("@PageSize", obj.PageSize));
            dbparameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PatternId != Guid.Empty)
                dbparameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.InwardId != Guid.Empty)
                dbparameters.Add(new Parameter("@InwardId", obj.InwardId));
            dbparameters.Add(new Parameter("@StartDate", obj.StartDate));
            dbparameters.Add(new Parameter("@EndDate", obj.EndDate));
            dbparameters.Add(new Parameter("@EntityId", obj.EntityId));
            dbparameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PatternDimn", dbparameters);
        }

        /// <summary>
        /// The method contains no await, so the count is read synchronously and returned as an
        /// already completed task; its filters mirror GetPatternDimnInspMasterDetail minus paging,
        /// so a filter changed in one should be changed in the other.
        /// </summary>
        public async Task<int> GetTotalPatternDimnInspMasterDetail(PatternDimInspRegisterRequestContex obj)
        {
            List<Parameter> dbparameters = new List<Parameter>();
            dbparameters.Add(new Parameter("@Parameter", 3));
            if (obj.PatternId != Guid.Empty)
                dbparameters.Add(new Parameter("@PatternId", obj.PatternId));
            if (obj.InwardId != Guid.Empty)
                dbparameters.Add(new Parameter("@InwardId", obj.InwardId));
            dbparameters.Add(new Parameter("@StartDate", obj.StartDate));
            dbparameters.Add(new Parameter("@EndDate", obj.EndDate));
            dbparameters.Add(new Parameter("@EntityId", obj.EntityId));
            dbparameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));

            // Marked ParameterDirection.ReturnValue so it carries the procedure's RETURN value
            // instead of supplying an input.
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            dbparameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_PatternDimn", dbparameters, CommandType.StoredProcedure);

        }
        public DataSet GetPatternDimnInspMasterDetailDownload(PatternDimInspRegisterRequestContex obj)
        {
            List<Parameter> dbparameters = new List<Parameter>();
            dbparameters.Add(new Parameter("@Parameter", 7));
            // PatternDimnId is sent without an empty check, and the result is a DataSet because
            // the procedure can hand back more than one table for the record.
            dbparameters.Add(new Parameter("@PatternDimnId", obj.PatternDimnId));

            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SP_PatternDimn", dbparameters);
        }
    }
}
