/*
 * Gives callers casting process mapping data by forwarding each request to a
 * PartProcessMappingRegisterRepository held from construction. Five of the six methods are
 * synchronous and return the repository's DataTable directly, blocking the caller while the
 * repository call runs; only the total-count method is async. No state beyond the repository
 * reference is kept, so the methods can be called in any order.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class PartProcessMappingRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private PartProcessMappingRegisterRepository partProcessMappingRegisterRepository;

        #endregion Private Properties

        #region Constructor
        internal PartProcessMappingRegisterDataProvider(PartProcessMappingRegisterRepository partProcessMappingRegisterRepository)
        {
            this.partProcessMappingRegisterRepository = partProcessMappingRegisterRepository;
        }

        #endregion

        public DataTable GetCastingProcessMasterDetail(PartProcessMappingRegisterRequestContext obj)
        {
            return partProcessMappingRegisterRepository.GetCastingProcessMasterDetail(obj);
        }

        /// <summary>
        /// ConfigureAwait(false) lets the continuation run on a thread pool thread instead of the
        /// captured context. Because of that, awaiting this from a context-bound caller does not
        /// need that context to be free.
        /// </summary>
        public async Task<int> GetTotalCastingProcessMappingRecords(PartProcessMappingRegisterRequestContext obj)
        {
            return await partProcessMappingRegisterRepository.GetTotalCastingProcessMappingRecords(obj).ConfigureAwait(false);
        }

        public DataTable GetCastingProcessTransactionDetail(PartProcessMappingRegisterRequestContext obj)
        {
            return partProcessMappingRegisterRepository.GetCastingProcessTransactionDetail(obj);
        }

        public DataTable GetCastingProcessDetailForDownload(PartProcessMappingRegisterRequestContext obj)
        {
            return partProcessMappingRegisterRepository.GetCastingProcessDetailForDownload(obj);
        }

        public DataTable GetCastingNameAllDetailsByCode(PartProcessMappingRegisterRequestContext obj)
        {
            return partProcessMappingRegisterRepository.GetCastingNameAllDetailsByCode(obj);
        }

        public DataTable GetCastingFromCastingMaster(PartProcessMappingRegisterRequestContext obj)
        {
            return partProcessMappingRegisterRepository.GetCastingFromCastingMaster(obj);
        }
    }
}
