/*
 * Runs two stored-procedure queries through the inherited dbContext and returns each result as a
 * DataTable. IsPOPlantWiseUser sends a fixed selector with the entity id. GetRejectionByReason
 * turns its many arguments into named parameters and sends only the filters that hold a value, so
 * defaults such as Guid.Empty, 0 or an empty string leave that filter out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Models;
using DAL.Models.Request;

namespace DAL.Repositories
{
    class DashboardRepository : BaseRepository
    {
        public DashboardRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Calls SP_PlantMaster with selector 3 for the given entity and returns the rows as they
        /// come back.
        /// </summary>
        public DataTable IsPOPlantWiseUser(long entityID)
        {
            List<Parameter> costingreportoptimiseparameters = new List<Parameter>();

            costingreportoptimiseparameters.Add(new Parameter("@Parameter", 3));
            costingreportoptimiseparameters.Add(new Parameter("@EntityID", entityID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PlantMaster", costingreportoptimiseparameters);
        }

        public DataTable GetRejectionByReason(Guid CastingID, Guid CustomerId, int MetalID,
                                                       string CastingName, int OperatorID, string Furnace,
                                                       string Shift, bool IsProductionDate,
                                                       DateTime ProductionDateFrom,
                                                       DateTime ProductionDateTo,
                                                       string MetalType,
                                                       Guid ComponentId, int EntityId,
                                                       string PlantIdString, int IsPOPlantWiseUser)
        {
            List<Parameter> spparameter = new List<Parameter>();

            // Each filter below is added only when it differs from its type's empty value
            // (Guid.Empty, 0, null or ""). The procedure receives no value for the filters left
            // out.
            if (CastingID != Guid.Empty)
                spparameter.Add(new Parameter("@CastingID", CastingID));
            if (CustomerId != Guid.Empty)
                spparameter.Add(new Parameter("@CustomerId", CustomerId));
            if (MetalID != 0)
                spparameter.Add(new Parameter("@MetalID", MetalID));
            if (CastingName != "" && CastingName != null)
                spparameter.Add(new Parameter("@CastingName", CastingName));
            if (OperatorID != 0)
                spparameter.Add(new Parameter("@OperatorID", OperatorID));
            if (Furnace != null && Furnace != string.Empty)
                spparameter.Add(new Parameter("@Furnace", Furnace));
            if (Shift != null && Shift != string.Empty)
                spparameter.Add(new Parameter("@Shift", Shift));

            // The same two date arguments go out under the production-date names when
            // IsProductionDate is true, and under the rejection-date names otherwise. The flag
            // only changes which pair of parameter names carries the range.
            if (IsProductionDate == true)
            {
                spparameter.Add(new Parameter("@ProductionDateFrom", ProductionDateFrom));
                spparameter.Add(new Parameter("@ProductionDateTo", ProductionDateTo));
            }
            else
            {
                spparameter.Add(new Parameter("@RejectionDatefrom", ProductionDateFrom));
                spparameter.Add(new Parameter("@RejectionDateTo", ProductionDateTo));
            }
            if (MetalType != null && MetalType != "")
                spparameter.Add(new Parameter("@MetalType", MetalType));
            if (ComponentId != Guid.Empty)
                spparameter.Add(new Parameter("@ComponentId", ComponentId));

            // EntityId is sent unconditionally, even when it is 0.
            spparameter.Add(new Parameter("@EntityId", EntityId));
            // Plant filtering is sent only when IsPOPlantWiseUser is non-zero. With the flag at 1,
            // a non-empty PlantIdString is passed as is, and "" becomes the number -1. With the
            // flag at 0, no @PlantIdString is sent at all. A null PlantIdString is not equal to
            // string.Empty, so it is passed as null.
            if (IsPOPlantWiseUser != 0)
            {
                if (PlantIdString != string.Empty)
                {
                    spparameter.Add(new Parameter("@PlantIdString", PlantIdString));
                }
                else
                {
                    spparameter.Add(new Parameter("@PlantIdString", -1));
                }
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_RejectionByReason", spparameter);
        }
    }
}
