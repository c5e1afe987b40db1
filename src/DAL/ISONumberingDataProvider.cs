/*
 * Reads ISO numbering details for pages, plus related images, configuration settings and uploads,
 * through ISONumberingRepository. The list reads come in synchronous and asynchronous pairs, each
 * with and without a filter expression. The single-page lookup returns an ISONumbering entity,
 * while the entity-scoped lookups return untyped DataTables.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Data;

namespace DAL
{
    public sealed class ISONumberingDataProvider : BaseDataProvider
    {
        private ISONumberingRepository isoNumberingRepository;
        internal ISONumberingDataProvider(ISONumberingRepository isoNumberingRepository)
        {
            this.isoNumberingRepository = isoNumberingRepository;
        }
        /// <summary>
        /// Looks up the detail for one page code. What happens when no page matches is decided by
        /// the repository.
        /// </summary>
        public ISONumbering GetISODetail(string pageCode)
        {
            return isoNumberingRepository.GetISODetail(pageCode);
        }

        public IEnumerable<ISONumbering> GetISODetails()
        {
            return isoNumberingRepository.GetISODetails();
        }

        public async Task<IEnumerable<ISONumbering>> GetISODetailsAsync()
        {
            return await isoNumberingRepository.GetISODetailsAsync();
        }
        public IEnumerable<ISONumbering> GetISODetails(Expression<Func<ISONumbering, bool>> predicate)
        {
            return isoNumberingRepository.GetISODetails(predicate);
        }

        public async Task<IEnumerable<ISONumbering>> GetISODetailsAsync(Expression<Func<ISONumbering, bool>> predicate)
        {
            return await isoNumberingRepository.GetISODetailsAsync(predicate);
        }

        /// <summary>
        /// Keyed by department Guid rather than by page code.
        /// </summary>
        public DataTable GetImage(Guid departmentId)
        {
            return isoNumberingRepository.GetImage(departmentId);
        }

        /// <summary>
        /// Identifies the upload by document name and returns the repository's int result
        /// unchanged.
        /// </summary>
        public int DeleteUploadFile(string documentName)
        {
            return isoNumberingRepository.DeleteUploadFile(documentName);
        }

        public DataTable FetchAllConfigarationSettings(int entityId)
        {
            return isoNumberingRepository.FetchAllConfigarationSettings(entityId);
        }

        /// <summary>
        /// The same kind of page-code lookup as GetISODetail, narrowed to one entity and returned
        /// as a DataTable.
        /// </summary>
        public DataTable GetISOByEntityId(string pageCode, int entityId)
        {
            return isoNumberingRepository.GetISOByEntityId(pageCode, entityId);
        }
    }
}
