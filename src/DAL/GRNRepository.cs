/*
 * Fetches GRN and SRN data from stored procedures through the inherited dbContext. One method
 * returns a DataTable from MaterialInspectionAnalysis; the two report methods return DataSets from
 * GRNReports and SRNReports. Both report methods leave out @InwardId when the id is Guid.Empty, so
 * an empty id sends no id filter rather than a zero Guid.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class GRNRepository : BaseRepository
    {
        public GRNRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetGRNNumberForInspection(int entityId, string plantId)
        {
            List<Parameter> parameter = new List<Parameter>();
            parameter.Add(new Parameter("@Parameter", 7));
            parameter.Add(new Parameter("@EntityID", entityId));
            parameter.Add(new Parameter("@PlantIdString", plantId));
            return this.dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MaterialInspectionAnalysis", parameter);
        }

        public DataSet GetGRNReports(Guid inwardId, bool jobOrderEnable, int IsMatInwJobWork)
        {
            List<Parameter> parameter = new List<Parameter>();
            if (inwardId != Guid.Empty)
            {
                parameter.Add(new Parameter("@InwardId", inwardId));
            }
            // The two job-work flags are always sent; only the inward id is optional.
            parameter.Add(new Parameter("@jobOrderEnable", jobOrderEnable));
            parameter.Add(new Parameter("@IsMatInwJobWork", IsMatInwJobWork));
            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "GRNReports", parameter);
        }

        public DataSet GetSRNReports(Guid inwardId, int entityId)
        {
            List<Parameter> parameter = new List<Parameter>();
            if (inwardId != Guid.Empty)
            {
                parameter.Add(new Parameter("@InwardId", inwardId));
            }
            // @EntityID is always sent, including a zero entityId.
            parameter.Add(new Parameter("@EntityID",entityId));
            return this.dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "SRNReports", parameter);
        }
     }
    }
