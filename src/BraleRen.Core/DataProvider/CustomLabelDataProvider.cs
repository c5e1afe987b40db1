/*
 * Looks up custom label data for a module and entity by passing each call straight to one
 * CustomLabelRepository and returning its DataTable.
 */
using DAL.Repositories;
using System.Data;

namespace DAL
{
    public sealed class CustomLabelDataProvider : BaseDataProvider
    {
        private CustomLabelRepository customLabelRepository;

        internal CustomLabelDataProvider(CustomLabelRepository customLabelRepository)
        {
            this.customLabelRepository = customLabelRepository;
        }

        #region  " Public methods "

        public DataTable GetCustomLabel(string moduleName, long entityId)
        {
            return customLabelRepository.GetCustomLabel(moduleName, entityId);
        }

        /// <summary>
        /// The module and label filters are strings passed to the repository as they are; no
        /// parsing or splitting happens here.
        /// </summary>
        public DataTable CustomLabelTextDetails(string moduleIdFilter, string lablelIdFilter, long entityId)
        {
            return customLabelRepository.CustomLabelTextDetails(moduleIdFilter, lablelIdFilter, entityId);
        }

        #endregion       
    }
}
