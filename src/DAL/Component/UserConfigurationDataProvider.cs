/*
 * Forwards user configuration checks, reads, updates and login-history writes to the repository
 * given at construction, returning its int or DataTable unchanged. Every method except
 * SuperAdminPasswordCheck awaits with ConfigureAwait(false). That one resumes on the captured
 * synchronization context when one exists.
 */
using DAL.Models;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class UserConfigurationDataProvider : BaseDataProvider
    {
        private UserConfigurationRepository UserConfigurationRepository;
        internal UserConfigurationDataProvider(UserConfigurationRepository _UserConfigurationRepository)
        {
            UserConfigurationRepository = _UserConfigurationRepository;
        }

        /// <summary>
        /// The repository's int is returned as is, and this method does no comparison of its own.
        /// </summary>
        public async Task<int> SuperAdminPasswordCheck(DAL.Models.UserConfigurationRequestContext obj)
        {
            return await UserConfigurationRepository.SuperAdminPasswordCheck(obj);
        }

        public async Task<DataTable> Fetch_ConfigForEdit()
        {
            return await UserConfigurationRepository.Fetch_ConfigForEdit().ConfigureAwait(false);
        }

        public async Task<int> UpdateConfig(DAL.Models.UserConfigurationRequestContext obj)
        {
            return await UserConfigurationRepository.UpdateConfig(obj).ConfigureAwait(false);
        }

        public async Task<int> DeleteUserXmlPath(DAL.Models.UserConfigurationRequestContext obj)
        {
            return await UserConfigurationRepository.DeleteUserXmlPath(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// The existence result comes back as an int rather than a bool, so callers must follow the
        /// repository's convention for its value.
        /// </summary>
        public async Task<int> Check_Id_Exists(DAL.Models.UserConfigurationRequestContext obj)
        {
            return await UserConfigurationRepository.Check_Id_Exists(obj).ConfigureAwait(false);
        }

        public async Task<int> Update_UserLogin_History(DAL.Models.UserConfigurationRequestContext obj)
        {
            return await UserConfigurationRepository.Update_UserLogin_History(obj).ConfigureAwait(false);
        }
    }
}
