/*
 * Forwards notification, reminder and log-history queries to LogRepository and returns its
 * DataTables.
 */
using System;
using System.Data;

namespace DAL
{
    public sealed class LogDataProvider : BaseDataProvider
    {
        private LogRepository logRepository;

        internal LogDataProvider(LogRepository logRepository)
        {
            this.logRepository = logRepository;
        }

        /// <summary>
        /// isRemainder is a short, not a bool, and the caller's value goes to the repository as is.
        /// </summary>
        public DataTable GetTitle(short isRemainder)
        {
            return logRepository.GetTitle(isRemainder);
        }

        /// <summary>
        /// isRead and isNoRead are forwarded as two independent flags along with the date range.
        /// How they combine is decided in the repository.
        /// </summary>
        public DataTable GetRemainder(int userFromId, int userToId, string title, DateTime startDate, DateTime endDate, bool isRead, bool isNoRead)
        {
            return logRepository.GetRemainder(userFromId, userToId, title, startDate, endDate, isRead, isNoRead);
        }
        /// <summary>
        /// Also scoped by entity and by plantIdString, which is passed on as a single string.
        /// </summary>
        public DataTable GetNotoficationDetails(int userId, string title, DateTime startDate, DateTime endDate, bool isRead, bool isNoRead, int entityId, string plantIdString)
        {
            return logRepository.GetNotoficationDetails(userId, title, startDate, endDate, isRead, isNoRead, entityId, plantIdString);
        }

        public DataTable GetUserForUserLogHistory()
        {
            return logRepository.GetUserForUserLogHistory();
        }

        public DataTable GetUserForSenderConfirmationLog(int userId)
        {
            return logRepository.GetUserForSenderConfirmationLog(userId);
        }
    }
}
