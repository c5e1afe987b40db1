/*
 * Reads, saves, updates and deletes BIReport and BIReportSetting entities through DbContext's
 * async methods. The list reads load every report, or those matching a predicate, and then sort
 * the loaded results. A caller-supplied ordering is applied through AsQueryable. Without one, the
 * newest CreatedOn comes first. Deletes match on Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DAL.Entities;

namespace DAL
{
    internal class BIRepository : BaseRepository
    {
        #region Constructors

        public BIRepository(DbContext dbContext)
            : base(dbContext)
        {

        }


        #endregion

        public async Task<IEnumerable<BIReport>> GetBIReportsAsync(Func<IQueryable<BIReport>, IOrderedQueryable<BIReport>> orderByPredicate = null)
        {
            var biReports = await dbContext.GetAllAsync<BIReport>();
            // The ordering function runs on results GetAllAsync has already returned, so it only
            // sorts them and filters nothing.
            if (orderByPredicate != null) return orderByPredicate(biReports.AsQueryable());
            return biReports.OrderByDescending(x => x.CreatedOn);
        }

        public async Task<IEnumerable<BIReport>> GetBIReportsAsync(Expression<System.Func<BIReport, bool>> predicate, System.Func<IQueryable<BIReport>, IOrderedQueryable<BIReport>> orderByPredicate = null)
        {
            // The predicate goes to GetAllAsync for filtering, and ordering then follows the same
            // rule as the overload above.
            var biReports = await dbContext.GetAllAsync<BIReport>(predicate);
            if (orderByPredicate != null) return orderByPredicate(biReports.AsQueryable());
            return biReports.OrderByDescending(x => x.CreatedOn);
        }

        public async Task<BIReport> GetBIReportAsync(Expression<System.Func<BIReport, bool>> predicate)
        {
            // Returns what DbContext.GetAsync yields for the predicate, as one entity.
            return await dbContext.GetAsync<BIReport>(predicate);
        }

        public async Task<BIReportSetting> GetBIReportSettingAsync(Expression<System.Func<BIReportSetting, bool>> predicate)
        {
            return await dbContext.GetAsync<BIReportSetting>(predicate);
        }

        public async Task<bool> SaveBIReportAsync(BIReport biReport)
        {
            // Returns DbContext's bool result for the insert.
            return await dbContext.InsertAsync<BIReport>(biReport);
        }

        public async Task<bool> SaveBIReportSettingAsync(BIReportSetting bIReportSetting)
        {
            return await dbContext.InsertAsync<BIReportSetting>(bIReportSetting);
        }

        public async Task<bool> UpdateBIReportAsync(BIReport biReport)
        {
            return await dbContext.UpdateAsync<BIReport>(biReport);            
        }

        public async Task<bool> UpdateBIReportSettingAsync(BIReportSetting bIReportSetting)
        {
            return await dbContext.UpdateAsync<BIReportSetting>(bIReportSetting);            
        }

        public async Task<bool> DeleteBIReportAsync(int id)
        {
            // Deletes by matching Id and returns DbContext's bool result.
            return await dbContext.DeleteAsync<BIReport>(x => x.Id == id);
        }

        public async Task<bool> DeleteBIReportSettingAsync(int id)
        {
            // Does the same as DeleteBIReportAsync, but for settings rows.
            return await dbContext.DeleteAsync<BIReportSetting>(x => x.Id == id);
        }
    }
}
