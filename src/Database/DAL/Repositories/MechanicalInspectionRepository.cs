/*
 * Wraps the SP_MECHANICALINSPECTION stored procedure for saving, listing, checking and deleting
 * mechanical inspection entries, plus one pouring check against HeatProperties. Each method builds
 * a fresh parameter list from a MechanicalInspectionRequestContext, puts a distinct selector
 * number from 1 to 15 in @Parameter, and runs the list through the inherited dbContext. Methods
 * that report a status add a ReturnValue-direction parameter and get an int back; the rest return
 * rows as a DataTable or DataSet. GetDataForRegister and GetTotalRecords form a pair for paged
 * listing and build nearly the same filters. No state is kept between calls.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL.Repositories
{
    class MechanicalInspectionRepository : BaseRepository
    {
        public MechanicalInspectionRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Sends the whole entry under selector 1, passed here as the string "1". Every field goes
        /// through as it is, nulls and zeros included, with none of the skip-if-empty checks the
        /// read methods use.
        /// </summary>
        public async Task<int> InsertMechanicalEntryInspection(MechanicalInspectionRequestContext obj)
        {
            // The catch only rethrows, so a database exception reaches the caller with its stack
            // trace intact. The other try/catch blocks in this class behave the same way.
            try
            {

                List<Parameter> parameter = new List<Parameter>
                {
                    new Parameter("@Parameter", "1"),
                    new Parameter("@IsDeleted", obj.IsDeleted),
                    new Parameter("@EntryNo", obj.EntryNo),
                    new Parameter("@MechNo", obj.MechNo),
                    new Parameter("@EntityID", obj.EntityID),
                    new Parameter("@CreatedBY", obj.CreatedBY),
                    new Parameter("@Prefix", obj.Prefix),
                    new Parameter("@Suffix", obj.Suffix),
                    new Parameter("@Separator", obj.Separator),
                    new Parameter("@MechDate", obj.MechDate),
                    new Parameter("@PlantID", obj.PlantID),
                    new Parameter("@SeriesID", obj.SeriesID),
                    new Parameter("@Remark", obj.Remark),
                    new Parameter("@CastingDetails", obj.CastingDetails),
                    new Parameter("@ImageUploadMechanical", obj.ImageUploadMechanical),
                    new Parameter("@ImageDeleteMechanical", obj.ImageDeleteMechanical),
                    new Parameter("@MechProperty", obj.MechProperty),
                    new Parameter("@MechFirstReading", obj.MechFirstReading),
                    new Parameter("@MechSecondReading", obj.MechSecondReading),
                    new Parameter("@MechThirdReading", obj.MechThirdReading),
                    new Parameter("@Status", obj.Status)
                };
                // The ReturnValue-direction slot is appended after the inputs.
                // GetResultFromReturnParameterAsync is given the list with this slot and returns
                // the int for the call.
                var returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameter.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("SP_MECHANICALINSPECTION", parameter, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 2 returns one page of register rows. PageNumber, PageSize and InitialLoad are
        /// passed through untouched, since no paging arithmetic is done here.
        /// </summary>
        public async Task<DataTable> GetDataForRegister(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>();
                Parameter.Add(new Parameter("@Parameter", 2));
                Parameter.Add(new Parameter("@PageNumber", obj.PageNumber));
                Parameter.Add(new Parameter("@PageSize", obj.PageSize));
                Parameter.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                // A null or empty CastingId and any zero id are left out. The date range and
                // EntityID are sent on every call.
                if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                    Parameter.Add(new Parameter("@CastingId", obj.CastingId));
                Parameter.Add(new Parameter("@StartDate", obj.DateFrom));
                Parameter.Add(new Parameter("@EndDate", obj.DateTo));
                // Only this method of the pair sends @Mechid; GetTotalRecords builds the same
                // filters without it.
                if (obj.Mechid != 0)
                    Parameter.Add(new Parameter("@Mechid", obj.Mechid));
                if (obj.MetalID != 0)
                    Parameter.Add(new Parameter("@MetalID", obj.MetalID));
                if (obj.HeatCodeID != 0)
                    Parameter.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
                if (obj.SeriesID != 0)
                    Parameter.Add(new Parameter("@SeriesID", obj.SeriesID));
                if (obj.BatchId != 0)
                    Parameter.Add(new Parameter("@BatchId", obj.BatchId));
                Parameter.Add(new Parameter("@EntityID", obj.EntityID));
                // An empty PlantIdString is replaced by the number -1, so "" goes out as -1. A
                // null PlantIdString is not equal to string.Empty, so it is sent as null.
                if (obj.PlantIdString != string.Empty)
                    Parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    Parameter.Add(new Parameter("@PlantIdString", -1));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
            }
            catch (Exception)
            {
                throw;
            }
        }


        public async Task<int> GetTotalRecords(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>();
                Parameter.Add(new Parameter("@Parameter", 3));
                Parameter.Add(new Parameter("@PageNumber", obj.PageNumber));
                Parameter.Add(new Parameter("@PageSize", obj.PageSize));
                Parameter.Add(new Parameter("@InitialLoad", obj.InitialLoad));
                if (obj.CastingId != null && obj.CastingId != Guid.Empty)
                    Parameter.Add(new Parameter("@CastingId", obj.CastingId));
                Parameter.Add(new Parameter("@StartDate", obj.DateFrom));
                Parameter.Add(new Parameter("@EndDate", obj.DateTo));
                if (obj.MetalID != 0)
                    Parameter.Add(new Parameter("@MetalID", obj.MetalID));
                if (obj.HeatCodeID != 0)
                    Parameter.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
                if (obj.SeriesID != 0)
                    Parameter.Add(new Parameter("@SeriesID", obj.SeriesID));
                if (obj.BatchId != 0)
                    Parameter.Add(new Parameter("@BatchId", obj.BatchId));
                // Applies the same -1 substitution for an empty PlantIdString as
                // GetDataForRegister.
                if (obj.PlantIdString != string.Empty)
                    Parameter.Add(new Parameter("@PlantIdString", obj.PlantIdString));
                else
                    Parameter.Add(new Parameter("@PlantIdString", -1));
                Parameter.Add(new Parameter("@EntityID", obj.EntityID));

                // The int returned is read through this ReturnValue slot rather than from a result
                // table.
                Parameter returnParameter = new Parameter();
                returnParameter.ParameterName = "@ReturnValue";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                Parameter.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_MECHANICALINSPECTION", Parameter, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Selector 4 here and selector 5 in GetHeatNo send the same date range and EntityID; only
        /// the selector differs. Neither method has a try/catch, yet exceptions still reach the
        /// caller the same way.
        /// </summary>
        public async Task<DataTable> GetHeatCode(MechanicalInspectionRequestContext obj)
        {
            List<Parameter> Parameter = new List<Parameter>();
            Parameter.Add(new Parameter("@Parameter", 4));
            Parameter.Add(new Parameter("@StartDate", obj.DateFrom));
            Parameter.Add(new Parameter("@EndDate", obj.DateTo));
            Parameter.Add(new Parameter("@EntityID", obj.EntityID));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
        }


        public async Task<DataTable> GetHeatNo(MechanicalInspectionRequestContext obj)

        {
            List<Parameter> Parameter = new List<Parameter>();
            Parameter.Add(new Parameter("@Parameter", 5));
            Parameter.Add(new Parameter("@StartDate", obj.DateFrom));
            Parameter.Add(new Parameter("@EndDate", obj.DateTo));
            Parameter.Add(new Parameter("@EntityID", obj.EntityID));

            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
        }


        /// <summary>
        /// This method is synchronous, unlike the entry methods. It sends selector 6 with the entry
        /// id, who deleted it, and the entity and plant, then returns the procedure's status int.
        /// </summary>
        public int DeleteMechanicalInspection(MechanicalInspectionRequestContext obj)
        {
            List<Parameter> listt = new List<Parameter>();
            listt.Add(new Parameter("@Parameter", 6));

            // With a Mechid of 0, @Mechid is omitted, and the procedure receives no entry id for
            // the delete.
            if (obj.Mechid != 0)
            {
                listt.Add(new Parameter("@Mechid", obj.Mechid));
            }
            listt.Add(new Parameter("@DeletedBy", obj.DeletedBy));
            listt.Add(new Parameter("@EntityID", obj.EntityID));
            listt.Add(new Parameter("@PlantID", obj.PlantID));

            Parameter returnParameter = new Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            listt.Add(returnParameter);

            return dbContext.GetResultFromReturnParameter("SP_MECHANICALINSPECTION", listt, CommandType.StoredProcedure);
        }


        public int CheckMechanicalInspectionStock(MechanicalInspectionRequestContext obj)
        {
            List<Parameter> listt = new List<Parameter>();
            listt.Add(new Parameter("@Parameter", 8));
            if (obj.Mechid != 0)
            {
                listt.Add(new Parameter("@Mechid", obj.Mechid));
            }
            listt.Add(new Parameter("@EntityID", obj.EntityID));
            listt.Add(new Parameter("@PlantID", obj.PlantID));
            Parameter returnParameter = new Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            listt.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_MECHANICALINSPECTION", listt, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Selector 7 reads casting rows for one entry. PrintOrderNo is sent on every call, while
        /// Mechid is sent only when it is non-zero.
        /// </summary>
        public async Task<DataTable> GetCastingDetail(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>();
                Parameter.Add(new Parameter("@Parameter", 7));
                if (obj.Mechid != 0)
                    Parameter.Add(new Parameter("@Mechid", obj.Mechid));
                Parameter.Add(new Parameter("@PrintOrderNo", obj.PrintOrderNo));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 9 is the only call here typed to a DataSet, so it can carry several result
        /// tables from the procedure at once.
        /// </summary>
        public async Task<DataSet> GetMechanicalDetail(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>();
                Parameter.Add(new Parameter("@Parameter", 9));
                if (obj.Mechid != 0)
                    Parameter.Add(new Parameter("@Mechid", obj.Mechid));

                return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public int CheckMechanicalInspectionCastingWiseStock(MechanicalInspectionRequestContext obj)
        {
            List<Parameter> listt = new List<Parameter>();
            listt.Add(new Parameter("@Parameter", 10));
            if (obj.Mechid != 0)
            {
                listt.Add(new Parameter("@Mechid", obj.Mechid));
            }
            if (obj.MetalID != 0)
            {
                listt.Add(new Parameter("@MetalID", obj.MetalID));
            }
            if (obj.HeatCodeID != 0)
            {
                listt.Add(new Parameter("@HeatCodeID", obj.HeatCodeID));
            }
            if (obj.CastingId != null && obj.CastingId != Guid.Empty)
            {
                listt.Add(new Parameter("@CastingId", obj.CastingId));
            }
            if (obj.BatchId != 0)
            {
                listt.Add(new Parameter("@BatchId", obj.BatchId));
            }
            if (obj.ProcessIDTransferTo != null && obj.ProcessIDTransferTo != Guid.Empty)
            {
                listt.Add(new Parameter("@ProcessIDTransferTo", obj.ProcessIDTransferTo));
            }
            listt.Add(new Parameter("@EntityID", obj.EntityID));
            listt.Add(new Parameter("@PlantID", obj.PlantID));
            listt.Add(new Parameter("@Qty", obj.Qty));
            Parameter returnParameter = new Parameter()
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            };
            listt.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("SP_MECHANICALINSPECTION", listt, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selector 11 sends the insert's fields, minus CreatedBY, plus ModifiedBy,
        /// DeletedCastingDetails and Mechid. Mechid goes through even when it is 0, because no
        /// check guards it here.
        /// </summary>
        public async Task<int> UpdateMechanicalEntryInspection(MechanicalInspectionRequestContext obj)
        {
            try
            {

                List<Parameter> parameter = new List<Parameter>
                {
                   new Parameter("@Parameter", "11"),
                   new Parameter("@IsDeleted", obj.IsDeleted),
                   new Parameter("@EntityID", obj.EntityID),
                   new Parameter("@ModifiedBy", obj.ModifiedBy),
                   new Parameter("@Prefix", obj.Prefix),
                   new Parameter("@Suffix", obj.Suffix),
                   new Parameter("@Separator", obj.Separator),
                   new Parameter("@MechDate", obj.MechDate),
                   new Parameter("@PlantID", obj.PlantID),
                   new Parameter("@SeriesID", obj.SeriesID),
                   new Parameter("@Remark", obj.Remark),
                   new Parameter("@CastingDetails", obj.CastingDetails),
                   new Parameter("@DeletedCastingDetails", obj.DeletedCastingDetails),
                   new Parameter("@ImageUploadMechanical", obj.ImageUploadMechanical),
                   new Parameter("@ImageDeleteMechanical", obj.ImageDeleteMechanical),
                   new Parameter("@MechProperty", obj.MechProperty),
                   new Parameter("@MechFirstReading", obj.MechFirstReading),
                   new Parameter("@MechSecondReading", obj.MechSecondReading),
                   new Parameter("@MechThirdReading", obj.MechThirdReading),
                   new Parameter("@Status", obj.Status),
                   new Parameter("@EntryNo", obj.EntryNo),
                   new Parameter("@MechNo", obj.MechNo),
                   new Parameter("@Mechid", obj.Mechid)
                 };

                var returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                parameter.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_MECHANICALINSPECTION", parameter, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<DataTable> GetHTCycleDetails(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>();
                Parameter.Add(new Parameter("@Parameter", 12));
                Parameter.Add(new Parameter("@HTId", obj.HTID));
                Parameter.Add(new Parameter("@PlantID", obj.PlantID));
                Parameter.Add(new Parameter("@EntityID", obj.EntityID));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 13 reads StartDate and EndDate, not the DateFrom and DateTo fields used by the
        /// register and heat-code methods, and adds ReportId.
        /// </summary>
        public async Task<DataTable> GetHTCycle(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>();
                Parameter.Add(new Parameter("@Parameter", 13));
                Parameter.Add(new Parameter("@StartDate", obj.StartDate));
                Parameter.Add(new Parameter("@EndDate", obj.EndDate));
                Parameter.Add(new Parameter("@PlantID", obj.PlantID));
                Parameter.Add(new Parameter("@EntityID", obj.EntityID));
                Parameter.Add(new Parameter("@ReportId", obj.ReportId));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "SP_MECHANICALINSPECTION", Parameter);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 14 sends HTID with the entity and plant and returns the procedure's status int.
        /// </summary>
        public async Task<int> CheckHTCycle(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>
                {
                    new Parameter("@Parameter", "14"),
                    new Parameter("@HTID", obj.HTID),
                    new Parameter("@EntityID", obj.EntityID),
                    new Parameter("@PlantID", obj.PlantID)
                };
                var returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                Parameter.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_MECHANICALINSPECTION", Parameter, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selector 15 sends CastingId, ReportId and ProcessIDTransferTo as they are, without the
        /// null or empty checks used elsewhere, and with no entity or plant.
        /// </summary>
        public async Task<int> CheckCastingInspection(MechanicalInspectionRequestContext obj)
        {
            try
            {
                List<Parameter> Parameter = new List<Parameter>
                {
                    new Parameter("@Parameter", "15"),
                    new Parameter("@CastingId", obj.CastingId),
                    new Parameter("@ReportId", obj.ReportId),
                    new Parameter("@ProcessIDTransferTo", obj.ProcessIDTransferTo)                    
                };
                var returnParameter = new Parameter()
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };
                Parameter.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("SP_MECHANICALINSPECTION", Parameter, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<int> CheckPouringExists(MechanicalInspectionRequestContext obj)
        {
            List<Parameter> Parameter = new List<Parameter>();
            Parameter.Add(new Parameter("@Parameter", 31));
            Parameter.Add(new Parameter("@batchid", obj.BatchId));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;
            Parameter.Add(returnParameter);

            return await dbContext.GetResultFromReturnParameterAsync("HeatProperties", Parameter, CommandType.StoredProcedure);
        }

    }
}
