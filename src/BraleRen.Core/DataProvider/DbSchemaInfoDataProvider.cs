/*
 * Returns the parameter list of a named stored procedure, read through DbSchemaInfoRepository and
 * returned unchanged.
 */
using DAL.Models;
using DAL.Repositories;
using System.Collections.Generic;

namespace DAL
{
    public sealed class DbSchemaInfoDataProvider : BaseDataProvider
    {
        private DbSchemaInfoRepository dbSchemaInfoRepository;

        internal DbSchemaInfoDataProvider(DbSchemaInfoRepository dbSchemaInfoRepository)
        {
            this.dbSchemaInfoRepository = dbSchemaInfoRepository;
        }

        #region " Public methods "

        /// <summary>
        /// The procedure name is passed on as given; this provider does no validation or caching.
        /// </summary>
        public IEnumerable<Parameter> GetStoredProcedureParameters(string storedProcedureName)
        {
            return dbSchemaInfoRepository.GetStoredProcedureParameters(storedProcedureName);
        }

        #endregion
    }
}
