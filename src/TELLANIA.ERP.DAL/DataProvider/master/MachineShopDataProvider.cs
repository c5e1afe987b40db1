/*
 * Forwards machine shop register work to a MachineShopRegisterRepository. This covers
 * process-perform rows, heat and rejection details, edit logs and edit data, consumption lookups,
 * a stock-checked delete and an entry update. Most methods take a MachineShopRequestContext, but a
 * few take primitive arguments or another request type and pass them through unchanged. Every
 * method awaits the repository without ConfigureAwait(false) and returns its DataTable, DataSet or
 * int as is.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MachineShopDataProvider : BaseDataProvider
    {
        private MachineShopRegisterRepository _MachineShopRegisterRepository;

        internal MachineShopDataProvider(MachineShopRegisterRepository machineShopRegisterRepository)
        {
            _MachineShopRegisterRepository = machineShopRegisterRepository;
        }

        /// <summary>
        /// Takes no request context, so nothing from the caller filters this query.
        /// </summary>
        public async Task<DataTable> GetProcessPerformProcess()
        {
            return await _MachineShopRegisterRepository.GetProcessPerformProcess();
        }

        public async Task<DataTable> GetProcessPerformDetail(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetProcessPerformDetail(obj);
        }

        /// <summary>
        /// Returns the repository's int count for the given context. It is a separate call from
        /// GetProcessPerformDetail, so a caller that wants both rows and count issues two queries.
        /// </summary>
        public async Task<int> GetTotalrecords(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetTotalrecords(obj);
        }

        public async Task<DataTable> GetProcessPerformDataForDownload(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetProcessPerformDataForDownload(obj);
        }

        public async Task<DataSet> MsProcessPerformTransferStock(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.MsProcessPerformTransferStock(obj);
        }

        public async Task<DataTable> GetHeatSwapDetail(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetHeatSwapDetail(obj);
        }

        public async Task<DataTable> GetProcessPerformHeatDetail(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetProcessPerformHeatDetail(obj);      
        }

        public async Task<DataTable> GetProcessPerformDetailHeatCode(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetProcessPerformDetailHeatCode(obj);
        }

        public async Task<DataTable> GetProcessPerformHeatRejDetail(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetProcessPerformHeatRejDetail(obj);
        }

        public async Task<DataTable> GeteditlogMachineShop(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GeteditlogMachineShop(obj);
        }

        public async Task<DataTable> GetProcessPerformProcessDropDown(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetProcessPerformProcessDropDown(obj);
        }

        public async Task<DataTable> GetMachineShopEditData(MachineShopRequestContext obj)
        {
            return await _MachineShopRegisterRepository.GetMachineShopEditData(obj);
        }

        /// <summary>
        /// Defaults pass straight through. For example, a caller giving only processPerformId and
        /// paramter sends castingId null, metalId 0 and dispatchId 0 to the repository, which
        /// decides what those values mean.
        /// </summary>
        public async Task<DataTable> GetConsumption(Guid processPerformId, int paramter, Guid? castingId = null, int metalId = 0, long dispatchId = 0)
        {
            return await _MachineShopRegisterRepository.GetConsumption(processPerformId, paramter, castingId, metalId, dispatchId);
        }

        /// <summary>
        /// MSType and batchId default to 0 and are forwarded unchanged along with the
        /// process-perform id.
        /// </summary>
        public async Task<DataTable> FetchProcessPerformData_Change_Time(Guid processPerformId, int MSType = 0, int batchId = 0)
        {
            return await _MachineShopRegisterRepository.FetchProcessPerformData_Change_Time(processPerformId, MSType, batchId);
        }

        /// <summary>
        /// Takes a MachineShopReworkRequestContext rather than the MachineShopRequestContext used
        /// by the other methods here. The repository performs both the stock check and the delete,
        /// and its int result is returned without interpretation.
        /// </summary>
        public async Task<int> CheckStockForDeleteAndDeleteProcessPerformAsync(MachineShopReworkRequestContext obj)
        {
            return await _MachineShopRegisterRepository.CheckStockForDeleteAndDeleteProcessPerformAsync(obj);
        }

        /// <summary>
        /// The consumption and maintenance XML strings and the three flags reach the repository
        /// exactly as given; this layer neither builds nor validates the XML.
        /// </summary>
        public async Task<int> UpdateMachineShopEntryAsync(GetMachineShopEntry getmachineshopentry, string xmlConsumption, string xmlMaintenance, bool IsConsumptionMethod, bool IsInwardBatchWise, bool CCE)
        {
            return await _MachineShopRegisterRepository.UpdateMachineShopEntryAsync(getmachineshopentry, xmlConsumption, xmlMaintenance, IsConsumptionMethod, IsInwardBatchWise, CCE);
        }
    }
}
