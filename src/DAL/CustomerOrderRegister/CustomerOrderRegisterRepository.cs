/*
 * Reads customer order register data and short-closes order lines through two stored procedures:
 * Casting_Master for the casting list and Order_Master for everything else. Each method starts its
 * parameter list with a fixed @Parameter code, and that code is what separates the Order_Master
 * calls from each other (10, 11, 32, 16, 23 and 26). The read methods return a DataTable. The
 * three short-close methods add a ReturnValue-direction parameter last and return the int that
 * GetResultFromReturnParameterAsync yields. Every method except the casting lookup is asynchronous
 * and awaits the dbContext call.
 */
using DAL.Models;
using DAL.Models.Request;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class CustomerOrderRegisterRepository:BaseRepository
    {
        public CustomerOrderRegisterRepository(DbContext dbContext):base(dbContext)
        {

        }

        /// <summary>
        /// Casting lookup with code 14. Entity, plant string, plant id and the view-part-number and
        /// route-only flags are always sent. CustomerID and CastingId are skipped when Guid.Empty,
        /// MetalId is skipped when 0, and IsType is skipped when null, empty or whitespace only, so
        /// an IsType of " " sends nothing.
        /// </summary>
        public DataTable GetCastingNameForCustomerOrderRegister(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>() { 
                new Parameter("@Parameter", 14),
                
            };
            if (obj.CustomerID != Guid.Empty)
                parameters.Add(new Parameter("@CustomerID", obj.CustomerID));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            parameters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            parameters.Add(new Parameter("@PlantId", obj.PlantId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.MetalId != 0)
                parameters.Add(new Parameter("@MetalId", obj.MetalId));
            if (!string.IsNullOrWhiteSpace(obj.IsType))
                parameters.Add(new Parameter("@IsType", obj.IsType));
            parameters.Add(new Parameter("@ViewPartNo", obj.ViewPartNo));
            parameters.Add(new Parameter("@IsOnlyRouteCasting", obj.IsOnlyRouteCasting));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Casting_Master", parameters);
        }

        /// <summary>
        /// Item rows for one order. The order id, page name and entity are sent with code 10
        /// without any filtering.
        /// </summary>
        public async Task<DataTable> FetchItemDetailsAsync(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>() { 
                new Parameter("@Parameter", 10),
                new Parameter("@customerOrderId", obj.CustomerOrderId),
                new Parameter("@ps_PageName",obj.PageName),
                new Parameter("@EntityID",obj.EntityId)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }
        /// <summary>
        /// Process rows for one order item, keyed by order id, casting id and serial number with
        /// code 11. None of these is filtered out, so a SrNo of 0 is still sent.
        /// </summary>
        public async Task<DataTable> FetchProcessDetailsAsync(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 11),
                new Parameter("@customerOrderId", obj.CustomerOrderId),
                new Parameter("@CastingId",obj.CastingId),
                new Parameter("@SrNo",obj.SrNo)
            };
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }
        /// <summary>
        /// Requirement detail with code 32. OrderTranseId is left out when Guid.Empty and UserId is
        /// left out when 0, so a request with neither sends only the code.
        /// </summary>
        public async Task<DataTable> FetchRequirementDetailAsync(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 32),
            };
            if (obj.OrderTranseId != Guid.Empty)
                parameters.Add(new Parameter("@OrderTranseId", obj.OrderTranseId));
            if (obj.UserId != 0)
                parameters.Add(new Parameter("@UserId", obj.UserId));
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Order_Master", parameters);
        }

        /// <summary>
        /// Short-closes an order line. Order id, casting id, SrNo and OrderTranseId are each
        /// dropped when they are empty or zero, but ShortCloseReason is always sent.
        /// </summary>
        public async Task<int> ShortCloseOrderAsync(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 16),
            };

            if (obj.CustomerOrderId != Guid.Empty)
                parameters.Add(new Parameter("@customerOrderId", obj.CustomerOrderId));
            if (obj.CastingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", obj.CastingId));
            if (obj.SrNo != 0)
                parameters.Add(new Parameter("@SrNo", obj.SrNo));
            if (obj.OrderTranseId != Guid.Empty)
                parameters.Add(new Parameter("@OrderTranseId", obj.OrderTranseId));
            parameters.Add(new Parameter("@ShortCloseReason", obj.ShortCloseReason));
            // This parameter has ReturnValue direction, so under ADO.NET rules it receives the
            // procedure's return code. It is passed in the same list as the inputs to
            // GetResultFromReturnParameterAsync.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Order_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same short-close pattern for a service item, with code 23. Only OrderServiceItemID,
        /// which is skipped when Guid.Empty, and the reason are sent.
        /// </summary>
        public async Task<int> ShortCloseOrderServiceItemAsync(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 23),
            };

            if (obj.OrderServiceItemID != Guid.Empty)
                parameters.Add(new Parameter("@OrderServiceItemID", obj.OrderServiceItemID));
            parameters.Add(new Parameter("@ShortCloseReason", obj.ShortCloseReason));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Order_Master", parameters, CommandType.StoredProcedure);


        }

        /// <summary>
        /// Set-item version of the short-close, with code 26 and keyed by OrderSetItemTransID,
        /// which is also skipped when Guid.Empty.
        /// </summary>
        public async Task<int> ShortCloseOrderSetItemAsync(CustomerOrderRegisterRequestContext obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 26),
            };

            if (obj.OrderSetItemTransID != Guid.Empty)
                parameters.Add(new Parameter("@OrderSetItemTransID", obj.OrderSetItemTransID));
            parameters.Add(new Parameter("@ShortCloseReason", obj.ShortCloseReason));
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return await dbContext.GetResultFromReturnParameterAsync("Order_Master", parameters, CommandType.StoredProcedure);
        }
    }
}
