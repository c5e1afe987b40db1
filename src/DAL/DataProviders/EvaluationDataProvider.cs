/*
 * Synchronously forwards evaluation sheet paging, record counting and deletion to an
 * EvaluationRepository. The repository is held from the internal constructor. Each argument is
 * passed on in its declared order, and each result is returned as is.
 */
using System;
using System.Data;

namespace DAL
{
    public sealed class EvaluationDataProvider : BaseDataProvider
    {
        private EvaluationRepository evaluationRepository;
        
        internal EvaluationDataProvider(EvaluationRepository evaluationRepository)
        {
            this.evaluationRepository = evaluationRepository;
        }

        /// <summary>
        /// No paging arithmetic happens here. For example, pageNumber 3 and pageSize 20 reach the
        /// repository as 3 and 20, with no offset computed.
        /// </summary>
        public DataTable GetEvaluationSheet(int pageNumber, int pageSize, int initialLoad, string customerName, Guid evaluationSheetId, string itemName,Guid inquiryId)
        {
            return evaluationRepository.GetEvaluationSheet(pageNumber, pageSize, initialLoad, customerName, evaluationSheetId, itemName, inquiryId);
        }

        /// <summary>
        /// Takes GetEvaluationSheet's filter arguments minus pageNumber, pageSize and initialLoad,
        /// and returns a single int.
        /// </summary>
        public int GetEvaluationSheetTotalRecords(string customerName, Guid evaluationSheetId , string itemName,Guid inquiryId)
        {
            return evaluationRepository.GetEvaluationSheetTotalRecords(customerName, evaluationSheetId, itemName, inquiryId);
        }

        /// <summary>
        /// isDeleted is forwarded as a plain int together with deletedBy; no range check is applied
        /// to either.
        /// </summary>
        public int DeleteEvaluationData(Guid evaluationSheetId, int isDeleted, Guid inquiryTransId,int deletedBy)
        {
            return evaluationRepository.DeleteEvaluationData(evaluationSheetId, isDeleted, inquiryTransId, deletedBy);
        }
    }
}
