/*
 * Forwards three synchronous BOM register queries to one repository and returns each DataTable
 * unchanged. Each query blocks the caller until the repository returns.
 */
using System.Data;
using DAL.Models.Request;

namespace DAL
{
    public class BOMRegisterDataProvider : BaseDataProvider
    {
        private BOMRegisterRepository _BOMRegisterRepository;

        /// <summary>
        /// Internal, so only this assembly constructs it; the repository is stored without a null
        /// check.
        /// </summary>
        internal BOMRegisterDataProvider(BOMRegisterRepository bOMRegisterRepository)
        {
            _BOMRegisterRepository = bOMRegisterRepository;

        }

        public DataTable GetBOMName(BOMRegisterRequestContest obj)
        {
            return _BOMRegisterRepository.GetBOMName(obj);
        }
        public DataTable GetPurchaseItemForBOQ(BOMRegisterRequestContest obj)
        {
            return _BOMRegisterRepository.GetPurchaseItemForBOQ(obj);
        }
        public DataTable GetItemGrid(BOMRegisterRequestContest obj)
        {
            return _BOMRegisterRepository.GetItemGrid(obj);
        }
    }
}
