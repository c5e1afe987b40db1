/*
 * Builds stored-procedure parameter lists for contract register queries, passes each list to the
 * shared dbContext and returns the tabular result. The constructor only forwards the DbContext to
 * BaseRepository, and every method uses the inherited dbContext field. The listing and download
 * calls share the same optional filters: a Guid filter equal to Guid.Empty and a CastingName equal
 * to the empty string are left out of the call, while entity id and plant string are always sent.
 * No state is kept between calls, so the methods can be called in any order.
 */
using DAL.Models;
using DAL.Models.Request;
using System.Data;

namespace DAL
{
    class ContactRegisterRepository: BaseRepository
    {
        public ContactRegisterRepository(DbContext dbContext):base(dbContext)
        {

        }

        /// <summary>
        /// Paged listing for Contract_Register with code 1. Page number, page size and the
        /// initial-load flag are always sent. ContractType is sent whatever its value, unlike in
        /// the download query.
        /// </summary>
        public DataSet GetContractDetails(ContractRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 1),
                new Parameter("@PageNumber", obj.PageNumber),
                new Parameter("@PageSize", obj.PageSize),
                new Parameter("@InitialLoad", obj.InitialLoad)
            };
            if (obj.CustomerId != System.Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.CastingId != System.Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.ContractMasterID != System.Guid.Empty)
                parameters.Add(new Parameter("@ContractMasterID", obj.ContractMasterID));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@ContractType", obj.ContractType));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Contract_Register", parameters);
        }

        public DataTable GetContractDetailForDownload(ContractRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>() { };
            if (obj.CustomerId != System.Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            if (obj.CastingId != System.Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.CastingName != "")
                parameters.Add(new Parameter("@CastingName", obj.CastingName));
            if (obj.ContractMasterID != System.Guid.Empty)
                parameters.Add(new Parameter("@ContractMasterID", obj.ContractMasterID));
            if (obj.ContractType>= 0)
                parameters.Add(new Parameter("@ContractType", obj.ContractType));
            parameters.Add(new Parameter("@EntityId", obj.EntityID));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchContractDetailForDownload", parameters);
        }

        /// <summary>
        /// ContractMasterID is passed as it is, with no Guid.Empty test, together with code 6 for
        /// the Contract procedure.
        /// </summary>
        public DataSet GetchContractDetailsForEdit(ContractRegisterRequestContext obj)
        {
            var parameters = new System.Collections.Generic.List<Parameter>()
            {
                new Parameter("@Parameter", 6),
                new Parameter("@ContractMasterID", obj.ContractMasterID)
            };
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "Contract", parameters);
        }
    }
}
