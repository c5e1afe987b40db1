using System.Threading.Tasks;
using System.Data;
using System;
using DAL.Models.Request;

namespace DAL
{
    /// <summary>
    /// Represents the EnviromentConfiguration data provider class.
    /// </summary>
    public sealed class EnviromentConfigurationDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the internal constructor; every method below forwards to it and returns the
        /// repository's result unchanged.
        /// </summary>
        private EnviromentConfigurationRepository enviromentConfigurationRepository;
        /// <summary>
        /// Internal, so code outside this assembly gets the provider through DataProviderFactory
        /// rather than constructing it.
        /// </summary>
        internal EnviromentConfigurationDataProvider(EnviromentConfigurationRepository _EnviromentConfigurationRepository)
        {
            this.enviromentConfigurationRepository = _EnviromentConfigurationRepository;
        }

        /// <summary>
        /// This method used to Check whether PayOut Done.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> CheckPayOutDoneAsync(EnviromentConfigurationRequestContext obj)
        {
            // ConfigureAwait(false) stops the continuation from resuming on the caller's
            // synchronization context; the line after it touches no context-bound state, so it is
            // safe to keep. Repository exceptions propagate unchanged.
            var result = await enviromentConfigurationRepository.CheckPayOutDoneAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Process.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> Fetch_ProcessAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.Fetch_ProcessAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Custom Label Text.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> Fetch_CustomLabelTextAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.Fetch_CustomLabelTextAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Color Code.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> FetchColorCodeAsync()
        {
            var result = await enviromentConfigurationRepository.FetchColorCodeAsync().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch HR Configuration.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> FetchHRConfigurationAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.FetchHRConfigurationAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Passes the request context through as given; with no null check of its own here, a null
        /// reaches the repository.
        /// </summary>
        public async Task<DataTable> FetchHRMiniWageConfigurationAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.FetchHRMiniWageConfigurationAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Update Configuration Settings.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<int> UpdateConfigurationSettingAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.UpdateConfigurationSettingAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Takes the LYT request context instead of the shared one and reports a bool rather than
        /// the int row result that UpdateConfigurationSettingAsync returns, so callers cannot treat
        /// the two interchangeably.
        /// </summary>
        public async Task<bool> UpdateConfigurationSettingForLYTAsync(LYTEnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.UpdateConfigurationSettingForLYTAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// The int comes straight from the repository; its meaning, such as a row count, is set
        /// there, not here.
        /// </summary>
        public async Task<int> DeleteUserXmlPathAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.DeleteUserXmlPathAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Takes no request context, so anything that narrows the lookup has to be decided inside
        /// the repository.
        /// </summary>
        public async Task<DataTable> CheckCustomerCodeAsync()
        {
            var result = await enviromentConfigurationRepository.CheckCustomerCodeAsync().ConfigureAwait(false);
            return result;

        }

        /// <summary>
        /// Returns an int rather than a DataTable, unlike most of the Check methods here; callers
        /// get only the repository's scalar.
        /// </summary>
        public async Task<int> CheckStockAvailInSandItemAsync()
        {
            var result = await enviromentConfigurationRepository.CheckStockAvailInSandItemAsync().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Employee Group Wise Leave Impact.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> FetchEmpGroupWiseLeaveImapctAsync()
        {
            var result = await enviromentConfigurationRepository.FetchEmpGroupWiseLeaveImapctAsync().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Check Material Inward Approval.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> Check_MaterialInwardApprovalAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.Check_MaterialInwardApprovalAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch All Configaration Settings.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<DataTable> FetchAllConfigarationSettingsAsync(EnviromentConfigurationRequestContext obj)
        {
            // Forwards the whole request context; which fields it reads is decided by the
            // repository, not this wrapper.
            var result = await enviromentConfigurationRepository.FetchAllConfigarationSettingsAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Series.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> Fetch_SeriesAsync(EnviromentConfigurationRequestContext obj)
        {
            // Takes a request context even though its summary lists no parameter.
            var result = await enviromentConfigurationRepository.Fetch_SeriesAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Server Configuration.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> FetchServerConfigurationAsync()
        {
            var result = await enviromentConfigurationRepository.FetchServerConfigurationAsync().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch All Configaration Settings For Product In Method.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> FetchAllConfigarationSettingsProdcutinMethodAsync()
        {
            var result = await enviromentConfigurationRepository.FetchAllConfigarationSettingsProdcutinMethodAsync().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch Earning Name For Template.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> FetchEarningNameForTemplateAsync(EnviromentConfigurationRequestContext obj)
        {
            var result = await enviromentConfigurationRepository.FetchEarningNameForTemplateAsync(obj).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Fetch UserName And Page.
        /// </summary>
        /// <returns></returns>
        public async Task<DataTable> Fetch_UserName_PageAsync()
        {
            var result = await enviromentConfigurationRepository.Fetch_UserName_PageAsync().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// This method used to Insert UserId Flag.
        /// </summary>
        /// <param name="obj">Pass object instance of Enviroment Configuration Request Context BO.</param>
        /// <returns></returns>
        public async Task<bool> Insert_UserIdFlagAsync(EnviromentConfigurationRequestContext obj)
        {
            // Reports success as a bool from the repository; no retry or rollback happens at this
            // level.
            var result = await enviromentConfigurationRepository.Insert_UserIdFlagAsync(obj).ConfigureAwait(false);
            return result;
        }
    }
}
