/*
 * Runs casting work-in-progress and stock-out queries for an app view. The two casting methods
 * call App_GetCastingWIP with @Parameter codes 1 and 2, and the stock query calls Charts with code
 * 21. Empty Guids and an empty casting name are not sent.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class AppRepository : BaseRepository
    {
        #region Constructors

        public AppRepository(DbContext dbContext)
            : base(dbContext)
        {

        }

        #endregion

        /// <summary>
        /// metalId is always sent, even when it is 0. castingName is skipped only when it equals
        /// "", so a null name is still added.
        /// </summary>
        public DataTable CastingWIP(string castingName, Guid castingId, Guid customerId, int entityId, int metalId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            if (!castingId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CastingId", castingId));
            if (!customerId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CustomerID", customerId));
            parameters.Add(new Parameter("@MetalId", metalId));
            if (castingName != "") parameters.Add(new Parameter("@CastingName", castingName));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"App_GetCastingWIP", parameters);
        }

        /// <summary>
        /// Sends no entity or plant filter. The casting is identified only by castingId, which is
        /// dropped if it is Guid.Empty.
        /// </summary>
        public DataTable CastingWIPDetail(Guid castingId, int metalId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            if (!castingId.Equals(Guid.Empty)) parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@MetalId", metalId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"App_GetCastingWIP", parameters);
        }

        /// <summary>
        /// Takes entityId as a long, unlike the int used by the casting methods, and sends it
        /// together with the plant string.
        /// </summary>
        public DataTable StockOutItems(long entityId, string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 21));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, @"Charts", parameters);
        }
    }
}
