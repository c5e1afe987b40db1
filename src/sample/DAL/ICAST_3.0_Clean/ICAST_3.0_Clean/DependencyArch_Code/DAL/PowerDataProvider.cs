/*
 * Looks up meter names for an entity and plant by forwarding to the PowerRepository passed to its
 * internal constructor.
 */
using System.Data;

namespace DAL
{
    public sealed class PowerDataProvider : BaseDataProvider
    {
        PowerRepository powerRepository;

        internal PowerDataProvider(PowerRepository powerRepository)
        {
            this.powerRepository = powerRepository;
        }

        public DataTable GetMeterName(int entityId, string plantId)
        {
            return this.powerRepository.GetMeterName(entityId, plantId);
        }
    }
}
