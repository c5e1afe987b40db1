/*
 * Passes gate pass register requests to a GetpassRegisterRepository set in the internal
 * constructor and returns what it gives back. The return detail lists, the gate pass list,
 * download data and the supplier and item lookups are synchronous DataTable calls; only the total
 * count is async.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace DAL
{
    public class GetpassRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private GetpassRegisterRepository getpassRegisterRepository;
        #endregion

        #region Constructor
        internal GetpassRegisterDataProvider(GetpassRegisterRepository getpassRegisterRepository)
        {
            this.getpassRegisterRepository = getpassRegisterRepository;
        }

        #endregion
        public DataTable GetReturnDetails(GetpassRegisterRequestContext obj)
        {
            return getpassRegisterRepository.GetReturnDetails(obj);
        }
        /// <summary>
        /// ConfigureAwait(false) keeps the continuation off the captured context.
        /// </summary>
        public async Task<int> GetTotalReturnDetails(GetpassRegisterRequestContext obj)
        {
            return await getpassRegisterRepository.GetTotalReturnDetails(obj).ConfigureAwait(false);
        }
        public DataTable GetAllGatePass(GetpassRegisterRequestContext obj)
        {
            return getpassRegisterRepository.GetAllGatePass(obj);
        }
        public DataTable GetGatePassDetailsForDownload(GetpassRegisterRequestContext obj)
        {
            return getpassRegisterRepository.GetGatePassDetailsForDownload(obj);
        }
        /// <summary>
        /// Takes a CustomerRequestContext, not the GetpassRegisterRequestContext the other members
        /// use, so callers must build a separate request for it.
        /// </summary>
        public DataTable GetSupplierName(CustomerRequestContext obj)
        {
            return getpassRegisterRepository.GetSupplierName(obj);
        }
        public DataTable GetItemNameItemCode(GetpassRegisterRequestContext obj)
        {
            return getpassRegisterRepository.GetItemNameItemCode(obj);
        }
    }
}
