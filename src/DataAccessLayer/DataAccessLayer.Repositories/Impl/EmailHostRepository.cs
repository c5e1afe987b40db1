/*
 * Provides create, read, update and delete for EmailHost records by passing each call straight
 * through to dbContext's generic async methods. The list read can also take an ordering function
 * from the caller.
 */
namespace DAL
{
    using Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    internal class EmailHostRepository : BaseRepository
    {
        #region Constructors

        public EmailHostRepository(DbContext dbContext)
            : base(dbContext)
        {
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Loads every host and, if an ordering function is given, applies it to the loaded result
        /// through AsQueryable. Without one, the order is whatever GetAllAsync returns.
        /// </summary>
        public async Task<IEnumerable<EmailHost>> GetEmailHostsAsync(Func<IQueryable<EmailHost>, IOrderedQueryable<EmailHost>> orderByPredicate = null)
        {
            var emailHosts = await this.dbContext.GetAllAsync<EmailHost>();

            if (orderByPredicate != null)
                return orderByPredicate(emailHosts.AsQueryable());

            return emailHosts;
        }

        public async Task<EmailHost> GetEmailHostAsync(Expression<Func<EmailHost, bool>> predicate)
        {
            return await this.dbContext.GetAsync<EmailHost>(predicate);
        }

        public async Task<bool> CreateEmailHostAsync(EmailHost emailHost)
        {
            return await this.dbContext.InsertAsync(emailHost);
        }

        public async Task<bool> UpdateEmailHostAsync(EmailHost emailHost)
        {
            return await this.dbContext.UpdateAsync(emailHost);
        }

        /// <summary>
        /// Deletes the hosts whose EmailHostId matches id and returns the bool that dbContext
        /// reports, unchanged.
        /// </summary>
        public async Task<bool> DeleteEmailHostAsync(Guid id)
        {
            return await this.dbContext.DeleteAsync<EmailHost>(x => x.EmailHostId == id);
        }
        #endregion Public Methods
    }
}
