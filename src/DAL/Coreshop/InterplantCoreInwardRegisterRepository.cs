/*
 * Queries core inward and core production data by turning an
 * InterplantCoreInwardRegisterRequestContext into stored-procedure parameters. GetCoreInwardGrid
 * and GetCoreInwardReport both target Core_Inward_Register, with @Parameter 1 and 2 respectively,
 * and share most of their filters; the grid adds paging and a sand-type filter.
 * GetCoreInwwardInwardNo and GetCoreInwardGRNSlip call Material_Inward with fixed codes, and
 * GetAllCore reads CORE_PRODUCTION. Each method wraps its work in a try block whose catch rethrows
 * with a bare throw, so an exception reaches the caller unchanged and keeps its original stack
 * trace.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;


namespace DAL
{
    class InterplantCoreInwardRegisterRepository : BaseRepository
    {
        public InterplantCoreInwardRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Paged grid query. PageNumber and PageSize are always sent, while identifier filters are
        /// left out when they are unset.
        /// </summary>
        public async Task<DataTable> GetCoreInwardGrid(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 1));
                parameters.Add(new Models.Parameter("@PageNumber", obj.PageNumber));
                parameters.Add(new Models.Parameter("@PageSize", obj.PageSize));

                // Guid.Empty means no filter, so an unselected core or casting never reaches the
                // procedure.
                if (obj.CoreId != Guid.Empty)
                    parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                // Only "" suppresses the casting-name filter. Unlike GetAllCore, this check does
                // not test for null, so a null name fails the comparison and is added to the list.
                if (obj.CastingName != string.Empty)
                    parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                // Ids of zero or below count as unset, so a CoreInwardId of 0 or a SandTypeId of 0
                // leaves that filter out.
                if (obj.CoreInwardId > 0)
                    parameters.Add(new Models.Parameter("@CoreInward_Id", obj.CoreInwardId));
                if (obj.SandTypeId > 0)
                    parameters.Add(new Models.Parameter("@SandTypeId", obj.SandTypeId));
                parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                // An empty plant list falls back to -1, which is sent as an int rather than a
                // string.
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Models.Parameter("@PlantIdString", -1));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Core_Inward_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Applies pattern, casting and plant filters for CORE_PRODUCTION. UsedForProduction is
        /// always passed.
        /// </summary>
        public async Task<DataTable> GetAllCore(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 1));
                if (obj.PatternId != Guid.Empty)
                    parameters.Add(new Models.Parameter("@PatternId", obj.PatternId));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                if (obj.CastingName != null && obj.CastingName != "")
                    parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                parameters.Add(new Models.Parameter("@EntityID", obj.EntityId));
                // A chosen source plant takes priority over the plant list. For example,
                // FromPlantId 12 sends @PlantIdString "12" and ignores obj.PlantIdString. The
                // list, or the -1 fallback, applies only when FromPlantId is 0.
                if (obj.FromPlantId != 0)
                    parameters.Add(new Models.Parameter("@PlantIdString", obj.FromPlantId.ToString()));
                else
                {
                    if (obj.PlantIdString != string.Empty)
                        parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                    else
                        parameters.Add(new Models.Parameter("@PlantIdString", -1));
                }
                // The availability flag is sent only when it equals exactly 1; a value of 0 or
                // anything else omits it.
                if (obj.IsCoreAvailOnly == 1)
                    parameters.Add(new Models.Parameter("@IsCoreAvailOnly", obj.IsCoreAvailOnly));
                parameters.Add(new Models.Parameter("@UsedForProduction", obj.UsedForProduction));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                            "CORE_PRODUCTION", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns inward numbers from Material_Inward for the selected entity and plants, with no
        /// date or casting filter.
        /// </summary>
        public async Task<DataTable> GetCoreInwwardInwardNo(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 91));
                parameters.Add(new Models.Parameter("@EntityID", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Models.Parameter("@PlantIdString", -1));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                            "Material_Inward", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches the GRN slip rows for a single CoreInwardId. The id is sent without any check,
        /// so a value of 0 goes through as well.
        /// </summary>
        public async Task<DataTable> GetCoreInwardGRNSlip(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 99));
                parameters.Add(new Models.Parameter("@CoreInward_Id", obj.CoreInwardId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                  "Material_Inward", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetCoreInwardReport(Models.InterplantCoreInwardRegisterRequestContext obj)
        {
            try
            {
                List<Models.Parameter> parameters = new List<Models.Parameter>();
                parameters.Add(new Models.Parameter("@Parameter", 2));

                if (obj.CoreId != Guid.Empty)
                    parameters.Add(new Models.Parameter("@CoreId", obj.CoreId));
                if (obj.CastingId != Guid.Empty)
                    parameters.Add(new Models.Parameter("@CastingId", obj.CastingId));
                if (obj.CastingName != string.Empty)
                    parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
                if (obj.CoreInwardId > 0)
                    parameters.Add(new Models.Parameter("@CoreInward_Id", obj.CoreInwardId));
                parameters.Add(new Models.Parameter("@DateFrom", obj.DateFrom));
                parameters.Add(new Models.Parameter("@DateTo", obj.DateTo));
                parameters.Add(new Models.Parameter("@EntityId", obj.EntityId));
                if (obj.PlantIdString != string.Empty)
                    parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
                else
                    parameters.Add(new Models.Parameter("@PlantIdString", -1));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                    "Core_Inward_Register", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }


    }
}
