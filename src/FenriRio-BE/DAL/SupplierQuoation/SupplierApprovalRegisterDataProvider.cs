/*
 * Forwards supplier approval register queries to one repository, covering GRN numbers, sample
 * items, evaluation details and their total, uploaded inspection files, criteria, customer address
 * and criteria percentages. All eight calls are synchronous, block the caller until the repository
 * returns, and pass its result back unchanged. Each takes a SupplierApprovalRegister object as its
 * request rather than a separate request context type.
 */
using System.Data;
using DAL.Models.Request;

namespace DAL
{
    public class SupplierApprovalRegisterDataProvider : BaseDataProvider
    {
        private SupplierApprovalRegisterRepository _SupplierApprovalRegisterRepository;

        /// <summary>
        /// The repository is stored without a null check, so a null argument only fails when a
        /// query first runs.
        /// </summary>
        internal SupplierApprovalRegisterDataProvider(SupplierApprovalRegisterRepository supplierApprovalRegisterRepository)
        {
            _SupplierApprovalRegisterRepository = supplierApprovalRegisterRepository;
        }

        public DataTable GetGRNNo(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetGRNNo(obj);
        }
        public DataTable GetOnlySampleItemNameCode(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetOnlySampleItemNameCode(obj);
        }
        public DataTable GetEvaluationDetailsRegister(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetEvaluationDetailsRegister(obj);
        }
        /// <summary>
        /// Returns the repository's int unchanged. It is a separate call from
        /// GetEvaluationDetailsRegister, and nothing here links the two.
        /// </summary>
        public int GetTotalEvaluationRegister(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetTotalEvaluationRegister(obj);
        }
        /// <summary>
        /// Returns whatever DataTable the repository builds; no file content is read or checked at
        /// this layer.
        /// </summary>
        public DataTable GetSampleInspUploadedFiles(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetSampleInspUploadedFiles(obj);
        }
        public DataTable GetCrieteriaDetailsForSampleReports(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetCrieteriaDetailsForSampleReports(obj);
        }
        public DataTable GetCustomerAddress(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetCustomerAddress(obj);
        }
        public DataTable GetCriteriaPercentage(SupplierApprovalRegister obj)
        {
            return _SupplierApprovalRegisterRepository.GetCriteriaPercentage(obj);
        }
    }
}
