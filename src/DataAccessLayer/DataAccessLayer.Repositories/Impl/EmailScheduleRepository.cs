/*
 * Provides create, read, update and delete for EmailSchedule records over dbContext's generic
 * async methods. Both list reads default to newest first by CreatedOn. A caller-supplied ordering
 * function replaces that default entirely rather than being added to it.
 */
namespace DAL
{
    using Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    internal class EmailScheduleRepository : BaseRepository
    {
        #region Constructors

        public EmailScheduleRepository(DbContext dbContext)
            : base(dbContext)
        {
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Reads every schedule. With no orderByPredicate, schedules with CreatedOn values t3, t1
        /// and t2 come back as t3, t2, t1.
        /// </summary>
        public async Task<IEnumerable<EmailSchedule>> GetEmailSchedulesAsync(Func<IQueryable<EmailSchedule>, IOrderedQueryable<EmailSchedule>> orderByPredicate = null)
        {
            var emailSchedules = await this.dbContext.GetAllAsync<EmailSchedule>();

            return orderByPredicate != null ? orderByPredicate(emailSchedules.AsQueryable()) : emailSchedules.OrderByDescending(x => x.CreatedOn);
        }

        /// <summary>
        /// The predicate is applied inside GetAllAsync before any ordering, so the ordering
        /// function, or the CreatedOn default, sees only the matching schedules.
        /// </summary>
        public async Task<IEnumerable<EmailSchedule>> GetEmailSchedulesAsync(Expression<Func<EmailSchedule, bool>> predicate, Func<IQueryable<EmailSchedule>, IOrderedQueryable<EmailSchedule>> orderByPredicate = null)
        {
            var emailSchedules = await this.dbContext.GetAllAsync(predicate);

            return orderByPredicate != null ? orderByPredicate(emailSchedules.AsQueryable()) : emailSchedules.OrderByDescending(x => x.CreatedOn);
        }

        public async Task<EmailSchedule> GetEmailScheduleAsync(Expression<Func<EmailSchedule, bool>> predicate)
        {
            return await this.dbContext.GetAsync<EmailSchedule>(predicate);
        }

        public async Task<bool> CreateEmailScheduleAsync(EmailSchedule emailSchedule)
        {
            return await this.dbContext.InsertAsync(emailSchedule);
        }

        public async Task<bool> UpdateEmailScheduleAsync(EmailSchedule emailSchedule)
        {
            return await this.dbContext.UpdateAsync(emailSchedule);
        }

        /// <summary>
        /// Deletes by the integer Id and returns the bool that dbContext reports, unchanged.
        /// </summary>
        public async Task<bool> DeleteEmailScheduleAsync(int id)
        {
            return await this.dbContext.DeleteAsync<EmailSchedule>(x => x.Id == id);
        }
        #endregion Public Methods
    }
}
