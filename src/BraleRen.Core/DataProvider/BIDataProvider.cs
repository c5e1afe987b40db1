/*
 * Gives callers async access to BI report and report-setting records by passing each get, save,
 * update and delete call to a single BIRepository and returning its result unchanged. The
 * repository comes in through the internal constructor and is kept for the provider's lifetime, so
 * every method works against that same instance. Queries take LINQ expression predicates and
 * optional ordering delegates, and both are passed through as they are for the repository to
 * apply.
 */
using DAL.Entities;
using DAL.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace DAL
{
    public class BIDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set once by the constructor and read by every method below; if it were null, each call
        /// would throw a NullReferenceException.
        /// </summary>
        private BIRepository biRepository;

        internal BIDataProvider(BIRepository biRepository)
        {
            this.biRepository = biRepository;
        }

        #region  " Get methods "

        /// <summary>
        /// With no ordering delegate, the null default is passed on, and any ordering is left to
        /// the repository.
        /// </summary>
        public async Task<IEnumerable<BIReport>> GetBIReportsAsync(Func<IQueryable<BIReport>, IOrderedQueryable<BIReport>> orderByPredicate = null)
        {
            return await biRepository.GetBIReportsAsync(orderByPredicate);
        }

        /// <summary>
        /// The filter and the optional ordering both go to the repository unchanged; nothing is
        /// filtered or sorted in this class.
        /// </summary>
        public async Task<IEnumerable<BIReport>> GetBIReportsAsync(Expression<Func<BIReport, bool>> predicate, Func<IQueryable<BIReport>, IOrderedQueryable<BIReport>> orderByPredicate = null)
        {
            return await biRepository.GetBIReportsAsync(predicate, orderByPredicate);
        }

        public async Task<BIReport> GetBIReportAsync(Expression<Func<BIReport, bool>> predicate)
        {
            return await biRepository.GetBIReportAsync(predicate);
        }

        public async Task<BIReportSetting> GetBIReportSettingAsync(Expression<Func<BIReportSetting, bool>> predicate)
        {
            return await biRepository.GetBIReportSettingAsync(predicate);
        }

        #endregion 

        #region " Save methods "

        /// <summary>
        /// The bool is the repository's own success result, returned without being checked or
        /// translated.
        /// </summary>
        public async Task<bool> SaveBIReportAsync(BIReport biReport)
        {
            return await biRepository.SaveBIReportAsync(biReport);
        }

        public async Task<bool> SaveBIReportSettingAsync(BIReportSetting bIReportSetting)
        {
            return await biRepository.SaveBIReportSettingAsync(bIReportSetting);
        }

        #endregion 

        #region  " Update methods "

        public async Task<bool> UpdateBIReportAsync(BIReport biReport)
        {
            return await biRepository.UpdateBIReportAsync(biReport);
        }

        public async Task<bool> UpdateBIReportSettingAsync(BIReportSetting bIReportSetting)
        {
            return await biRepository.UpdateBIReportSettingAsync(bIReportSetting);
        }

        #endregion 

        #region  " Delete methods "

        /// <summary>
        /// Deletion is by integer id; the provider adds no existence check before passing it on.
        /// </summary>
        public async Task<bool> DeleteBIReportAsync(Int32 id)
        {
            return await biRepository.DeleteBIReportAsync(id);
        }

        public async Task<bool> DeleteBIReportSettingAsync(Int32 id)
        {
            return await biRepository.DeleteBIReportSettingAsync(id);
        }
        #endregion
    }
}
