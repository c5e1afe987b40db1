/*
 * Forwards maintenance operations (breakdown records and their resolution entries, reason and
 * equipment lookups, maintenance entries and machine-shop reports) to a MaintenanceRepository kept
 * in a field, returning its DataTable, DataSet or int unchanged. Some methods take a single
 * request object, others long explicit argument lists; neither form is checked or transformed
 * here. The repository is supplied once through an internal constructor.
 */
using DAL.Models;
using System;
using System.Data;
using DAL.Models.Request;

namespace DAL
{
    public sealed class MaintenanceDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Only assigned by the constructor; a null repository is not rejected and fails at the
        /// first forwarded call.
        /// </summary>
        MaintenanceRepository maintenanceRepository;
        internal MaintenanceDataProvider(MaintenanceRepository maintenanceRepository)
        {
            this.maintenanceRepository = maintenanceRepository;
        }
        public DataTable GetBreakDownDetails(BreakDownDetailsRequestContext breakDownDetailsRequestContext)
        {
            return maintenanceRepository.GetBreakDownDetails(breakDownDetailsRequestContext);
        }
        public DataTable GetMaintenanceBreakdownNo(int entityId, Guid breakDownId, Guid equipmentId, int parameter)
        {
            return maintenanceRepository.GetMaintenanceBreakdownNo(entityId, breakDownId, equipmentId, parameter);
        }
        /// <summary>
        /// Three DataTables carry related rows next to the scalar fields: spare details, cost rows
        /// to delete and images. The repository receives the caller's own table objects, and
        /// totalCost is a separate double that is not computed from dtSpareDetail here.
        /// resolvedDate and resolvedTime arrive as two DateTime values, and hour as a string.
        /// </summary>
        public int CreateBreakDownResolvedEntry(Guid breakDownId, string repairingFlag, DateTime resolvedDate, DateTime resolvedTime, string hour, string supervisorName, string repairedBy, string repairingDetails, string partyName, int entityId, int createdBy, DataTable dtSpareDetail, DataTable dtCostDelete, double totalCost, DataTable dtImage)
        {
            return maintenanceRepository.CreateBreakDownResolvedEntry(breakDownId, repairingFlag, resolvedDate, resolvedTime, hour, supervisorName, repairedBy, repairingDetails, partyName, entityId, createdBy, dtSpareDetail, dtCostDelete, totalCost, dtImage);
        }
        /// <summary>
        /// Same shape as the create call, plus repairingId to pick the entry and dtDeleteImage
        /// listing images to remove; modifiedBy takes the place of createdBy.
        /// </summary>
        public int UpdateBreakDownResolvedEntry(Guid breakDownId, Guid repairingId, string repairingFlag, DateTime resolvedDate, DateTime resolvedTime, string hour, string supervisorName, string repairedBy, string repairingDetails, string partyName, int entityId, int modifiedBy, DataTable dtSpareDetail, DataTable dtCostDelete, double totalCost, DataTable dtImage, DataTable dtDeleteImage)
        {
            return maintenanceRepository.UpdateBreakDownResolvedEntry(breakDownId, repairingId, repairingFlag, resolvedDate, resolvedTime, hour, supervisorName, repairedBy, repairingDetails, partyName, entityId, modifiedBy, dtSpareDetail, dtCostDelete, totalCost, dtImage, dtDeleteImage);
        }
        /// <summary>
        /// Deletes by breakdown id, not repairing id, and passes only who deleted; no time is sent.
        /// </summary>
        public int DeleteBreakDownResolvedEntry(Guid breakDownId, int deletedBy)
        {
            return maintenanceRepository.DeleteBreakDownResolvedEntry(breakDownId, deletedBy);
        }
        public DataTable GetMachineNameForMachineShop(Guid machineId, string departmentCode, long entityId)
        {
            return maintenanceRepository.GetMachineNameForMachineShop(machineId, departmentCode, entityId);
        }
        /// <summary>
        /// The three parameterless Fetch methods pass no entity or plant, so any scoping of their
        /// rows is left to the repository.
        /// </summary>
        public DataTable FetchBreakReason()
        {
            return maintenanceRepository.FetchBreakReason();
        }
        public DataTable FetchMaintenanceReason()
        {
            return maintenanceRepository.FetchMaintenanceReason();
        }
        public DataTable FetchMachineTool()
        {
            return maintenanceRepository.FetchMachineTool();
        }
        /// <summary>
        /// entityId is a long here and in the name lookup below, while most other methods use int;
        /// IsInActive and SysDepartmentId are forwarded as given.
        /// </summary>
        public DataTable FetchEquipmentCode(long entityId, bool IsInActive, Guid SysDepartmentId)
        {
            return maintenanceRepository.FetchEquipmentCode(entityId, IsInActive, SysDepartmentId);
        }
        public DataTable FetchEquipmentName(long entityId, bool IsInActive, Guid SysDepartmentId)
        {
            return maintenanceRepository.FetchEquipmentName(entityId, IsInActive, SysDepartmentId);
        }
        public int InsertMaintenanceEntry(InsertMaintenanceEntry insertMaintenanceEntry)
        {
            return maintenanceRepository.InsertMaintenanceEntry(insertMaintenanceEntry);
        }
        public DataSet FetchMachineCasting(int entityId)
        {
            return maintenanceRepository.FetchMachineCasting(entityId);
        }
        public DataTable FetchMachineFilter(int entityId, int parameter)
        {
            return maintenanceRepository.FetchMachineFilter(entityId, parameter);
        }
        public DataTable GetMachineIdealTimeReport(DateTime StartDate, DateTime EndDate, int EntityID, string PlantIdString)
        {
            return maintenanceRepository.GetMachineIdealTimeReport(StartDate, EndDate, EntityID, PlantIdString);
        }
        public DataSet GetMachineShopReport(DateTime startDate, DateTime endDate, Guid castingId, int operatorId, Guid machineId, Guid customerId, int entityId, string plantIdString)
        {
            return maintenanceRepository.GetMachineShopReport(startDate, endDate, castingId, operatorId, machineId, customerId, entityId, plantIdString);
        }
        public DataTable GetEquipmentNameCode(InhouseProcessPerformRequestContext obj, bool IsDepartmentwiseDataEnable)
        {
            return maintenanceRepository.GetEquipmentNameCode(obj, IsDepartmentwiseDataEnable);
        }
    }
}
