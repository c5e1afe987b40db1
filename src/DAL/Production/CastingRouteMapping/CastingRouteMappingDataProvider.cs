/*
 * Forwards casting route-card operations to CastingRouteMappingRepository as async calls awaited
 * with ConfigureAwait(false), returning each result unchanged from one request object.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
	public sealed class CastingRouteMappingDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The field shares its name with its type; inside these instance methods C# binds
        /// CastingRouteMappingRepository.Member to the field, so renaming either needs care.
        /// </summary>
        CastingRouteMappingRepository CastingRouteMappingRepository;
        internal CastingRouteMappingDataProvider(CastingRouteMappingRepository _CastingRouteMappingRepository)
        {
            CastingRouteMappingRepository = _CastingRouteMappingRepository;
        }

        public async Task<DataTable> Fetch_CastingProcess(CastingRouteMappingRequestContext obj)
        {
            return await CastingRouteMappingRepository.Fetch_CastingProcess(obj).ConfigureAwait(false);
        }
        public async Task<int> Fetch_Casting_Stock_WithProcess(CastingRouteMappingRequestContext obj)
        {
            return await CastingRouteMappingRepository.Fetch_Casting_Stock_WithProcess(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Insert and delete return a string, not an int as elsewhere, passed back as the
        /// repository produced it.
        /// </summary>
        public async Task<string> InsertRouteCard(CastingRouteMappingRequestContext obj)
        {
            return await CastingRouteMappingRepository.InsertRouteCard(obj).ConfigureAwait(false);
        }
        public async Task<string> DeleteRouteCard(CastingRouteMappingRequestContext obj)
        {
            return await CastingRouteMappingRepository.DeleteRouteCard(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchCastingDetailsForRouteCardMapping(CastingRouteMappingRequestContext obj)
        {
            return await CastingRouteMappingRepository.FetchCastingDetailsForRouteCardMapping(obj).ConfigureAwait(false);
        }
    }
}
