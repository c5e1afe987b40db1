/*
 * Builds parameter lists for one stored procedure, App_ManageMaterialRequisition, and runs them
 * through the dbContext inherited from BaseRepository. Every method sends the same procedure name
 * and changes only the @P_Parameter number and the other parameters: 1 and 5 for the register
 * listings, 2 for the items of one requisition, 3 for approval and 4 for disapproval. The register
 * methods turn a text status into three boolean flags. They add optional filters only when a value
 * is present, so an omitted filter is not sent at all. Most operations come as a sync and an async
 * pair, and the pairs differ in how they read their results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using CommonUtilities;
using DAL.Models;

namespace DAL
{
    /// <summary>
    /// Has no fields of its own; every call builds a new parameter list and passes it to the
    /// context given at construction.
    /// </summary>
    internal class MaterialRepository : BaseRepository
    {
        /// <summary>
        /// The context goes to BaseRepository, and the methods below reach it through the inherited
        /// dbContext.
        /// </summary>
        public MaterialRepository (DbContext dbContext) : base (dbContext) { }

        // Sync Methods
        public DataTable GetMaterialRequisitionRegisterList (long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId,
            string mr_Status, Guid purchaseItemId, long entityId, string plantId, int mra) {
            // Paging and the date range are always sent, and the dates pass through as the
            // caller's strings; this method uses @P_Parameter 1, the desktop variant uses 5.
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 1),
                new Parameter ("@P_PageNumber", pageNumber),
                new Parameter ("@P_PageSize", pageSize),
                new Parameter ("@P_DateFrom", dateFrom),
                new Parameter ("@P_DateTo", dateTo)
            };

            // An employee id of zero or below leaves @P_EmployeeId out entirely rather than
            // sending 0.
            if (employeeId > 0)
                paremeters.Add (new Parameter ("@P_EmployeeId", employeeId));

            bool IsShortClose = false;
            bool IsMaterialIssuedFlag = false;
            bool All = false;
            // Status matching here is exact and case-sensitive, so "Pending" or "short close"
            // match nothing and fall through with all three flags false. That is the same result
            // as "pending", and a null status also compares unequal and gets it. For example,
            // "shortclose" gives IsShortClose true, IsMaterialIssuedFlag false and IsALL false.
            if (mr_Status == "pending") {
                IsMaterialIssuedFlag = false;
                IsShortClose = false;
            } else if (mr_Status == "shortclose") {
                IsMaterialIssuedFlag = false;
                IsShortClose = true;
            } else if (mr_Status == "recieved") {
                IsMaterialIssuedFlag = true;
                IsShortClose = false;
            } else if (mr_Status == "all")
                All = true;
            // All three flags are sent on every call, whatever the status.
            paremeters.Add (new Parameter ("@P_IsShortClose", IsShortClose));
            paremeters.Add (new Parameter ("@P_IsMaterialIssuedFlag", IsMaterialIssuedFlag));
            paremeters.Add (new Parameter ("@P_IsALL", All));

            // Guid.Empty means no item filter, and in that case the parameter is left out.
            if (purchaseItemId != Guid.Empty)
                paremeters.Add (new Parameter ("@P_PurchaseItemId", purchaseItemId));

            // Entity, plant string and MRA are sent unconditionally, even when zero or null.
            paremeters.Add (new Parameter ("@P_EntityID", entityId));
            paremeters.Add (new Parameter ("@PlantIdString", plantId));
            paremeters.Add (new Parameter ("@MRA", mra));

            // Returns the procedure's tabular result as a DataTable; the procedure decides which
            // columns it holds.
            return dbContext.GetTabularResult<DataTable> (CommandType.StoredProcedure, "App_ManageMaterialRequisition", paremeters);
        }

        // Async Methods
        public async Task<DataTable> GetMaterialRequisitionRegisterListAsync (long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId,
            string mr_Status, Guid purchaseItemId, long entityId, string plantId, int mra, string MRCode, Guid PurchaseItemGroupId,
            Guid PurchaseItemSubGroupId, Guid PurchaseItemTypeId) {
            // Same parameter build as the synchronous register method with the same @P_Parameter
            // 1, plus MR code and three Guid filters.
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 1),
                new Parameter ("@P_PageNumber", pageNumber),
                new Parameter ("@P_PageSize", pageSize),
                new Parameter ("@P_DateFrom", dateFrom),
                new Parameter ("@P_DateTo", dateTo)
            };

            if (employeeId > 0)
                paremeters.Add (new Parameter ("@P_EmployeeId", employeeId));

            bool IsShortClose = false;
            bool IsMaterialIssuedFlag = false;
            bool All = false;
            // Unlike the sync method, the status is checked for null or empty and then lowercased,
            // and both "shortclose" and "short close" set the short-close flag. So "Short Close"
            // gives IsShortClose true, while an empty or unrecognised status leaves all three
            // flags false.
            if (!mr_Status.IsNullOrEmpty () && mr_Status.ToLower () == "pending") {
                IsMaterialIssuedFlag = false;
                IsShortClose = false;
            } else if (!mr_Status.IsNullOrEmpty () && (mr_Status.ToLower () == "shortclose" || mr_Status.ToLower () == "short close")) {
                IsMaterialIssuedFlag = false;
                IsShortClose = true;
            } else if (!mr_Status.IsNullOrEmpty () && mr_Status.ToLower () == "recieved") {
                IsMaterialIssuedFlag = true;
                IsShortClose = false;
            } else if (!mr_Status.IsNullOrEmpty () && mr_Status.ToLower () == "all")
                All = true;
            paremeters.Add (new Parameter ("@P_IsShortClose", IsShortClose));
            paremeters.Add (new Parameter ("@P_IsMaterialIssuedFlag", IsMaterialIssuedFlag));
            paremeters.Add (new Parameter ("@P_IsALL", All));

            // Each Guid filter is added only when the CommonUtilities IsNullOrEmpty check is false
            // and the value is not Guid.Empty.
            if (!purchaseItemId.IsNullOrEmpty () && purchaseItemId != Guid.Empty)
                paremeters.Add (new Parameter ("@P_PurchaseItemId", purchaseItemId));
            // MRCode is added only when IsNullOrEmpty reports false, so an absent code is not sent
            // at all.
            if (!MRCode.IsNullOrEmpty ())
                paremeters.Add (new Parameter ("@P_MRCode", MRCode));
            if (!PurchaseItemGroupId.IsNullOrEmpty () && PurchaseItemGroupId != Guid.Empty)
                paremeters.Add (new Parameter ("@PurchaseItemGroupId", PurchaseItemGroupId));
            if (!PurchaseItemSubGroupId.IsNullOrEmpty () && PurchaseItemSubGroupId != Guid.Empty)
                paremeters.Add (new Parameter ("@PurchaseItemSubGroupId", PurchaseItemSubGroupId));
            if (!PurchaseItemTypeId.IsNullOrEmpty () && PurchaseItemTypeId != Guid.Empty)
                paremeters.Add (new Parameter ("@PurchaseItemTypeId", PurchaseItemTypeId));

            // These three are always sent, as in the synchronous method.
            paremeters.Add (new Parameter ("@P_EntityID", entityId));
            paremeters.Add (new Parameter ("@PlantIdString", plantId));
            paremeters.Add (new Parameter ("@MRA", mra));

            // Awaits the async tabular read of the same procedure and returns its DataTable.
            return await dbContext.GetTabularResultAsync<DataTable> (CommandType.StoredProcedure, "App_ManageMaterialRequisition", paremeters);
        }

        public async Task<DataTable> GetDesktopMaterialRequisitionRegisterListAsync (long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId,
            string mr_Status, Guid purchaseItemId, long entityId, string plantId, int mra, string MRCode, Guid PurchaseItemGroupId,
            Guid PurchaseItemSubGroupId, Guid PurchaseItemTypeId) {
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 5),
                new Parameter ("@P_PageNumber", pageNumber),
                new Parameter ("@P_PageSize", pageSize),
                new Parameter ("@P_DateFrom", dateFrom),
                new Parameter ("@P_DateTo", dateTo)
            };

            if (employeeId > 0)
                paremeters.Add (new Parameter ("@P_EmployeeId", employeeId));

            bool IsShortClose = false;
            bool IsMaterialIssuedFlag = false;
            bool All = false;
            if (!mr_Status.IsNullOrEmpty () && mr_Status.ToLower () == "pending") {
                IsMaterialIssuedFlag = false;
                IsShortClose = false;
            } else if (!mr_Status.IsNullOrEmpty () && (mr_Status.ToLower () == "shortclose" || mr_Status.ToLower () == "short close")) {
                IsMaterialIssuedFlag = false;
                IsShortClose = true;
            } else if (!mr_Status.IsNullOrEmpty () && mr_Status.ToLower () == "recieved") {
                IsMaterialIssuedFlag = true;
                IsShortClose = false;
            } else if (!mr_Status.IsNullOrEmpty () && mr_Status.ToLower () == "all")
                All = true;
            paremeters.Add (new Parameter ("@P_IsShortClose", IsShortClose));
            paremeters.Add (new Parameter ("@P_IsMaterialIssuedFlag", IsMaterialIssuedFlag));
            paremeters.Add (new Parameter ("@P_IsALL", All));

            if (!purchaseItemId.IsNullOrEmpty () && purchaseItemId != Guid.Empty)
                paremeters.Add (new Parameter ("@P_PurchaseItemId", purchaseItemId));
            if (!MRCode.IsNullOrEmpty ())
                paremeters.Add (new Parameter ("@P_MRCode", MRCode));
            if (!PurchaseItemGroupId.IsNullOrEmpty () && PurchaseItemGroupId != Guid.Empty)
                paremeters.Add (new Parameter ("@PurchaseItemGroupId", PurchaseItemGroupId));
            if (!PurchaseItemSubGroupId.IsNullOrEmpty () && PurchaseItemSubGroupId != Guid.Empty)
                paremeters.Add (new Parameter ("@PurchaseItemSubGroupId", PurchaseItemSubGroupId));
            if (!PurchaseItemTypeId.IsNullOrEmpty () && PurchaseItemTypeId != Guid.Empty)
                paremeters.Add (new Parameter ("@PurchaseItemTypeId", PurchaseItemTypeId));

            paremeters.Add (new Parameter ("@P_EntityID", entityId));
            paremeters.Add (new Parameter ("@PlantIdString", plantId));
            paremeters.Add (new Parameter ("@MRA", mra));

            return await dbContext.GetTabularResultAsync<DataTable> (CommandType.StoredProcedure, "App_ManageMaterialRequisition", paremeters);
        }

        /// <summary>
        /// To get all material requisition item list based on Material Requsition id
        /// </summary>
        public DataTable GetMaterialRequisitionItemList (long mrid) {
            // Only operation number 2 and the requisition id are sent; no paging or status
            // parameters go with it.
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 2),
                new Parameter ("@P_MRID", mrid)
            };
            return dbContext.GetTabularResult<DataTable> (CommandType.StoredProcedure, "App_ManageMaterialRequisition", paremeters);
        }

        /// <summary>
        /// Runs the same operation-2 query as GetMaterialRequisitionItemList, but maps rows to T
        /// through dbContext.GetAllAsync instead of returning a DataTable; T must be a reference
        /// type.
        /// </summary>
        public async Task<IEnumerable<T>> GetMaterialRequisitionItemListAsync<T> (long mrid) where T : class {
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 2),
                new Parameter ("@P_MRID", mrid)
            };
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await dbContext.GetAllAsync<T> ("App_ManageMaterialRequisition", paremeters, CommandType.StoredProcedure).ConfigureAwait (false);
        }

        /// <summary>
        /// To approve the respective material requisition
        /// </summary>
        public int ApproveMaterialRequisition (long mrid, long userId) {
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 3),
                new Parameter ("@P_MRID", mrid),
                new Parameter ("@P_AuthenticatedBy", userId)
            };
            // This parameter is declared with Direction ReturnValue so the procedure's return code
            // can be read back; the int returned comes from GetResultFromReturnParameter.
            paremeters.Add (new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter ("App_ManageMaterialRequisition", paremeters, System.Data.CommandType.StoredProcedure);
        }

        public async Task<int> ApproveMaterialRequisitionAsync (long mrid, long userId) {
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 3),
                new Parameter ("@P_MRID", mrid),
                new Parameter ("@P_AuthenticatedBy", userId)
            };
            // No @ReturnValue parameter is added here; the result is the integer UpdateAsync
            // yields, called with an empty string as its last argument, so it need not equal the
            // sync method's return code.
            return await dbContext.UpdateAsync ("App_ManageMaterialRequisition", paremeters, System.Data.CommandType.StoredProcedure, "").ConfigureAwait (false);
        }

        /// <summary>
        /// To disapprove the respective material requisition
        /// </summary>
        public int DisapproveMaterialRequisition (long mrid, long userId, string reason) {
            // Same shape as approval but with operation 4, plus the caller's reason text, which is
            // added without any check.
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 4),
                new Parameter ("@P_MRID", mrid),
                new Parameter ("@P_AuthenticatedBy", userId),
                new Parameter ("@P_Reason", reason)
            };
            // As in ApproveMaterialRequisition, the procedure's return code is read back through
            // this ReturnValue parameter.
            paremeters.Add (new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter ("App_ManageMaterialRequisition", paremeters, CommandType.StoredProcedure);
        }

        public async Task<int> DisapproveMaterialRequisitionAsync (long mrid, long userId, string reason) {
            var paremeters = new List<Parameter> {
                new Parameter ("@P_Parameter", 4),
                new Parameter ("@P_MRID", mrid),
                new Parameter ("@P_AuthenticatedBy", userId),
                new Parameter ("@P_Reason", reason)
            };
            // Like ApproveMaterialRequisitionAsync, no ReturnValue parameter is added, and the
            // result comes from UpdateAsync rather than from the procedure's return code.
            return await dbContext.UpdateAsync ("App_ManageMaterialRequisition", paremeters, CommandType.StoredProcedure, "").ConfigureAwait (false);
        }

    }

}
