/*
 * Builds the data access for contact groups and their contacts on top of the shared dbContext
 * inherited from BaseRepository. Reads take a predicate expression and return one entity or an
 * ordered sequence. Writes go through stored procedures: the group's fields and its contacts are
 * sent together as parameters, with the contacts flattened into a DataTable by GetContactsTable.
 * Each write returns the integer that InsertAsync or DeleteAsync reports.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using System.Linq.Expressions;
using System.Linq;
using CommonUtilities;

namespace DAL
{
    class ContactRepository : BaseRepository
    {
        public ContactRepository(DbContext dbContext) : base(dbContext) { }
        public async Task<ContactGroup> GetContactGroupAsync(Expression<Func<ContactGroup, bool>> predicate)
        {
            return await dbContext.GetAsync(predicate);
        }
        /// <summary>
        /// Rows are fetched first and only then ordered in memory. A caller-supplied ordering runs
        /// over AsQueryable of the fetched list; without one the groups are sorted by
        /// ContactGroupName.
        /// </summary>
        public async Task<IEnumerable<ContactGroup>> GetContactGroupsAsync(Expression<Func<ContactGroup, bool>> predicate, Func<IQueryable<ContactGroup>, IOrderedQueryable<ContactGroup>> orderByPredicate = null)
        {
            var contactGroups = await dbContext.GetAllAsync(predicate);
            if (orderByPredicate != null)
                return orderByPredicate(contactGroups.AsQueryable());
            else
                return contactGroups.OrderBy(x => x.ContactGroupName);
        }

        public async Task<Contact> GetContactAsync(Expression<Func<Contact, bool>> predicate)
        {
            return await dbContext.GetAsync(predicate);
        }

        /// <summary>
        /// Works like GetContactGroupsAsync, but the default sort is by contact Name.
        /// </summary>
        public async Task<IEnumerable<Contact>> GetContactsAsync(Expression<Func<Contact, bool>> predicate, Func<IQueryable<Contact>, IOrderedQueryable<Contact>> orderByPredicate = null)
        {
            var contacts = await dbContext.GetAllAsync(predicate);
            if (orderByPredicate != null)
                return orderByPredicate(contacts.AsQueryable());
            else
                return contacts.OrderBy(x => x.Name);
        }

        /// <summary>
        /// The three string fields are trimmed, so each must be non-null or Trim throws a
        /// NullReferenceException before the procedure runs. CreatedOn and UpdatedOn each take
        /// their own DateTime.Now reading in local time, so they can differ by a few ticks.
        /// </summary>
        public async Task<int> CreateContactGroup(ContactGroup contactGroup, IEnumerable<Contact> contacts)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SQLViewName", contactGroup.SQLViewName.Trim()));
            parameters.Add(new Parameter("@ContactGroupCode", contactGroup.ContactGroupCode.Trim()));
            parameters.Add(new Parameter("@ContactGroupName", contactGroup.ContactGroupName.Trim()));
            parameters.Add(new Parameter("@EntityId", contactGroup.EntityId));
            parameters.Add(new Parameter("@Contacts", GetContactsTable(contacts)));
            parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
            parameters.Add(new Parameter("@UpdatedOn", DateTime.Now));
            var res = await dbContext.InsertAsync("SP_CreateContactGroupsAndContacts", parameters, CommandType.StoredProcedure);
            return res;
        }

        /// <summary>
        /// Identifies the group by ContactGroupId and sends only UpdatedOn, not CreatedOn. It uses
        /// the same trimming and contacts table as creation.
        /// </summary>
        public async Task<int> UpdateContactGroup(ContactGroup contactGroup, IEnumerable<Contact> contacts)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ContactGroupId", contactGroup.ContactGroupId));
            parameters.Add(new Parameter("@SQLViewName", contactGroup.SQLViewName.Trim()));
            parameters.Add(new Parameter("@ContactGroupCode", contactGroup.ContactGroupCode.Trim()));
            parameters.Add(new Parameter("@ContactGroupName", contactGroup.ContactGroupName.Trim()));
            parameters.Add(new Parameter("@EntityId", contactGroup.EntityId));
            parameters.Add(new Parameter("@Contacts", GetContactsTable(contacts)));
            parameters.Add(new Parameter("@UpdatedOn", DateTime.Now));
            var res = await dbContext.InsertAsync("SP_UpdateContactGroupsAndContacts", parameters, CommandType.StoredProcedure);
            return res;
        }

        /// <summary>
        /// Sends only the group id; the procedure name suggests it also removes contacts, but that
        /// depends on the procedure itself.
        /// </summary>
        public async Task<int> DeeteContactGroup(Guid id)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@ContactGroupId", id));           
            var res = await dbContext.DeleteAsync("SP_DeleteContactGroupsAndContacts", parameters, CommandType.StoredProcedure);
            return res;
        }
        private DataTable GetContactsTable(IEnumerable<Contact> contacts)
        {
            // When IsNullOrEmpty reports no contacts, @Contacts is passed as null rather than as
            // an empty table.
            if (contacts.IsNullOrEmpty())
                return null;
            DataTable dt = new DataTable();
            // Rows.Add fills columns by position, so the value order at the Rows.Add call below
            // must keep matching this column order.
            dt.Columns.Add("ReferenceTable", typeof(string));
            dt.Columns.Add("ColumnName", typeof(string));
            dt.Columns.Add("UniqueIdentity", typeof(string));
            dt.Columns.Add("EmailId", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            foreach (var r in contacts)
            {
                // Null entries are skipped: three contacts with one null give a two-row table.
                if (r == null)
                    continue;
                dt.Rows.Add(r.ReferenceTable,r.ColumnName,r.UniqueIdentity,r.EmailId, r.Name);
            }
            return dt;
        }
    }
}
