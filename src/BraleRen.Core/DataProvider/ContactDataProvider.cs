/*
 * Reads and writes contacts and contact groups, sending most calls to ContactRepository. The one
 * exception is the unfiltered contact list, which comes from SQLRepository view data. Create,
 * update and delete turn the repository's integer result into a bool that is true only when the
 * result is greater than zero. Both repositories arrive through the internal constructor and are
 * kept for the provider's lifetime.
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
    public class ContactDataProvider : BaseDataProvider
    {
        private ContactRepository contactRepository;
        /// <summary>
        /// Used only by the GetContactsAsync overload that takes no filter; the other methods go
        /// through contactRepository.
        /// </summary>
        private SQLRepository sqlViewRepository;

        internal ContactDataProvider(ContactRepository contactRepository, SQLRepository sqlViewRepository)
        {
            this.contactRepository = contactRepository;
            this.sqlViewRepository = sqlViewRepository;
        }

        #region  " Get methods "
        
        public async Task<ContactGroup> GetContactGroupAsync(Expression<Func<ContactGroup, bool>> predicate)
        {
            return await contactRepository.GetContactGroupAsync(predicate);
        }

        public async Task<Contact> GetContactAsync(Expression<Func<Contact, bool>> predicate)
        {
            return await contactRepository.GetContactAsync(predicate);
        }

        public async Task<IEnumerable<Contact>> GetContactsAsync(Func<IQueryable<Contact>, IOrderedQueryable<Contact>> orderByPredicate = null)
        {
            // Contacts are read from the view named "Contacts:Customer-Supplier" with a null
            // second argument, then ordered here rather than in the repository.
            var contacts = await sqlViewRepository.GetViewDataAsync<Contact>("Contacts:Customer-Supplier", null);
            if (orderByPredicate != null) return orderByPredicate(contacts.AsQueryable());
            // The default order is ascending by Name; a supplied orderByPredicate replaces it and
            // is applied through AsQueryable.
            return contacts.OrderBy(x => x.Name);                        
        }

        /// <summary>
        /// Unlike the overload above, this one leaves both filtering and sorting to
        /// contactRepository.
        /// </summary>
        public async Task<IEnumerable<Contact>> GetContactsAsync(Expression<Func<Contact, bool>> predicate, Func<IQueryable<Contact>, IOrderedQueryable<Contact>> orderByPredicate = null)
        {
            return await contactRepository.GetContactsAsync(predicate, orderByPredicate);
        }

        public async Task<IEnumerable<ContactGroup>> GetContactGroupsAsync(Expression<Func<ContactGroup, bool>> predicate, Func<IQueryable<ContactGroup>, IOrderedQueryable<ContactGroup>> orderByPredicate = null)
        {
            return await contactRepository.GetContactGroupsAsync(predicate, orderByPredicate);
        }

        #endregion

        #region  " Save methods "

        public async Task<bool> CreateContactGroup(ContactGroup contactGroup, IEnumerable<Contact> contacts)
        {
            var result = await contactRepository.CreateContactGroup(contactGroup, contacts);
            // Count-to-bool conversion: a result of 3 gives true, while 0 or any negative value
            // gives false.
            return result > 0;
        }

        #endregion

        #region  " Update method  "

        public async Task<bool> UpdateContactGroup(ContactGroup contactGroup, IEnumerable<Contact> contacts)
        {
            var result = await contactRepository.UpdateContactGroup(contactGroup, contacts);
            return result > 0;
        }

        #endregion

        #region  " Delete method  "

        /// <summary>
        /// Follows the same greater-than-zero rule as create and update; the group is identified by
        /// its Guid.
        /// </summary>
        public async Task<bool> DeeteContactGroup(Guid id)
        {
            var result = await contactRepository.DeeteContactGroup(id);
            return result > 0;
        }

        #endregion
    }
}
