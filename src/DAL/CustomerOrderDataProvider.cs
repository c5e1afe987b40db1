/*
 * Forwards customer-order reads, transfer-status updates and order-master writes to one
 * CustomerOrderRepository and returns its results unchanged. It uses CustomerOrderRequestContext
 * for the order read and status update, and OrderMasterRequestContext for the master writes and
 * the casting check.
 */
using DAL.Models.Request;
using DAL.Repositories;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class CustomerOrderDataProvider: BaseDataProvider
    {
        CustomerOrderRepository customerOrderRepository;
        internal CustomerOrderDataProvider(CustomerOrderRepository _CustomerOrderRepository)
        {
            customerOrderRepository = _CustomerOrderRepository;
        }

        public async Task<DataTable> GetCustomerOrderData(CustomerOrderRequestContext obj)
        {
            // Unlike the other providers, these awaits do not use ConfigureAwait(false), so each
            // return resumes on the caller's synchronization context when one exists.
            return await customerOrderRepository.GetCustomerOrderData(obj);
        }

        public async Task<int> OrderTransferStatusUpdate(CustomerOrderRequestContext obj)
        {
            return await customerOrderRepository.OrderTransferStatusUpdate(obj);
        }

        public async Task<int> InsertOrderMasterAsync(OrderMasterRequestContext obj)
        {
            return await customerOrderRepository.InsertOrderMasterAsync(obj);
        }

        public async Task<int> UpdateOrderMasterAsync(OrderMasterRequestContext obj)
        {
            return await customerOrderRepository.UpdateOrderMasterAsync(obj);
        }

        public async Task<bool> CheckCastingDeletedAsync(OrderMasterRequestContext obj)
        {
            return await customerOrderRepository.CheckCastingDeletedAsync(obj);
        }
    }
}
