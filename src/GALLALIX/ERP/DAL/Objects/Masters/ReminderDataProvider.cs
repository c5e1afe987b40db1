/*
 * Exposes reminder and notification operations by forwarding to one ReminderRepository, mostly as
 * synchronous and asynchronous pairs. The synchronous methods take dates as strings and return a
 * DataTable. Their async counterparts take DateTime values and return repository-mapped objects of
 * a caller-chosen reference type T. Paging values, read and unread flags and user ids are passed
 * through unchanged, with no range checks, so their validation and defaults rest with the
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public sealed class ReminderDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The only state; set by the constructor and never null-checked.
        /// </summary>
        private ReminderRepository _reminderRepository;

        /// <summary>
        /// Internal constructor, usable only from within this assembly.
        /// </summary>
        internal ReminderDataProvider(ReminderRepository reminderRepository)
        {
            _reminderRepository = reminderRepository;
        }

        /// <summary>
        /// Synchronous insert that blocks the calling thread until the repository returns.
        /// </summary>
        public int InsertReminder(Models.Reminder reminder)
        {
            return _reminderRepository.InsertReminder(reminder);
        }

        public async Task<int> InsertReminderAsync(Models.Reminder reminder)
        {
            return await _reminderRepository.InsertReminderAsync(reminder).ConfigureAwait(false);
        }

        /// <summary>
        /// Dates arrive as strings and are handed on without parsing, so their format must be one
        /// the repository accepts.
        /// </summary>
        public DataTable GetSendReminders(long fromUserId, bool readReminders, bool unReadReminders, 
            string startDate, string endDate, string title, long pageSize, long pageNumber)
        {
            return _reminderRepository.GetSendReminders(fromUserId, readReminders
                , unReadReminders, startDate, endDate, title, pageSize, pageNumber);
        }

        /// <summary>
        /// T must be a reference type. The mapping into T happens in the repository, and this
        /// method only returns the resulting sequence.
        /// </summary>
        public async Task<IEnumerable<T>> GetSendRemindersAsync<T>(long fromUserId, bool readReminders, bool unReadReminders, 
            DateTime startDate, DateTime endDate, string title, long pageSize, long pageNumber) where T : class
        {
            return await _reminderRepository.GetSendRemindersAsync<T>(fromUserId, readReminders, unReadReminders,
                startDate, endDate, title, pageSize, pageNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// allNotification is an int passed through as is; this layer gives no meaning to its
        /// values.
        /// </summary>
        public DataTable GetReceivedReminders(long toUserId, bool readReminders, bool unReadReminders
            , string startDate, string endDate, int allNotification, long pageSize, long pageNumber)
        {
            return _reminderRepository.GetReceivedReminders(toUserId, readReminders, unReadReminders
                , startDate, endDate, allNotification, pageSize, pageNumber);
        }

        public async Task<IEnumerable<T>> GetReceivedRemindersAsync<T>(long toUserId, bool readReminders, bool unReadReminders, DateTime startDate, DateTime endDate, int allNotification, long pageSize, long pageNumber) where T : class
        {
            return await _reminderRepository.GetReceivedRemindersAsync<T>(toUserId, readReminders, unReadReminders,
                startDate, endDate, allNotification, pageSize, pageNumber);
        }

        public DataTable GetReminderDetail(Guid reminderId)
        {
            return _reminderRepository.GetReminderDetail(reminderId);
        }

        /// <summary>
        /// Returns a single T for the given Guid. What comes back when no reminder matches depends
        /// on the repository.
        /// </summary>
        public async Task<T> GetReminderDetailAsync<T>(Guid reminderId) where T : class
        {
            return await _reminderRepository.GetReminderDetailAsync<T>(reminderId).ConfigureAwait(false);
        }

        public int UpdateReminderIsRead(Guid reminderId)
        {
            return _reminderRepository.UpdateReminderIsRead(reminderId);
        }

        public async Task<int> UpdateReminderIsReadAsync(Guid reminderId)
        {
            return await _reminderRepository.UpdateReminderIsReadAsync(reminderId).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes both a sender user id and a reminder id, unlike UpdateReminderIsRead, which takes
        /// only the reminder id.
        /// </summary>
        public int UpdateNotificationIsRead(long reminderFromUserId, Guid reminderId)
        {
            return _reminderRepository.UpdateNotificationIsRead(reminderFromUserId, reminderId);
        }

        public async Task<int> UpdateNotificationIsReadAsync(long reminderFromUserId, Guid reminderId)
        {
            return await _reminderRepository.UpdateNotificationIsReadAsync(reminderFromUserId, reminderId).ConfigureAwait(false);
        }

        public DataTable GetNotificationLog(int userId, int userIdTo, string startDate, string endDate)
        {
            return _reminderRepository.GetNotificationLog(userId, userIdTo, startDate, endDate);
        }

        /// <summary>
        /// The async log query takes DateTime bounds while GetNotificationLog takes strings. Both
        /// pass the two user ids through unchanged.
        /// </summary>
        public async Task<IEnumerable<T>> GetNotificationLogAsync<T>(int userId, int userIdTo, DateTime startDate, DateTime endDate) where T : class
        {
            return await _reminderRepository.GetNotificationLogAsync<T>(userId, userIdTo, startDate, endDate).ConfigureAwait(false);
        }

        public int UpdateNotificationLogIsRead(Guid notificationId)
        {
            return _reminderRepository.UpdateNotificationLogIsRead(notificationId);
        }

        /// <summary>
        /// Awaited with ConfigureAwait(false), so the continuation does not return to the caller's
        /// context.
        /// </summary>
        public async Task<int> UpdateNotificationLogIsReadAsync(Guid notificationId)
        {
            return await _reminderRepository.UpdateNotificationLogIsReadAsync(notificationId).ConfigureAwait(false);
        }
    }
}
