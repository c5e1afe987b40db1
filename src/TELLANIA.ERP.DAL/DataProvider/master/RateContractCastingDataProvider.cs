/*
 * Stores the JobLossCastingRegRepository passed to its internal constructor and declares no public
 * methods of its own.
 */
namespace DAL
{
    using DAL.Models.Request;

    public class RateContractCastingDataProvider : BaseDataProvider
    {
        private JobLossCastingRegRepository _JobLossCastingRegRepository;

        internal RateContractCastingDataProvider(JobLossCastingRegRepository jobLossCastingRegRepository)
        {
            _JobLossCastingRegRepository = jobLossCastingRegRepository;
        }
    }
}
