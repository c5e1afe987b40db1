/*
 * Forwards spectro configuration reads and updates to the repository passed in at construction.
 * Each call awaits with ConfigureAwait(false), so the continuation does not resume on a captured
 * synchronization context.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class SpectroConfigDataProvider : BaseDataProvider
    {
        private SpectroConfigRepository SpectroConfigRepository;
        internal SpectroConfigDataProvider(SpectroConfigRepository _SpectroConfigRepository)
        {
            SpectroConfigRepository = _SpectroConfigRepository;
        }

        public async Task<DataTable> FetchElements()
        {
            return await SpectroConfigRepository.FetchElements().ConfigureAwait(false);
        }

        public async Task<DataTable> FetchPhysicalElements()
        {
            return await SpectroConfigRepository.FetchPhysicalElements().ConfigureAwait(false);
        }

        public async Task<int> UpdateSpectroConfigAsync(SpectroConfigRequestContext obj)
        {
            // The repository's int is returned unchanged, and the request object is passed through
            // as given.
            return await SpectroConfigRepository.UpdateSpectroConfigAsync(obj).ConfigureAwait(false);
        }
    }
}
