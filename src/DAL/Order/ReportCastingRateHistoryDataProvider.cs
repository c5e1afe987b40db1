/*
 * Declares a provider whose public constructor takes no arguments and does nothing.
 */
namespace DAL
{
    public sealed class ReportCastingRateHistoryDataProvider : BaseDataProvider
    {
        private OrderRepository orderRepository;

        public ReportCastingRateHistoryDataProvider()
        { }
    }
}
