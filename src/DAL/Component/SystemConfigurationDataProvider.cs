/*
 * Stores per-entity images by forwarding the raw bytes, type string and file name to the
 * repository method of the same name and returning its bool. Each call awaits with
 * ConfigureAwait(false). All four methods share one signature, so a caller chooses which image
 * slot to write by choosing the method.
 */
using System.Threading.Tasks;

namespace DAL
{
    public sealed class SystemConfigurationDataProvider : BaseDataProvider
    {
        SystemConfigurationRepository systemConfigurationRepository;
        internal SystemConfigurationDataProvider(SystemConfigurationRepository _SystemConfigurationRepository)
        {
            systemConfigurationRepository = _SystemConfigurationRepository;
        }

        /// <summary>
        /// imageBytes is a reference type, so the repository receives the same array object. No
        /// size, null or type check is made on the bytes, imageType or fileName here.
        /// </summary>
        public async Task<bool> SaveLetterHeadImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            return await systemConfigurationRepository.SaveLetterHeadImageAsync(entityId, imageBytes, imageType, fileName).ConfigureAwait(false);
        }

        public async Task<bool> SaveLogoImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            return await systemConfigurationRepository.SaveLogoImageAsync(entityId, imageBytes, imageType, fileName).ConfigureAwait(false);
        }

        public async Task<bool> SaveTCPreparedBySignImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            return await systemConfigurationRepository.SaveTCPreparedBySignImageAsync(entityId, imageBytes, imageType, fileName).ConfigureAwait(false);
        }

        public async Task<bool> SaveTCAuthorizedSignImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            return await systemConfigurationRepository.SaveTCAuthorizedSignImageAsync(entityId, imageBytes, imageType, fileName).ConfigureAwait(false);
        }


    }
}
