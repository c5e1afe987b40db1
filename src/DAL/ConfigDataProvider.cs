/*
 * Supplies permission and page configuration by forwarding to one ConfigRepository. Permissions
 * are offered both synchronously as a DataTable and asynchronously as a typed sequence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class ConfigDataProvider : BaseDataProvider
    {        
        ConfigRepository configRepository;
        internal ConfigDataProvider(ConfigRepository configRepository)
        {
            this.configRepository = configRepository;
        }
        /// <summary>
        /// This method is for get configration for premission
        /// </summary>
        /// <returns></returns>
        public DataTable GetPermitir()
        {
            return configRepository.GetPermitir();
        }

        /// <summary>
        /// T must be a reference type because of the class constraint, and how each item of T is
        /// built is left to the repository.
        /// </summary>
        public async Task<IEnumerable<T>> GetPermitirAsync<T>() where T : class
        {
            return await configRepository.GetPermitirAsync<T>().ConfigureAwait(false);
        }

        /// <summary>
        /// This call is synchronous, so the calling thread waits until the repository returns the
        /// table for the given entity, process and menu ids.
        /// </summary>
        public DataTable GetPageConfig(long entityId, Guid processId, long MenuId)
        {
            return configRepository.GetPageConfig(entityId, processId, MenuId);
        }
    }
}
