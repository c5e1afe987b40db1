/*
 * Forwards core register requests to a CoreRegisterRepository set by the internal constructor and
 * returns its results untouched. The detail, download and image fetches are synchronous DataTable
 * calls, while the total count and the core box and core name lookups are async.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class CoreRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private CoreRegisterRepository coreRegisterRepository;
        #endregion

        #region Constructor
        internal CoreRegisterDataProvider(CoreRegisterRepository coreRegisterRepository)
        {
            this.coreRegisterRepository = coreRegisterRepository;
        }

        #endregion

        public DataTable GetCoreDetails(CoreRegisterRequestContext obj)
        {
            return coreRegisterRepository.GetCoreDetails(obj);
        }
        /// <summary>
        /// Awaits with ConfigureAwait(false), unlike GetCoreBoxName and GetCoreName below, which
        /// resume on the caller's captured context when one exists.
        /// </summary>
        public async Task<int> GetTotalCoreDetails(CoreRegisterRequestContext obj)
        {
            return await coreRegisterRepository.GetTotalCoreDetails(obj).ConfigureAwait(false);
        }

        public DataTable GetCoreDetailForDownload(CoreRegisterRequestContext obj)
        {
            return coreRegisterRepository.GetCoreDetailForDownload(obj);
        }
        /// <summary>
        /// Image data arrives inside a DataTable, the same container the text fetches use; this
        /// wrapper does not unpack it.
        /// </summary>
        public DataTable GetImage(CoreRegisterRequestContext obj)
        {
            return coreRegisterRepository.GetImage(obj);
        }
        public async Task<DataTable> GetCoreBoxName(CoreRegisterRequestContext obj)
        {
           return await coreRegisterRepository.GetCoreBoxName(obj);
        }

        public async Task<DataTable> GetCoreName(CoreRegisterRequestContext obj)
        {
            return await coreRegisterRepository.GetCoreName(obj);
        }
    }
}
