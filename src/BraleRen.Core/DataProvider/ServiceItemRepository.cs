/*
 * Builds parameter lists for the stored procedure ServiceItemMasterSP and passes them to the
 * inherited dbContext, which runs the call and returns either a DataTable or a ServiceItemMaster.
 * Four of the six methods pick the procedure's job through @Parameter (10, 11 or 2). Optional
 * filters are appended only when they hold a value.
 */
using DAL.Entities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class ServiceItemRepository : BaseRepository
    {
        public ServiceItemRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable GetServiceItemName(Guid serviceItemId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            if (serviceItemId != Guid.Empty)
                parameters.Add(new Parameter("@ServiceItemId", serviceItemId));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        public DataTable GetServiceItemNameWithId(int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        public DataTable GetServiceItemCode(string itemName, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 11));
            // A null and an empty name both leave @Item off and produce the same call. A name of
            // only spaces is still sent.
            if (!string.IsNullOrEmpty(itemName))
                parameters.Add(new Parameter("@Item", itemName));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        public ServiceItemMaster GetServiceItemDetails(Guid serviceItemId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@EntityID", entityId));
            if (serviceItemId != Guid.Empty)
                parameters.Add(new Parameter("@ServiceItemId", serviceItemId));
            return dbContext.Get<ServiceItemMaster>("ServiceItemMasterSP", parameters);
        }

        public DataTable GetServiceItemGstDetails(Guid serviceItemId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ServiceItemId", serviceItemId));
            parameters.Add(new Parameter("@EntityID", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        public DataTable GetServiceUOM(Guid serviceItemId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ServiceItemId", serviceItemId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }
    }
}
