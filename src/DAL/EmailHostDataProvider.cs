/*
 * Exposes email host records by forwarding each create, read, update and delete request to
 * EmailHostRepository and returning its result unchanged. Filters are passed as expression trees
 * and ordering as functions over IQueryable, so the repository can compose them into its own
 * query.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class EmailHostDataProvider : BaseDataProvider
    {
        private EmailHostRepository emailHostRepository;

        internal EmailHostDataProvider(EmailHostRepository emailHostRepository)
        {
            this.emailHostRepository = emailHostRepository;
        }

        /// <summary>
        /// orderByPredicate is optional; when the caller omits it, the repository receives null.
        /// </summary>
        public async Task<IEnumerable<EmailHost>> GetEmailHostsAsync(Func<IQueryable<EmailHost>, IOrderedQueryable<EmailHost>> orderByPredicate = null)
        {
            return await emailHostRepository.GetEmailHostsAsync(orderByPredicate);
        }

        public async Task<EmailHost> GetEmailHostAsync(Expression<Func<EmailHost, bool>> predicate)
        {
            return await emailHostRepository.GetEmailHostAsync(predicate);
        }

        public async Task<Boolean> CreateEmailHostAsync(EmailHost emailHost)
        {
            return await emailHostRepository.CreateEmailHostAsync(emailHost);
        }

        public async Task<Boolean> UpdateEmailHostAsync(EmailHost emailSchedule)
        {
            return await emailHostRepository.UpdateEmailHostAsync(emailSchedule);
        }

        /// <summary>
        /// Hosts are deleted by Guid key, and the bool result comes straight from the repository.
        /// </summary>
        public async Task<Boolean> DeleteEmailHostAsync(Guid id)
        {
            return await emailHostRepository.DeleteEmailHostAsync(id);
        }
    }
}
