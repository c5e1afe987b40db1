/*
 * Reads menu data through one MenuRepository: top menus, submenus, heat-wise processes and web
 * menus for a user and user type. Blocking versions return DataTables. Asynchronous ones are
 * generic, return IEnumerable<T> for a reference type T, and await with ConfigureAwait(false). The
 * readonly repository is the only state.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class MenuDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Readonly, unlike the repository fields in the other providers, so it cannot be replaced
        /// after construction.
        /// </summary>
        private readonly MenuRepository menuRepository;

        internal MenuDataProvider(MenuRepository menuRepository)
        {
            this.menuRepository = menuRepository;
        }

        public DataTable GetMenus(int userId, string userType)
        {
            return menuRepository.GetMenus(userId, userType);
        }

        public async Task<IEnumerable<T>> GetMenusAsync<T>(int userId, string userType) where T : class
        {
            return await menuRepository.GetMenusAsync<T>(userId, userType).ConfigureAwait(false);
        }

        public DataTable GetSubMenus(long menuId, int userId, string userType)
        {
            return menuRepository.GetSubMenus(menuId, userId, userType);
        }

        public DataTable GetProcessHeatWise(long menuId,System.Guid processId)
        {
            return menuRepository.GetProcessHeatWise(menuId,processId);
        }

        public async Task<IEnumerable<T>> GetProcessHeatWiseAsync<T>(long menuId, System.Guid processId) where T : class
        {
            return await menuRepository.GetProcessHeatWiseAsync<T>(menuId,processId).ConfigureAwait(false);
        }

        public async Task<IEnumerable<T>> GetWebMenusAsync<T>(int userId, string userType) where T : class
        {
            return await menuRepository.GetWebMenusAsync<T>(userId, userType).ConfigureAwait(false);
        }

        /// <summary>
        /// menuId comes last here but first in GetSubMenus, so positional arguments must be
        /// reordered between the two.
        /// </summary>
        public async Task<IEnumerable<T>> GetWebSubMenusAsync<T>(int userId, string userType, long menuId) where T : class
        {
            return await menuRepository.GetWebSubMenusAsync<T>(userId, userType, menuId).ConfigureAwait(false);
        }

    }
}
