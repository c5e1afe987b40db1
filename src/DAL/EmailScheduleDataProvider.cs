/*
 * Forwards email schedule queries and changes to EmailScheduleRepository without adding logic, so
 * validation and persistence rules live there. Each method awaits the repository task and returns
 * its value, so a repository exception surfaces at the awaited call.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Expressions;

namespace DAL
{
    public sealed class EmailScheduleDataProvider : BaseDataProvider
    {
        private EmailScheduleRepository emailScheduleRepository;

        internal EmailScheduleDataProvider(EmailScheduleRepository emailScheduleRepository)
        {
            this.emailScheduleRepository = emailScheduleRepository;
        }

        /// <summary>
        /// This overload only orders the results. Use the overload below to filter as well.
        /// </summary>
        public async Task<IEnumerable<EmailSchedule>> GetEmailSchedulesAsync(Func<IQueryable<EmailSchedule>, IOrderedQueryable<EmailSchedule>> orderByPredicate = null)
        {
            return await emailScheduleRepository.GetEmailSchedulesAsync(orderByPredicate);
        }

        /// <summary>
        /// The predicate is passed as an expression tree, which lets the repository build the
        /// filter into its query together with the optional ordering.
        /// </summary>
        public async Task<IEnumerable<EmailSchedule>> GetEmailSchedulesAsync(Expression<Func<EmailSchedule, bool>> predicate, Func<IQueryable<EmailSchedule>, IOrderedQueryable<EmailSchedule>> orderByPredicate = null)
        {
            return await emailScheduleRepository.GetEmailSchedulesAsync(predicate, orderByPredicate);
        }

        public async Task<EmailSchedule> GetEmailScheduleAsync(Expression<Func<EmailSchedule, bool>> predicate)
        {
            return await emailScheduleRepository.GetEmailScheduleAsync(predicate);
        }

        public async Task<Boolean> CreateEmailScheduleAsync(EmailSchedule emailSchedule)
        {
           return await emailScheduleRepository.CreateEmailScheduleAsync(emailSchedule);
        }

        public async Task<Boolean> UpdateEmailScheduleAsync(EmailSchedule emailSchedule)
        {
            return await emailScheduleRepository.UpdateEmailScheduleAsync(emailSchedule);
        }

        /// <summary>
        /// Schedules are deleted by an int key, unlike email hosts, which are deleted by Guid.
        /// </summary>
        public async Task<Boolean> DeleteEmailScheduleAsync(int id)
        {
            return await emailScheduleRepository.DeleteEmailScheduleAsync(id);
        }
    }
}
