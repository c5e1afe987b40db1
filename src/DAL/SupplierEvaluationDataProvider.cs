/*
 * Supplies supplier evaluation marks and supplier performance DataSets from
 * SupplierEvaluationRepository, adding no logic of its own.
 */
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class SupplierEvaluationDataProvider : BaseDataProvider
    {
        private SupplierEvaluationRepository supplierEvaluationRepository;
        internal SupplierEvaluationDataProvider(SupplierEvaluationRepository supplierEvaluationRepository)
        {
            this.supplierEvaluationRepository = supplierEvaluationRepository;
        }

        public DataTable GetEvalMarks()
        {
            return supplierEvaluationRepository.GetEvalMarks();
        }
        /// <summary>
        /// The invoice date range, isDetail and all Guid filters are forwarded unchanged. The
        /// DataSet result can carry more than one table.
        /// </summary>
        public async Task<DataSet> GetSupplierEval(bool isDetail, DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid supplierId, Guid itemGroupId, Guid itemSubGroupId, Guid itemTypeId, int entityId)
        {
            return await supplierEvaluationRepository.GetSupplierEval(isDetail, invoiceDateFrom, invoiceDateTo, supplierId, itemGroupId, itemSubGroupId, itemTypeId, entityId);
        }

        /// <summary>
        /// Same shape as GetSupplierEval, but filtered by casting instead of by item group,
        /// subgroup and type.
        /// </summary>
        public async Task<DataSet> GetSupplierJobOutPerformance(bool isDetail, DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid supplierId, Guid castingId, int entityId)
        {
            return await supplierEvaluationRepository.GetSupplierJobOutPerformance(isDetail, invoiceDateFrom, invoiceDateTo, supplierId, castingId, entityId);
        }
    }
}
