/*
 * Reads casting rejection, inspection, customer rejection, heat number, component and plant data
 * by building a fresh list of named parameters and handing it to dbContext, which runs a stored
 * procedure. Each method is independent and keeps no state between calls. Where a procedure serves
 * several operations, a Transaction value is sent under @Parameter to select one. Filters go in
 * next, and the method returns either a DataTable or an integer read from the procedure's return
 * value. ManageRejection is shared by three methods that differ only in selector and key.
 */
using CommonUtilities;
using DAL.Models;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System;

namespace DAL
{
    internal class CastingFinalRejectionRepository : BaseRepository
    {
        /// <summary>
        /// Hands the context to BaseRepository; the methods below reach it through the inherited
        /// dbContext member.
        /// </summary>
        public CastingFinalRejectionRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public DataTable GetCastingFinalRejectionData(CastingRequestContext castingRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            // The same procedure is also called by the two Check methods below with other
            // Transaction values, so this selector must stay distinct.
            parameters.Add(new Parameter("@Parameter", Transaction.GetCastingFinalRejection));
            if (!castingRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingID", castingRequestContext.CastingId));

            // This uses a whitespace check, so a name made only of spaces is not sent as a filter.
            if (!String.IsNullOrWhiteSpace(castingRequestContext.CastingName)) parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));

            if (!castingRequestContext.PurchaseItemid.IsNullOrEmpty()) parameters.Add(new Parameter("@PurchaseItemID", castingRequestContext.PurchaseItemid));
            if (castingRequestContext.MetalId != 0) parameters.Add(new Parameter("@Metal_ID", castingRequestContext.MetalId));
            // BatchType, EntityId, PlantId and PId are sent unconditionally, even when zero or
            // null. PlantId goes out as @PlantIdString while PId goes out as @PlantId.
            parameters.Add(new Parameter("@BatchType", castingRequestContext.BatchType));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            if (!castingRequestContext.SupplierID.IsNullOrEmpty()) parameters.Add(new Parameter("@SupplierID", castingRequestContext.SupplierID));
            parameters.Add(new Parameter("@PlantId", castingRequestContext.PId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ManageRejection", parameters);
        }

        /// <summary>
        /// Returns the integer that ManageRejection gives as its return value for the given inward
        /// rejection ID. What each number means is decided by the procedure.
        /// </summary>
        public int CheckRejctionFromInhouse(int rejInwardID)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", Transaction.ISRceivedInhouse));
            parameters.Add(new Parameter("@RejInwardId", rejInwardID));
            // ReturnValue direction tells ADO.NET to capture the procedure's RETURN status rather
            // than a result set or output parameter.
            parameters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("ManageRejection", parameters, CommandType.StoredProcedure);
        }

        public int CheckOnHoldRejctionFromInhouse(int rejectionID)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", Transaction.IsOnHoldRceivedInhouse));
            parameters.Add(new Parameter("@REJECTIONID", rejectionID));
            parameters.Add(new Parameter() { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("ManageRejection", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// No selector is sent here, because Fetch_ProductionWithRejection receives filters only.
        /// The dates, entity, plant string and ProcessName are always passed, while the remaining
        /// filters are passed only when set.
        /// </summary>
        public DataTable GetInspectionWithRejectionReport(CastingRequestContext castingRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!castingRequestContext.ProcessId.IsNullOrEmpty()) parameters.Add(new Parameter("@ProcessID", castingRequestContext.ProcessId));
            if (!castingRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingRequestContext.CastingId));
            if (!castingRequestContext.CastingName.IsNullOrWhiteSpace()) parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
            if (castingRequestContext.MetalId != 0) parameters.Add(new Parameter("@MetalId", castingRequestContext.MetalId));
            parameters.Add(new Parameter("@DateFrom", castingRequestContext.DateFrom));
            parameters.Add(new Parameter("@DateTo", castingRequestContext.DateTo));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            parameters.Add(new Parameter("@ProcessName", castingRequestContext.ProcessName));
            if (!castingRequestContext.ComponentId.IsNullOrEmpty()) parameters.Add(new Parameter("@ComponentId", castingRequestContext.ComponentId));
            // Unlike CastingName, MetalType uses an empty check, so a whitespace-only value is
            // still sent.
            if (!string.IsNullOrEmpty(castingRequestContext.MetalType)) parameters.Add(new Parameter("@MetalType", castingRequestContext.MetalType));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_ProductionWithRejection", parameters);
        }

        /// <summary>
        /// Takes plain arguments rather than a request context and applies no optional filters.
        /// </summary>
        public DataTable GetProductionHeatNo(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", Transaction.FetchHeatNo));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Production", parameters);
        }

        public DataTable GetCustomerRejectionReport(CastingRequestContext castingRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            if (!castingRequestContext.CustomerId.IsNullOrEmpty()) parameters.Add(new Parameter("@CustomerId", castingRequestContext.CustomerId));
            if (!castingRequestContext.CastingId.IsNullOrEmpty()) parameters.Add(new Parameter("@CastingId", castingRequestContext.CastingId));
            if (!castingRequestContext.CastingName.IsNullOrWhiteSpace()) parameters.Add(new Parameter("@CastingName", castingRequestContext.CastingName));
            // This procedure names its date range @FromDate and @ToDate, not @DateFrom and @DateTo
            // as in the inspection report.
            parameters.Add(new Parameter("@FromDate", castingRequestContext.DateFrom));
            parameters.Add(new Parameter("@ToDate", castingRequestContext.DateTo));
            parameters.Add(new Parameter("@EntityId", castingRequestContext.EntityId));
            parameters.Add(new Parameter("@PlantIdString", castingRequestContext.PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "CustomerRejectionReport", parameters);
        }

        /// <summary>
        /// Sends only the selector, so every component the procedure returns for that selector
        /// comes back.
        /// </summary>
        public DataTable FetchComponent()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", Transaction.FetchAllCompenent));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ComponentDetails", parameters);
        }
        public DataTable FetchPlantData(int UserId, int EntityID, string PlantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", Transaction.FetchPlants));
            // A UserId of 0 means no user filter. For example, UserId 0, EntityID 5 and PlantId ""
            // send only the selector and @EntityID.
            if (UserId != 0) parameters.Add(new Parameter("@UserId", UserId));
            parameters.Add(new Parameter("@EntityID", EntityID));
            // Both null and "" skip the plant filter, but a string of spaces is still sent.
            if (PlantId != null && PlantId != "") parameters.Add(new Parameter("@PlantIdString", PlantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PlantMaster", parameters);
        }
    }
}
