/*
 * Public synchronous pass-through to the internal DeliveryChallanRepository for machine-shop
 * transfers and bulk inter-plant casting transfers. Each method calls the repository with the same
 * arguments and returns its int or DataTable unchanged.
 */
using DAL.Models;
using DAL.Repositories;
using System;
using System.Data;

namespace DAL
{
    public sealed class DeliveryChallanDataProvider : BaseDataProvider
    {
        private DeliveryChallanRepository deliveryChallanRepository;

        /// <summary>
        /// Internal, so only code in the DAL assembly can build this provider. The repository is
        /// kept for all calls.
        /// </summary>
        internal DeliveryChallanDataProvider(DeliveryChallanRepository deliveryChallanRepository)
        {
            this.deliveryChallanRepository = deliveryChallanRepository;
        }

        public int InsertTransferToMachineShopDept(TransferToMachineShopDepartmentRequestContext TransferToMachineShopDepartmentContext)
        {
            return deliveryChallanRepository.InsertTransferToMachineShopDept(TransferToMachineShopDepartmentContext);
        }

        public DataTable GetTransferToMachineShopData(int DispatchID)
        {
            return deliveryChallanRepository.GetTransferToMachineShopData(DispatchID);
        }

        /// <summary>
        /// Eight arguments are forwarded in order. Swapping entityId, plantId, metalId or
        /// methodFlag still compiles, because all four are int.
        /// </summary>
        public DataTable BulkInterPlantCastingTransfer(int entityId, int plantId, Guid castingId, int metalId, Guid processId, string castingName, int methodFlag, bool printOrderNo)
        {
            return deliveryChallanRepository.BulkInterPlantCastingTransfer(entityId, plantId, castingId, metalId, processId, castingName, methodFlag, printOrderNo);
        }

        public int UpdateTransferToMachineShopDept(TransferToMachineShopDepartmentRequestContext TransferToMachineShopDepartmentContext)
        {
            return deliveryChallanRepository.UpdateTransferToMachineShopDept(TransferToMachineShopDepartmentContext);
        }
    }
}
