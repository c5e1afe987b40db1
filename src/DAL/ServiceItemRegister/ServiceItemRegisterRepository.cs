/*
 * Reads service item master data for the register grid and its lookups. The listing and the total
 * count go to ServiceItem_Register with codes 1 and 2 and share the ServiceItemId, ServiceNo,
 * ItemType, IsAll and Block filters. The lookups go to ServiceItemMasterSP with codes 10, 11, 6
 * and 2. String filters are sent only when they are neither null nor empty, and ServiceItemId is
 * sent only when it is not Guid.Empty.
 */
using DAL.Models;
using Dapper;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class ServiceItemRegisterRepository: BaseRepository
    {
        public ServiceItemRegisterRepository(DbContext dbContext):base(dbContext)
        {

        }

        /// <summary>
        /// Paged listing with code 1. Paging values, the initial-load flag and entity are always
        /// sent. IsAll and Block are added after the optional filters whatever their values.
        /// </summary>
        public DataTable GetServiceItemMasterDetails(ServiceItemRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 1),
                new Parameter("@PageNumber", obj.PageNumber),
                new Parameter("@PageSize", obj.PageSize),
                new Parameter("@InitialLoad", obj.InitialLoad),
                new Parameter("@EntityID", obj.EntityID)
            };
            if (obj.ServiceItemId != System.Guid.Empty)
                parameters.Add(new Parameter("@ServiceItemId", obj.ServiceItemId));
            if (obj.ServiceNo != null && obj.ServiceNo != "")
                parameters.Add(new Parameter("@ServiceNo", obj.ServiceNo));
            if (obj.ItemType != null && obj.ItemType != "")
                parameters.Add(new Parameter("@ItemType", obj.ItemType));
            parameters.Add(new Parameter("@IsAll", obj.IsAll));
            parameters.Add(new Parameter("@Block", obj.Block));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItem_Register", parameters);
        }
        public async Task<int> GetTotalRecords(ServiceItemRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 2),
            };
            if (obj.ServiceItemId != System.Guid.Empty)
                parameters.Add(new Parameter("@ServiceItemId", obj.ServiceItemId));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            if (obj.ServiceNo != null && obj.ServiceNo != "")
                parameters.Add(new Parameter("@ServiceNo", obj.ServiceNo));
            if (obj.ItemType != null && obj.ItemType != "")
                parameters.Add(new Parameter("@ItemType", obj.ItemType));
            parameters.Add(new Parameter("@IsAll", obj.IsAll));
            parameters.Add(new Parameter("@Block", obj.Block));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("ServiceItem_Register", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Service item names with code 10. IsJobService is always sent; ServiceItemId and ItemType
        /// are sent only when set.
        /// </summary>
        public DataTable GetServiceItemName(ServiceItemRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 10),
            };
            if (obj.ServiceItemId != System.Guid.Empty)
                parameters.Add(new Parameter("@ServiceItemId", obj.ServiceItemId));
            if (obj.ItemType != null && obj.ItemType != "")
                parameters.Add(new Parameter("@ItemType", obj.ItemType));
            parameters.Add(new Parameter("@IsJobService", obj.IsJobService));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        public DataTable GetServiceCode(ServiceItemRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 11),
            };
            if (obj.Item != null && obj.Item != "")
                parameters.Add(new Parameter("@Item", obj.Item));
            parameters.Add(new Parameter("@EntityID", obj.EntityID));
            parameters.Add(new Parameter("@IsJobService", obj.IsJobService));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        /// <summary>
        /// Item types for an entity with code 6. There are no optional filters.
        /// </summary>
        public DataTable GetItemTypeForServiceItem(ServiceItemRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 6),
                new Parameter("@EntityID", obj.EntityID)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }

        /// <summary>
        /// Single-item detail using code 2 on ServiceItemMasterSP, which is a different procedure
        /// from the count's code 2 on ServiceItem_Register. When ServiceItemId is Guid.Empty, only
        /// the entity and the code are sent.
        /// </summary>
        public DataTable GetServiceItemMasterDetailsById(ServiceItemRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 2),
                new Parameter("@EntityID", obj.EntityID),
            };
            if (obj.ServiceItemId != System.Guid.Empty)
                parameters.Add(new Parameter("@ServiceItemId", obj.ServiceItemId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ServiceItemMasterSP", parameters);
        }
    }
}
