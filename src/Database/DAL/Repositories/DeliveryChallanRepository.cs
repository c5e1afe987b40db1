/*
 * Calls machine-shop and inter-plant transfer stored procedures through the inherited dbContext.
 * The insert and update methods read an int through a ReturnValue-direction parameter. The two
 * read methods return the procedure's rows as a DataTable.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Models.Request;

namespace DAL.Repositories
{
    class DeliveryChallanRepository : BaseRepository
    {
        public DeliveryChallanRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public int InsertTransferToMachineShopDept(TransferToMachineShopDepartmentRequestContext TransferToMachineShopDepartmentContext)
        {
            List<Parameter> Parameter = new List<Parameter>();
            // The list holds just a ReturnValue-direction slot. GetResultFromReturnParameter is
            // given this slot to read the procedure's return code, and that becomes the int
            // returned.
            Parameter.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("TransferToMachineShopDept", Parameter, CommandType.StoredProcedure);
        }

        public DataTable GetTransferToMachineShopData(int DispatchID)
        {
            List<Parameter> Parameter = new List<Parameter>();
            // Selector 2 separates this read from the insert and update calls on the same
            // TransferToMachineShopDept procedure, which send no selector.
            Parameter.Add(new Parameter("@Parameter", 2));
            Parameter.Add(new Parameter("@DispatchID", DispatchID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "TransferToMachineShopDept", Parameter);
        }

        public DataTable BulkInterPlantCastingTransfer(int entityId, int plantId, Guid castingId, int metalId, Guid processId, string castingName, int methodFlag, bool printOrderNo)
        {
            List<Parameter> Parameter = new List<Parameter>();
            // The list is empty, so the procedure runs with no arguments and its rows are returned
            // as a DataTable.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Bulk_InterPlant_Casting_Transfer", Parameter);
        }

        public int UpdateTransferToMachineShopDept(TransferToMachineShopDepartmentRequestContext TransferToMachineShopDepartmentContext)
        {
            List<Parameter> Parameter = new List<Parameter>();
            // Makes the same call as the insert method: only the ReturnValue slot is sent to
            // TransferToMachineShopDept.
            Parameter.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("TransferToMachineShopDept", Parameter, CommandType.StoredProcedure);
        }
    }
}
