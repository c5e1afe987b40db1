/*
 * Reads and writes maintenance, breakdown and machine-shop data by building a list of Parameter
 * objects and running a stored procedure through the inherited dbContext, then returning a
 * DataTable, a DataSet or an integer result. Several procedures serve many operations, and the
 * "@Parameter" code picks the operation; for example, Maintenance_SP_Breakdown_Master is called
 * with codes 3, 14, 15 and 22 as well as caller-chosen codes. Optional filters such as empty Guids
 * or empty strings are left out of the list, so the procedure gets no value for them. Child rows
 * such as spares, cost deletions and images travel as XML text written by DataTable.WriteXml.
 */
namespace DAL
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using Models;

    using Models.Request;
    using System.Dynamic;
    using CommonUtilities;
    using Dapper;
    using Dapper.Contrib.Extensions;

    #endregion

    /// <summary>
    /// MaintenanceRepository class
    /// </summary>
    /// <seealso cref="DAL.BaseRepository" />
    internal class MaintenanceRepository : BaseRepository
    {
        /// <summary>
        /// Starts as false. FetchEquipmentCode and FetchEquipmentName each take a parameter with
        /// the same name, and inside those methods that parameter hides this field.
        /// </summary>
        private bool IsInActive = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceRepository" /> class.
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        public MaintenanceRepository(DbContext dbContext) : base(dbContext) { }

        public DataTable GetBreakDownDetails(BreakDownDetailsRequestContext breakDownDetailsRequestContext)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", breakDownDetailsRequestContext.Parameter));
            switch (breakDownDetailsRequestContext.PageCode)
            {
                case 1:
                    parameters.Add(new Parameter("@OuterParameter", 1));
                    parameters.Add(new Parameter("@EntityId", breakDownDetailsRequestContext.EntityId));
                    break;
                case 2:
                    parameters.Add(new Parameter("@OuterParameter", 2));
                    // The flag is the inverse of IsMonthWise, so a month-wise request (true) sends
                    // "@IsDateWise" false and a day-wise request sends true.
                    parameters.Add(new Parameter("@IsDateWise", breakDownDetailsRequestContext.IsMonthWise ? false : true));
                    parameters.Add(new Parameter("@StartDate", breakDownDetailsRequestContext.FromDate));
                    parameters.Add(new Parameter("@EndDate", breakDownDetailsRequestContext.ToDate));
                    parameters.Add(new Parameter("@EntityId", breakDownDetailsRequestContext.EntityId));
                    break;
                default:
                    // This branch covers every PageCode other than 1 and 2, including 0 and
                    // negative values.
                    parameters.Add(new Parameter("@OuterParameter", (breakDownDetailsRequestContext.IsMonthWise ? 3 : 4)));
                    parameters.Add(new Parameter("@EntityId", breakDownDetailsRequestContext.EntityId));
                    break;
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "BreakDownDetails", parameters);
        }

        /// <summary>
        /// The caller gives the operation code directly. Each Guid filter is added only when it is
        /// not Guid.Empty, so passing Guid.Empty for both sends just the code and the entity.
        /// </summary>
        public DataTable GetMaintenanceBreakdownNo(int entityId, Guid breakDownId, Guid equipmentId, int parameter)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", parameter));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (breakDownId != Guid.Empty)
                parameters.Add(new Parameter("@BreakDownId", breakDownId));
            if (equipmentId != Guid.Empty)
                parameters.Add(new Parameter("@EquipmentId", equipmentId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Maintenance_SP_Breakdown_Master", parameters);
        }

        public int CreateBreakDownResolvedEntry(Guid breakDownId, string repairingFlag, DateTime resolvedDate, DateTime resolvedTime, string hour, string supervisorName, string repairedBy, string repairingDetails, string partyName, int entityId, int createdBy, DataTable dtSpareDetail, DataTable dtCostDelete, double totalCost, DataTable dtImage)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 14));
            parameters.Add(new Parameter("@BreakdownId", breakDownId));
            parameters.Add(new Parameter("@SupervisorName", supervisorName));
            parameters.Add(new Parameter("@RepairedBy", repairedBy));
            parameters.Add(new Parameter("@RepairingDetails", repairingDetails));
            parameters.Add(new Parameter("@Repairing_Flag", repairingFlag));
            parameters.Add(new Parameter("@PartyName", partyName));
            parameters.Add(new Parameter("@CreatedBy", createdBy));
            parameters.Add(new Parameter("@ToDate", resolvedDate));
            parameters.Add(new Parameter("@ToTime", resolvedTime));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@Hours", hour));
            parameters.Add(new Parameter("@TotalCost", totalCost));
            // The "@sub" parameter is added only when there is at least one spare row. A null or
            // empty table leaves it out entirely instead of sending the empty string.
            string subDt = "";
            if (dtSpareDetail != null && dtSpareDetail.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    // WriteXml uses TableName as the element name for every row, so this renaming
                    // fixes the XML shape. It also renames the caller's own DataTable, and that
                    // change is still there after the call returns.
                    dtSpareDetail.TableName = "MaintenanceBreakDownRepairingTrans";
                    dtSpareDetail.WriteXml(sw);
                    subDt = sw.ToString();
                }
                parameters.Add(new Parameter("@sub", subDt));
            }
            // Deleted cost rows are written with the same element name as the spare rows, but they
            // go in their own "@BreakDownDelete" parameter. That parameter is also left out when
            // there are no rows.
            if (dtCostDelete != null && dtCostDelete.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dtCostDelete.TableName = "MaintenanceBreakDownRepairingTrans";
                    dtCostDelete.WriteXml(sw);
                    string DeleteXML = sw.ToString();
                    parameters.Add(new Parameter("@BreakDownDelete", DeleteXML));
                }
            }
            // Unlike "@sub", the image parameter is always sent. It holds an empty string when
            // dtImage is null or has no rows.
            string imagePathDetails = "";
            if (dtImage != null && dtImage.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    // Image rows are written as "ImagePath" elements.
                    dtImage.TableName = "ImagePath";
                    dtImage.WriteXml(sw);
                    imagePathDetails = sw.ToString();
                }
            }
            parameters.Add(new Parameter("@ImagePathDetails", imagePathDetails));
            // A ReturnValue-direction parameter carries no input. It only receives the procedure's
            // integer RETURN value after the call.
            Parameter parameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(parameter);
            return dbContext.GetResultFromReturnParameter("Maintenance_SP_Breakdown_Master", parameters, CommandType.StoredProcedure);
        }

        public int UpdateBreakDownResolvedEntry(Guid breakDownId, Guid repairingId, string repairingFlag, DateTime resolvedDate, DateTime resolvedTime, string hour, string supervisorName, string repairedBy, string repairingDetails, string partyName, int entityId, int modifiedBy, DataTable dtSpareDetail, DataTable dtCostDelete, double totalCost, DataTable dtImage, DataTable dtDeleteImage)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 15));
            parameters.Add(new Parameter("@BreakdownId", breakDownId));
            parameters.Add(new Parameter("@SupervisorName", supervisorName));
            parameters.Add(new Parameter("@RepairedBy", repairedBy));
            parameters.Add(new Parameter("@RepairingDetails", repairingDetails));
            parameters.Add(new Parameter("@Repairing_Flag", repairingFlag));
            parameters.Add(new Parameter("@PartyName", partyName));
            parameters.Add(new Parameter("@ModifiedBy", modifiedBy));
            parameters.Add(new Parameter("@ToDate", resolvedDate));
            parameters.Add(new Parameter("@ToTime", resolvedTime));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@Hours", hour));
            parameters.Add(new Parameter("@RepairingId", repairingId));
            parameters.Add(new Parameter("@TotalCost", totalCost));
            string subDt = "";
            // As on create, spare rows are sent only when present. An empty table omits "@sub".
            if (dtSpareDetail != null && dtSpareDetail.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dtSpareDetail.TableName = "MaintenanceBreakDownRepairingTrans";
                    dtSpareDetail.WriteXml(sw);
                    subDt = sw.ToString();
                }
                parameters.Add(new Parameter("@sub", subDt));
            }
            // Cost deletions use the same element name as spares and are omitted when there are
            // none.
            if (dtCostDelete != null && dtCostDelete.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dtCostDelete.TableName = "MaintenanceBreakDownRepairingTrans";
                    dtCostDelete.WriteXml(sw);
                    string DeleteXML = sw.ToString();
                    parameters.Add(new Parameter("@BreakDownDelete", DeleteXML));
                }
            }
            string imagePathDetails = "";
            if (dtImage != null && dtImage.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dtImage.TableName = "ImagePath";
                    dtImage.WriteXml(sw);
                    imagePathDetails = sw.ToString();
                }
            }
            parameters.Add(new Parameter("@ImagePathDetails", imagePathDetails));
            // Deleted-image rows are written as "ImageDelete" elements. As with
            // "@ImagePathDetails", the parameter is always sent, and it is an empty string when
            // there is nothing to delete.
            string deleteImage = "";
            if (dtDeleteImage != null && dtDeleteImage.Rows.Count > 0)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dtDeleteImage.TableName = "ImageDelete";
                    dtDeleteImage.WriteXml(sw);
                    deleteImage = sw.ToString();
                }
            }
            parameters.Add(new Parameter("@ImageDelete", deleteImage));
            // The integer read from this parameter is the method's return value.
            Parameter parameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(parameter);
            return dbContext.GetResultFromReturnParameter("Maintenance_SP_Breakdown_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Code 22 on the breakdown procedure, keyed only by breakdown id and the deleting user.
        /// The procedure's RETURN value is passed back unchanged.
        /// </summary>
        public int DeleteBreakDownResolvedEntry(Guid breakDownId, int deletedBy)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 22));
            parameters.Add(new Parameter("@BreakdownId", breakDownId));
            parameters.Add(new Parameter("@DeletedBy", deletedBy));
            Parameter parameter = new Parameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(parameter);
            return dbContext.GetResultFromReturnParameter("Maintenance_SP_Breakdown_Master", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Code 6 on Machine_Master. The machine filter is dropped for Guid.Empty, and the
        /// department filter is dropped for null or "". Passing both empty sends only the code and
        /// the entity.
        /// </summary>
        public DataTable GetMachineNameForMachineShop(Guid machineId, string departmentCode, long entityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            if (machineId != Guid.Empty)
                parameters.Add(new Parameter("@MachineId", machineId));
            if (departmentCode != null && departmentCode != string.Empty)
                parameters.Add(new Parameter("@DepartmentCode", departmentCode));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Machine_Master", parameters);
        }

        /// <summary>
        /// Code 13 on Machine_Master with no other inputs, so the result does not depend on entity
        /// or department.
        /// </summary>
        public DataTable FetchBreakReason()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 13));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Machine_Master", parameters);
        }

        /// <summary>
        /// Code 12 on Machine_Master. The department code is fixed here rather than taken from the
        /// caller.
        /// </summary>
        public DataTable FetchMaintenanceReason()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 12));
            parameters.Add(new Parameter("@DepartmentCode", "MCH"));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Machine_Master",parameters);
        }

        /// <summary>
        /// Code 58 on Purchase_Item_Master, with no filters.
        /// </summary>
        public DataTable FetchMachineTool()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 58));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
        }

        public DataTable FetchEquipmentCode(long entityId, bool IsInActive, Guid SysDepartmentId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 6));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (IsInActive)
                parameters.Add(new Parameter("@IsActive", false));
            else parameters.Add(new Parameter("@IsActive", true));
            if (SysDepartmentId != Guid.Empty)
            {
                parameters.Add(new Parameter("@SysDepartmentId", SysDepartmentId));
            }
          
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Maintenance_SP_Equipment_Master", parameters);
        }

        /// <summary>
        /// Same inputs and flag inversion as FetchEquipmentCode but with code 7. The two methods
        /// differ only in the operation code they send.
        /// </summary>
        public DataTable FetchEquipmentName(long entityId, bool IsInActive, Guid SysDepartmentId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 7));
            parameters.Add(new Parameter("@EntityId", entityId));
            if (IsInActive)
                parameters.Add(new Parameter("@IsActive", false));
            else parameters.Add(new Parameter("@IsActive", true));
            if (SysDepartmentId != Guid.Empty)
            {
                parameters.Add(new Parameter("@SysDepartmentId", SysDepartmentId));
            }
         
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Maintenance_SP_Equipment_Master", parameters);
        }

        public DataTable GetEquipmentNameCode(long menuId, bool sysde, int EntityId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@P_Parameter", 7));
            parameters.Add(new Parameter("@P_MenuId", menuId));
            parameters.Add(new Parameter("@EntityId", EntityId));
            parameters.Add(new Parameter("@SYSDE", sysde));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "App_ManageCastingDetail", parameters);
        }

        /// <summary>
        /// Inserts a breakdown entry under code 3 and returns the integer from dbContext.Insert.
        /// Each date and time goes through Convert.ToDateTime, which turns a null value into
        /// DateTime.MinValue rather than omitting it.
        /// </summary>
        public int InsertMaintenanceEntry(InsertMaintenanceEntry insertMaintenanceEntry)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@EquipmentId", insertMaintenanceEntry.EquipmentId));
            parameters.Add(new Parameter("@FromDate", Convert.ToDateTime(insertMaintenanceEntry.FromDate)));
            parameters.Add(new Parameter("@FromTime", Convert.ToDateTime(insertMaintenanceEntry.FromTime)));
            parameters.Add(new Parameter("@ToDate", Convert.ToDateTime(insertMaintenanceEntry.ToDate)));
            parameters.Add(new Parameter("@ToTime", Convert.ToDateTime(insertMaintenanceEntry.ToTime)));
            parameters.Add(new Parameter("@ReasonOfBreakdown", insertMaintenanceEntry.Reason));
            // New entries are always stored with Status true. The request object cannot change
            // this.
            parameters.Add(new Parameter("@Status", true));
            parameters.Add(new Parameter("@Detail", insertMaintenanceEntry.Details));
            parameters.Add(new Parameter("@Operator", insertMaintenanceEntry.Operator));
            parameters.Add(new Parameter("@EntityId", insertMaintenanceEntry.EntityID));
            parameters.Add(new Parameter("@Repairing_Flag", insertMaintenanceEntry.RepairingFlag));
            parameters.Add(new Parameter("@IsRepair", insertMaintenanceEntry.IsRepairing));
            parameters.Add(new Parameter("@EntryNo", insertMaintenanceEntry.EntryNo));
            parameters.Add(new Parameter("@CreatedBy", insertMaintenanceEntry.CreatedBy));
            parameters.Add(new Parameter("@CreatedOn", Convert.ToDateTime(insertMaintenanceEntry.CreatedOn)));
            // On insert, the creator is also recorded as the last modifier. ModifiedOn still comes
            // from the request's own field.
            parameters.Add(new Parameter("@ModifiedBy", insertMaintenanceEntry.CreatedBy));
            parameters.Add(new Parameter("@ModifiedOn", Convert.ToDateTime(insertMaintenanceEntry.ModifiedOn)));
            // The image XML is sent only when it is non-empty. Otherwise "@ImageUpload" is absent
            // from the call.
            if (!insertMaintenanceEntry.XMLUploadImage.IsNullOrEmpty())
                parameters.Add(new Parameter("@ImageUpload", insertMaintenanceEntry.XMLUploadImage));
            return dbContext.Insert("Maintenance_SP_Breakdown_Master", parameters, CommandType.StoredProcedure, string.Empty);
        }

        /// <summary>
        /// Code 2 on MachineShopReport. The result is read as a DataSet, so every result set the
        /// procedure returns is kept.
        /// </summary>
        public DataSet FetchMachineCasting(int entityId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@Parameter", 2));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "MachineShopReport", parameters);
        }

        /// <summary>
        /// Same procedure as FetchMachineCasting, but the caller picks the code. Only a single
        /// DataTable is read back.
        /// </summary>
        public DataTable FetchMachineFilter(int entityId, int parameter)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@Parameter", parameter));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MachineShopReport", parameters);
        }

        /// <summary>
        /// All four inputs are always sent. PlantIdString goes through as the caller's text, with
        /// no splitting or checks here.
        /// </summary>
        public DataTable GetMachineIdealTimeReport(DateTime StartDate, DateTime EndDate, int EntityID, String PlantIdString)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", StartDate));
            parameters.Add(new Parameter("@EndDate", EndDate));
            parameters.Add(new Parameter("@PlantIdString", PlantIdString));
            parameters.Add(new Parameter("@EntityId", EntityID));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "MachineIdealTimeReport", parameters);
        }

        /// <summary>
        /// castingId, machineId and customerId are each omitted when they are Guid.Empty.
        /// operatorId is always sent, including 0, and the date range, entity and plant string are
        /// always sent too. The result is a DataSet holding every result set.
        /// </summary>
        public DataSet GetMachineShopReport(DateTime startDate, DateTime endDate, Guid castingId, int operatorId, Guid machineId, Guid customerId, int entityId, String plantIdString)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));
            if (castingId != Guid.Empty)
                parameters.Add(new Parameter("@CastingId", castingId));
            parameters.Add(new Parameter("@OperatorId", operatorId));
            if (machineId != Guid.Empty)
                parameters.Add(new Parameter("@MachineId", machineId));
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantIdString));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "MachineShop_Report", parameters);
        }
        public DataTable GetEquipmentNameCode(InhouseProcessPerformRequestContext obj, bool IsDepartmentwiseDataEnable)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@SysDepartMentMapping", IsDepartmentwiseDataEnable));
            parameters.Add(new Parameter("@ProcessId", obj.ProcessId));
            parameters.Add(new Parameter("@EntityId", obj.EntityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Machine_Master", parameters);
        }
    }
}
