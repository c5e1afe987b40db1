/*
 * Builds stored-procedure parameter lists from an InterplantCastingInwardRegisterRequestContext
 * and runs each list through the inherited dbContext, returning the rows as a DataSet or a
 * DataTable. Each method works on its own: it creates a new list, adds required parameters every
 * time and optional filters only when they hold a value, then awaits a single
 * GetTabularResultAsync call. Apart from the dbContext handed to the constructor, no state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using CommonUtilities;

namespace DAL
{
    class InterplantCastingInwardRegisterRepository : BaseRepository
    {
        /// <summary>
        /// The context is passed to BaseRepository, which exposes it as the dbContext that every
        /// query below uses.
        /// </summary>
        public InterplantCastingInwardRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public async Task<DataSet> RegisterInwardData(Models.Request.InterplantCastingInwardRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();

            parameters.Add(new Models.Parameter("@StartDate", obj.StartDate));
            parameters.Add(new Models.Parameter("@EndDate", obj.EndDate));
            parameters.Add(new Models.Parameter("@CastingID", obj.CastingID));
            parameters.Add(new Models.Parameter("@CreatedBy", obj.Createby));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@PageType", obj.PageType));
            parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));

            // Only the exact empty string is replaced by -1. A value such as "3,7" is sent
            // unchanged, and a null is not equal to string.Empty, so it is also passed through as
            // it is.
            if (obj.PlantIdString != string.Empty)
                parameters.Add(new Models.Parameter("@PlantIdString", obj.PlantIdString));
            else
                parameters.Add(new Models.Parameter("@PlantIdString", -1));

            parameters.Add(new Models.Parameter("@fromPlant", obj.FromPlant));
            parameters.Add(new Models.Parameter("@toPlant", obj.ToPlant));
            // A heatid of 0 counts as no filter, and in that case the procedure receives no
            // @heatid parameter at all.
            if (obj.heatid != 0)
            {
                parameters.Add(new Models.Parameter("@heatid", obj.heatid));
            }
            // HeatCode is added only when it is neither null nor "".
            if (obj.HeatCode != null && obj.HeatCode != "")
            {
                parameters.Add(new Models.Parameter("@HeatCode", obj.HeatCode));
            }
            // Whether the casting-name filter is sent depends on the CommonUtilities
            // IsNullOrWhiteSpace extension judging the value to be blank or not.
            if (!obj.CastingName.IsNullOrWhiteSpace())
            {
                parameters.Add(new Models.Parameter("@CastingName", obj.CastingName));
            }

            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "MachineShopInward_Register", parameters);
        }
        public async Task<DataTable> CheckstockInwardData(Models.Request.InterplantCastingInwardRegisterRequestContext obj)
        {

            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@CastingID", obj.CastingID));
         
            if (!(obj.ProcessID.IsNullOrEmpty()))
            {
                parameters.Add(new Models.Parameter("@ProcessID", obj.ProcessID));
            }
            parameters.Add(new Models.Parameter("@MetalID", obj.MetalID));
            parameters.Add(new Models.Parameter("@Isdelete", obj.Isdelete));
            parameters.Add(new Models.Parameter("@TraID", obj.TransID));
            parameters.Add(new Models.Parameter("@PlantId", obj.PlantId));
            parameters.Add(new Models.Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Models.Parameter("@InTransit", obj.InTransit));
            parameters.Add(new Models.Parameter("@Page", obj.Page));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "MachineShopInward_StockCheck", parameters);
        }

        /// <summary>
        /// Fetches a single inward by InwardId, with Page passed alongside it.
        /// </summary>
        public async Task<DataSet> GetInwardData(Models.Request.InterplantCastingInwardRegisterRequestContext obj)
        {

            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            parameters.Add(new Models.Parameter("@Page", obj.Page));

            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure,
                "MachineShopInward_SELECT", parameters);
        }

        public async Task<DataSet> GetCastingInwardDetailById(Models.Request.InterplantCastingInwardRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@Parameter", 44));
            parameters.Add(new Models.Parameter("@InwardId", obj.InwardId));
            parameters.Add(new Models.Parameter("@PageType", obj.PageType));

            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure,
               "Material_Inward", parameters);
        }

        public async Task<DataTable> InterPlant_HeatNo_HeatCode(Models.Request.InterplantCastingInwardRegisterRequestContext obj)
        {
            List<Models.Parameter> parameters = new List<Models.Parameter>();
            parameters.Add(new Models.Parameter("@FromDate", obj.StartDate));
            parameters.Add(new Models.Parameter("@ToDate", obj.EndDate));
            parameters.Add(new Models.Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Models.Parameter("@Parameter", obj.Parameter));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                "InterPlant_HeatNo_HeatCode", parameters);
        }

    }
}
