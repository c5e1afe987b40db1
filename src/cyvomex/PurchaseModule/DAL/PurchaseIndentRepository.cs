/*
 * Builds parameter lists for stored procedures that read and change purchase indents, their items
 * and the indent-wise purchase order register, then hands each list to the dbContext inherited
 * from BaseRepository. Each procedure serves several operations, chosen by the integer in the
 * first parameter (@Parameter or @P_Parameter), so the same procedure name with a different number
 * runs a different operation. Optional filters are added only when they hold a value, so an unset
 * filter is left out of the call rather than sent empty. Results come back as a DataTable, as a
 * sequence of T, or as an integer read from a return-value parameter.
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
    /// Holds no state of its own; every method builds a fresh parameter list and makes one call
    /// through the shared dbContext.
    /// </summary>
    internal class PurchaseIndentRepository : BaseRepository
    {
        /// <summary>
        /// The context is only passed to BaseRepository, and each method then reaches it through
        /// the inherited dbContext member.
        /// </summary>
        public PurchaseIndentRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Selector 5 of SP_Indent, limited to one entity and the plant string passed in.
        /// </summary>
        public DataTable GetIndentCode(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 5));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
           

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Indent", parameters);
        }

        /// <summary>
        /// Page of the indent-wise purchase order register, which is selector 1 of
        /// Indent_Wise_Po_Register; selectors 2 and 3 of the same procedure take the same filters
        /// for the total count and the download, so a change to one filter list belongs in all
        /// three methods.
        /// </summary>
        public DataTable GetIndentWisePurchaseOrder(int pageNumber, int pageSize, int initialLoad, Guid purchaseItemId, string indentCode, string poNumber, string referenceDocNo, Guid customerId, DateTime startDate, DateTime endDate, DateTime orderDateFrom, DateTime orderDateTo,int entityId, string plantId)
        {
            // The paging values and initialLoad are sent on every call, whatever the filters.
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",1),
                new Parameter("@PageNumber",pageNumber),new Parameter("@PageSize",pageSize),
                new Parameter("@InitialLoad",initialLoad)
            };
            // The item filter is sent only when the CommonUtilities extension reports that the
            // Guid holds a value.
            if (!purchaseItemId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!string.IsNullOrWhiteSpace(indentCode))
                parameters.Add(new Parameter("@IndentCode", indentCode));
            // The PO number goes to the procedure as @OASrno.
            if (!string.IsNullOrWhiteSpace(poNumber))
                parameters.Add(new Parameter("@OASrno", poNumber));
            if (!string.IsNullOrWhiteSpace(referenceDocNo))
                parameters.Add(new Parameter("@ReferenceDocNo", referenceDocNo));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            // The four dates are sent without any check, so an unset DateTime arrives as
            // DateTime.MinValue.
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@OrderDateFrom", orderDateFrom));
            parameters.Add(new Parameter("@OrderDateTo", orderDateTo));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Indent_Wise_Po_Register", parameters);
        }

        /// <summary>
        /// Selector 16 of SP_PurchaseOrder_Master, limited to one entity and plant string.
        /// </summary>
        public DataTable GetReferenceDocNumber(int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 16));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        /// <summary>
        /// Runs selector 2 of Indent_Wise_Po_Register with no paging values, so the count covers
        /// every row that matches the filters and a caller can work out the page count from it.
        /// </summary>
        public int GetIndentWisePurchaseOrderTotalRecords(Guid purchaseItemId, string indentCode, string poNumber, string referenceDocNo, Guid customerId, DateTime startDate, DateTime endDate, DateTime orderDateFrom, DateTime orderDateTo, int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",2)
            };

            if (!purchaseItemId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!string.IsNullOrWhiteSpace(indentCode))
                parameters.Add(new Parameter("@IndentCode", indentCode));
            if (!string.IsNullOrWhiteSpace(poNumber))
                parameters.Add(new Parameter("@OASrno", poNumber));
            if (!string.IsNullOrWhiteSpace(referenceDocNo))
                parameters.Add(new Parameter("@ReferenceDocNo", referenceDocNo));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@OrderDateFrom", orderDateFrom));
            parameters.Add(new Parameter("@OrderDateTo", orderDateTo));
            parameters.Add(new Parameter("@EntityId", entityId));           
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // The count comes back as the procedure's return value and not as a result set;
            // GetResultFromReturnParameter reads this parameter after the call.
            parameters.Add(new Parameter() { ParameterName = "@TotalRecords", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Indent_Wise_Po_Register", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method and GetIndentTransByIndentId send the same indent id to the same procedure
        /// and differ only in the selector, 7 here and 8 there.
        /// </summary>
        public DataTable GetIndentByIndentId(int indentId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",7)
            };

            parameters.Add(new Parameter("@IndentID", indentId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        public DataTable GetIndentTransByIndentId(int indentId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",8)
            };

            parameters.Add(new Parameter("@IndentID", indentId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_PurchaseOrder_Master", parameters);
        }

        /// <summary>
        /// Selector 3 returns every row that matches the filters, with no page number or size, for
        /// a full export.
        /// </summary>
        public DataTable GetIndentWisePurchaseOrderDownload(Guid purchaseItemId, string indentCode, string poNumber, string referenceDocNo, Guid customerId, DateTime startDate, DateTime endDate, DateTime orderDateFrom, DateTime orderDateTo,int entityId, string plantId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",3)
            };
            if (!purchaseItemId.IsNullOrEmpty())
                parameters.Add(new Parameter("@PurchaseItemId", purchaseItemId));
            if (!string.IsNullOrWhiteSpace(indentCode))
                parameters.Add(new Parameter("@IndentCode", indentCode));
            if (!string.IsNullOrWhiteSpace(poNumber))
                parameters.Add(new Parameter("@OASrno", poNumber));
            if (!string.IsNullOrWhiteSpace(referenceDocNo))
                parameters.Add(new Parameter("@ReferenceDocNo", referenceDocNo));
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@OrderDateFrom", orderDateFrom));
            parameters.Add(new Parameter("@OrderDateTo", orderDateTo));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Indent_Wise_Po_Register", parameters);
        }

        /// <summary>
        /// The literal 06 is a plain decimal 6 in C#, since C# has no octal literals, so this runs
        /// selector 6 of SP_Indent.
        /// </summary>
        public int ShortCloseIndent(int indentTransId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",06)
            };

            // A zero id is left out of the call, so the procedure gets no @IndentTransID at all.
            if (indentTransId != 0)
                parameters.Add(new Parameter("@IndentTransID", indentTransId));

            // The flag is always true, so this method can only short-close, never reopen.
            parameters.Add(new Parameter("@IsShortClose", true));
            // The integer this method returns is the value the procedure gives back through this
            // parameter.
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });

            return dbContext.GetResultFromReturnParameter("SP_Indent", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetPurchaseIndentRegisterList(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId, string indentStatus, Guid purchaseItemId, long entityId, string plantId, int pia)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 01));
            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));
            parameters.Add(new Parameter("@P_DateFrom", dateFrom));
            parameters.Add(new Parameter("@P_DateTo", dateTo));
            // An employeeId of zero or less leaves out the employee filter.
            if (employeeId>0)
            {
                parameters.Add(new Parameter("@P_EmployeeId", employeeId));
            }

            // The status text becomes three flags. For example, "ShortClose" lowercases to
            // "shortclose" and gives IsShortClose true and IsDelivered and All false; null, empty
            // or unknown text leaves all three false, the same as "pending".
            bool IsShortClose = false;
            bool IsDelivered = false;
            bool All = false;
            
            if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "pending")
            {
                IsDelivered = false;
                IsShortClose = false;
            }
            else if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "shortclose")
            {
                IsDelivered = false;
                IsShortClose = true;
            }
            
            else if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "recieved")
            {
                IsDelivered = true;
                IsShortClose = false;
            }
            else if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "all")
                All = true;

            parameters.Add(new Parameter("@P_IsShortClose", IsShortClose));
            parameters.Add(new Parameter("@P_IsDelivered", IsDelivered));
            parameters.Add(new Parameter("@P_IsALL", All));


            // Unlike the register methods above, the item filter here is checked against
            // Guid.Empty directly.
            if (purchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@P_PurchaseItemId", purchaseItemId));

            parameters.Add(new Parameter("@P_EntityID", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // The pia argument is sent as the indent approval status.
            parameters.Add(new Parameter("@IndentApprovalStts", pia));



            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagePurchaseIndent", parameters);

        }

        /// <summary>
        /// Async form of the register list that also filters by indent code and by item group,
        /// subgroup and type, and maps each row to T through GetAllAsync rather than returning a
        /// DataTable.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseIndentRegisterListAsync<T>(long pageNumber, long pageSize, string dateFrom, string dateTo, long employeeId, string indentStatus, Guid purchaseItemId, long entityId, string PlantIdString, int pia,
            string IndentCode, Guid PurchaseItemGroupId, Guid PurchaseItemSubGroupId, Guid PurchaseItemTypeId) where T:class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 01));
            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));
            parameters.Add(new Parameter("@P_DateFrom", dateFrom));
            parameters.Add(new Parameter("@P_DateTo", dateTo));
            if (!IndentCode.IsNullOrEmpty())
            {
                parameters.Add(new Parameter("@P_IndentCode", IndentCode));
            }
            if (employeeId > 0)
            {
                parameters.Add(new Parameter("@P_EmployeeId", employeeId));
            }

            if (purchaseItemId != Guid.Empty)
                parameters.Add(new Parameter("@P_PurchaseItemId", purchaseItemId));

            // Each of the three grouping Guids is sent only when it is not Guid.Empty, so any mix
            // of them can be combined.
            if (PurchaseItemGroupId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemGroupId", PurchaseItemGroupId));

            if (PurchaseItemSubGroupId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemSubGroupId", PurchaseItemSubGroupId));

            if (PurchaseItemTypeId != Guid.Empty)
                parameters.Add(new Parameter("@PurchaseItemTypeId", PurchaseItemTypeId));



            parameters.Add(new Parameter("@P_EntityID", entityId));


            // An empty plant string is replaced by the integer -1; a null string is not equal to
            // string.Empty and is passed through as null.
            if (PlantIdString != string.Empty)
            {
                parameters.Add(new Parameter("@PlantIdString", PlantIdString));
            }
            else
            {
                parameters.Add(new Parameter("@PlantIdString", -1));
            }

            bool IsShortClose = false;
            bool IsDelivered = false;
            bool All = false;

            // Same status mapping as the DataTable form: "pending", "shortclose", "recieved" or
            // "all", compared after lowercasing, with unknown text giving all flags false.
            if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "pending")
            {
                IsDelivered = false;
                IsShortClose = false;
            }
            else if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "shortclose")
            {
                IsDelivered = false;
                IsShortClose = true;
            }
            else if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "recieved")
            {
                IsDelivered = true;
                IsShortClose = false;
            }
            else if (!indentStatus.IsNullOrEmpty() && indentStatus.ToLower() == "all")
            {
                All = true;
            }

            parameters.Add(new Parameter("@P_IsShortClose", IsShortClose));
            parameters.Add(new Parameter("@P_IsDelivered", IsDelivered));
            parameters.Add(new Parameter("@P_IsALL", All));


            parameters.Add(new Parameter("@IndentApprovalStts", pia));

            // ConfigureAwait(false) lets the rest of the method run without returning to the
            // caller's synchronization context.
            return await dbContext.GetAllAsync<T>("App_ManagePurchaseIndent", parameters, CommandType.StoredProcedure).ConfigureAwait(false);

        }

        /// <summary>
        /// Items of one indent, selector 2 of App_ManagePurchaseIndent.
        /// </summary>
        public DataTable GetPurchaseIndentItemList(long indentId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 02));
            parameters.Add(new Parameter("@P_IndentID", indentId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManagePurchaseIndent", parameters);
        }

        /// <summary>
        /// Same query as GetPurchaseIndentItemList, with each row mapped to T instead of filling a
        /// DataTable.
        /// </summary>
        public async Task<IEnumerable<T>> GetPurchaseIndentItemListAsync<T>(long indentId) where T:class
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 02));
            parameters.Add(new Parameter("@P_IndentID", indentId));
            return await dbContext.GetAllAsync<T>("App_ManagePurchaseIndent",parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Selector 3 records userId as the approver; the result is the procedure's return value,
        /// read back through the ReturnValue parameter.
        /// </summary>
        public int ApprovePurchaseIndent(long indentId, long userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 03));
            parameters.Add(new Parameter("@P_IndentID", indentId));
            parameters.Add(new Parameter("@P_AuthenticatedBy", userId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManagePurchaseIndent", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends the same values as ApprovePurchaseIndent but with no return-value parameter, so it
        /// returns what UpdateAsync reports rather than the procedure's return value.
        /// </summary>
        public async Task<int> ApprovePurchaseIndentAsync(long indentId, long userId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 03));
            parameters.Add(new Parameter("@P_IndentID", indentId));
            parameters.Add(new Parameter("@P_AuthenticatedBy", userId));
            return await dbContext.UpdateAsync("App_ManagePurchaseIndent", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Selector 4 records the user and the reason text with the indent, and returns the
        /// procedure's return value.
        /// </summary>
        public int DisapprovePurchaseIndent(long indentId, long userId,string reason)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 04));
            parameters.Add(new Parameter("@P_IndentID", indentId));
            parameters.Add(new Parameter("@P_AuthenticatedBy", userId));
            parameters.Add(new Parameter("@P_Reason", reason));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManagePurchaseIndent", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Like ApprovePurchaseIndentAsync, this leaves out the return-value parameter, so its
        /// result comes from UpdateAsync.
        /// </summary>
        public async Task<int> DisapprovePurchaseIndentAsync(long indentId, long userId, string reason)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 04));
            parameters.Add(new Parameter("@P_IndentID", indentId));
            parameters.Add(new Parameter("@P_AuthenticatedBy", userId));
            parameters.Add(new Parameter("@P_Reason", reason));
            return await dbContext.UpdateAsync("App_ManagePurchaseIndent", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Selector 19 of SP_Indent; the isApprove flag goes to the procedure unchanged, so one
        /// selector serves both the approve and the disapprove path.
        /// </summary>
        public DataTable GetDetailForApproval(long indentId, bool isApprove)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",19)
            };

            parameters.Add(new Parameter("@IndentID", indentId));
            parameters.Add(new Parameter("@IsApprove", isApprove));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Indent", parameters);
        }

        /// <summary>
        /// Selector 20 of SP_Indent, taking only the indent id.
        /// </summary>
        public DataTable GetApprovalDetail(long indentId)
        {
            List<Parameter> parameters = new List<Parameter>()
            {
                new Parameter("@Parameter",20)
            };

            parameters.Add(new Parameter("@IndentID", indentId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Indent", parameters);
        }
    }
}
