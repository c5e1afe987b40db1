/*
 * Exposes three read calls, each passing its arguments unchanged to the repository supplied at
 * construction and returning its DataTable or DataSet as is.
 */
namespace DAL
{
    using System;
    using System.Data;

    public sealed class GRNDataProvider : BaseDataProvider
    {
        private GRNRepository grnRepository;        

        /// <summary>
        /// Internal, so only code in this assembly can create the provider and choose its
        /// repository.
        /// </summary>
        internal GRNDataProvider(GRNRepository grnRepository)
        {
            this.grnRepository = grnRepository;
        }

        public DataTable GetGRNNumberForInspection(int entityId, string plantId)
        {
            return grnRepository.GetGRNNumberForInspection(entityId,plantId);
        }

        /// <summary>
        /// When a caller omits IsMatInwJobWork, 0 is passed on.
        /// </summary>
        public DataSet GetGRNReports(Guid inwardId, bool jobOrderEnable, int IsMatInwJobWork=0)
        {
            return grnRepository.GetGRNReports(inwardId, jobOrderEnable,IsMatInwJobWork);
        }

        public DataSet GetSRNReports(Guid inwardId, int entityId)
        {
            return grnRepository.GetSRNReports(inwardId, entityId);
        }
    }
}
