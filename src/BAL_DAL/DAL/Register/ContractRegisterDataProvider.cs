/*
 * Forwards contract register requests to a ContactRegisterRepository given to the internal
 * constructor. The detail and edit fetches return a DataSet and the download returns a DataTable,
 * all synchronously and without change.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System.Data;
using System.Data.SqlClient;


namespace DAL
{
    public class ContractRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private ContactRegisterRepository contactRegisterRepository;
        #endregion

        #region Constructor
        internal ContractRegisterDataProvider(ContactRegisterRepository contactRegisterRepository)
        {
            this.contactRegisterRepository = contactRegisterRepository;
        }

        #endregion
        public DataSet GetContractDetails(ContractRegisterRequestContext obj)
        {
            return contactRegisterRepository.GetContractDetails(obj);
        }

        public DataTable GetContractDetailForDownload(ContractRegisterRequestContext obj)
        {
            return contactRegisterRepository.GetContractDetailForDownload(obj);
        }
        /// <summary>
        /// Takes the same ContractRegisterRequestContext as GetContractDetails but calls a separate
        /// repository method. Nothing here makes the two DataSets share a table layout.
        /// </summary>
        public DataSet GetchContractDetailsForEdit(ContractRegisterRequestContext obj)
        {
            return contactRegisterRepository.GetchContractDetailsForEdit(obj);
        }
    }
}
