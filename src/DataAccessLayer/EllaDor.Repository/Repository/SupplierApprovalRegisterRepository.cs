/*
 * Supplies the supplier approval register and its sample-inspection reports from four stored
 * procedures: "MaterialSampleInspection", "Supplier_Approval_Register", "Supplier_Approval" and
 * "SP_Customer_Master". Most reads share one filter set of PurchaseItemId, InwardId and
 * CustomerId, and each id is added only when it is not Guid.Empty, so an unset id widens the query
 * instead of matching an empty key. GetEvaluationDetailsRegister and GetTotalEvaluationRegister
 * form a pair: one returns a page of rows and the other returns the total count as the procedure's
 * return value. Nothing is cached between calls.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class SupplierApprovalRegisterRepository : BaseRepository
    {
        public SupplierApprovalRegisterRepository(DbContext dbContext) : base(dbContext)
        {

        }
        public DataTable GetGRNNo(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            // With all three ids empty, only @Parameter 2 is sent, so the procedure receives no
            // filter at all.
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Parameter("@InwardId", obj.InwardId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MaterialSampleInspection", parameters);
        }

        public DataTable GetOnlySampleItemNameCode(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Parameter("@InwardId", obj.InwardId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            // Unlike GetGRNNo, this call always adds the employee, register-origin and entity
            // parameters. It therefore sends between four and seven parameters, depending on which
            // ids are set.
            parameters.Add(new Parameter("@EmpID", obj.EmployeeId));
            parameters.Add(new Parameter("@FromRegister", obj.FromRegister));
            parameters.Add(new Parameter("@EntityID", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MaterialSampleInspection", parameters);
        }

        public DataTable GetEvaluationDetailsRegister(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            // Paging values are sent unconditionally. This method and GetTotalEvaluationRegister
            // must send the same filters, or the count shown will not match the pages.
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Parameter("@InwardId", obj.InwardId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Supplier_Approval_Register", parameters);
        }
        /// <summary>
        /// This is called alongside GetEvaluationDetailsRegister with the same request; code 2
        /// instead of 1 is the only difference in the parameters.
        /// </summary>
        public int GetTotalEvaluationRegister(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@PageNumber", obj.PageNumber));
            parameters.Add(new Parameter("@PageSize", obj.PageSize));
            parameters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Parameter("@InwardId", obj.InwardId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));

            // The row count comes back as the procedure's return status through this ReturnValue
            // parameter and is picked up by the synchronous GetResultFromReturnParameter.
            Parameter returnParemeter = new Parameter();
            returnParemeter.ParameterName = "@ReturnValue";
            returnParemeter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParemeter);
            return dbContext.GetResultFromReturnParameter("Supplier_Approval_Register", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetSampleInspUploadedFiles(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 21));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.InwardId != Guid.Empty)
                parameters.Add(new Parameter("@InwardId", obj.InwardId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Supplier_Approval", parameters);
        }

        public DataTable GetCrieteriaDetailsForSampleReports(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            // With ApprovalId empty, only @Parameter 18 is sent.
            if (obj.ApprovalId != Guid.Empty)
                parameters.Add(new Parameter("@ApprovalId", obj.ApprovalId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Supplier_Approval", parameters);
        }
        public DataTable GetCustomerAddress(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 10));
            // CustomerId is sent even when it is Guid.Empty, because this method applies no
            // optional-filter check.
            parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", parameters);
        }


        public DataTable GetCriteriaPercentage(SupplierApprovalRegister obj)
        {
            List<Parameter> parameters = new List<Parameter>();
            // InwardId is not part of this filter set, unlike the other Supplier_Approval reads,
            // so setting it has no effect here.
            parameters.Add(new Parameter("@Parameter", 15));
            if (obj.PurchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
            if (obj.CustomerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Supplier_Approval", parameters);
        }
    }
}
