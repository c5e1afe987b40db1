/*
 * Forwards route card master operations, covering process lists, inserts, updates, deletes, title
 * lookup and default checks, to one RouteCardMasterRepository. Each method awaits the repository
 * method of the same name with ConfigureAwait(false) and returns its result unchanged, with no
 * state beyond the repository field.
 */
using System.Data;
using DAL.Models;
using DAL.Models.Request;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// RouteCardMasterDataProvider class (class for all database processing) 
    /// </summary>
    public sealed class RouteCardMasterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once in the constructor; a null value fails only on first use.
        /// </summary>
        private RouteCardMasterRepository routeCardMasterRepository;

        /// <summary>
        /// Internal, so construction is limited to this assembly.
        /// </summary>
        internal RouteCardMasterDataProvider(RouteCardMasterRepository routeCardMasterRepository)
        {
            this.routeCardMasterRepository = routeCardMasterRepository;
        }
        /// <summary>
        /// Parameterless, like FetchDefaultProcessAsync; the repository receives no request
        /// context.
        /// </summary>
        public async Task<DataTable> FetchProcessForRouteAsync()
        {
            return await routeCardMasterRepository.FetchProcessForRouteAsync().ConfigureAwait(false);
        }

        public async Task<int> InsertRouteMasterAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.InsertRouteMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<int> UpdateRouteMasterAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.UpdateRouteMasterAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchProcessAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.FetchProcessAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Unlike the insert and update methods, which return int, this delete returns a DataTable
        /// produced by the repository.
        /// </summary>
        public async Task<DataTable> DeleteProcessAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.DeleteProcessAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchProcessUsingIdAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.FetchProcessUsingIdAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchTitleAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.FetchTitleAsync(obj).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns an int rather than a bool; callers must interpret the value.
        /// </summary>
        public async Task<int> ChkDefaultValueAsync(RouteCardMasterRequestContext obj)
        {
            return await routeCardMasterRepository.ChkDefaultValueAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchDefaultProcessAsync()
        {
            return await routeCardMasterRepository.FetchDefaultProcessAsync().ConfigureAwait(false);
        }
    }
}
