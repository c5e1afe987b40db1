/*
 * Wraps reminder and notification stored procedures: every method builds a fresh list of named
 * parameters and hands it, with a procedure name, to the dbContext inherited from BaseRepository.
 * Most calls go to App_ManageReminder, where the @P_Parameter value picks the operation: 1
 * inserts, 2 lists sent reminders, 3 lists received ones, 4 fetches one, and 5 and 6 mark items
 * read. MarkNotificationAsRead and NotificationLogReport are called with their own parameter
 * names. Each operation has a synchronous form returning a DataTable or int and an async form
 * mapping rows to a caller-chosen T, with no state shared between calls.
 */
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Class for ReminderRepository
    /// </summary>
    internal class ReminderRepository : BaseRepository
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        public ReminderRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Insert reminder
        /// </summary>
        /// <param name="reminder">reminder</param>
        /// <returns>rows affected</returns>
        public int InsertReminder(Reminder reminder)
        {
            // Builds the parameters for operation 1 and reads the result back through the
            // @ReturnValue parameter added last, so the int returned is the procedure's return
            // code.
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 1));
            // Date and time are sent as two separate DateTime values, each passed through
            // Convert.ToDateTime, so the model values must be convertible to a date or the call
            // fails before the database is reached.
            paremeters.Add(new Parameter("@P_ReminderDate", Convert.ToDateTime(reminder.ReminderDate)));
            paremeters.Add(new Parameter("@P_ReminderTime", Convert.ToDateTime(reminder.ReminderTime)));
            paremeters.Add(new Parameter("@P_Note", reminder.Note));
            paremeters.Add(new Parameter("@P_ReminderCreateForUser", reminder.ReminderCreateForUser));
            paremeters.Add(new Parameter("@P_CreatedBy", reminder.CreatedBy));
            // The model supplies only who created and modified the reminder; both timestamps are
            // taken from the local clock here, at the moment the parameters are built.
            paremeters.Add(new Parameter("@P_CreatedOn", DateTime.Now));
            paremeters.Add(new Parameter("@P_ModifiedBy", reminder.ModifiedBy));
            paremeters.Add(new Parameter("@P_ModifiedOn", DateTime.Now));
            paremeters.Add(new Parameter("@P_SenderConfirmReq", reminder.SenderConfirmReq));
            paremeters.Add(new Parameter("@P_IsSenderApproved", reminder.IsSenderApproved));
            // Without this return-value parameter in the list, GetResultFromReturnParameter would
            // have no value to read back.
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageReminder", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Insert Reminder Async
        /// </summary>
        /// <param name="reminder">Reminder</param>
        /// <returns>rows affected</returns>
        public async Task<int> InsertReminderAsync(Reminder reminder)
        {
            // Same values as InsertReminder, but no @ReturnValue is added, so the result is
            // whatever InsertAsync reports rather than the procedure's return code; the two forms
            // need not return the same number for the same insert.
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@P_Parameter", 1));
            paremeters.Add(new Parameter("@P_ReminderDate", Convert.ToDateTime(reminder.ReminderDate)));
            paremeters.Add(new Parameter("@P_ReminderTime", Convert.ToDateTime(reminder.ReminderTime)));
            paremeters.Add(new Parameter("@P_Note", reminder.Note));
            paremeters.Add(new Parameter("@P_ReminderCreateForUser", reminder.ReminderCreateForUser));
            paremeters.Add(new Parameter("@P_CreatedBy", reminder.CreatedBy));
            paremeters.Add(new Parameter("@P_CreatedOn", DateTime.Now));
            paremeters.Add(new Parameter("@P_ModifiedBy", reminder.ModifiedBy));
            paremeters.Add(new Parameter("@P_ModifiedOn", DateTime.Now));
            paremeters.Add(new Parameter("@P_SenderConfirmReq", reminder.SenderConfirmReq));
            paremeters.Add(new Parameter("@P_IsSenderApproved", reminder.IsSenderApproved));

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await dbContext.InsertAsync("App_ManageReminder", paremeters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }

        /// <summary>
        /// Get Sent reminders
        /// </summary>
        /// <param name="fromUserId">reminderFrom</param>
        /// <param name="readReminders">readReminders</param>
        /// <param name="unReadReminders">unReadReminders</param>
        /// <param name="startDate">startDate</param>
        /// <param name="endDate">endDate</param>
        /// <param name="title">title</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageNumber">pageNumber</param>
        /// <returns></returns>
        public DataTable GetSendReminders(long fromUserId, bool readReminders, bool unReadReminders,
            string startDate, string endDate, string title, long pageSize, long pageNumber)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Operation 2 lists reminders sent by fromUserId; @P_UserIdTo is always sent as 0.
            paremeters.Add(new Parameter("@P_Parameter", 2));
            paremeters.Add(new Parameter("@P_UserIdFrom", fromUserId));
            paremeters.Add(new Parameter("@P_UserIdTo", 0));
            // The title filter is sent only when it has non-whitespace text; for null, empty or
            // blank titles the parameter is left out entirely. The title itself goes in untrimmed.
            if ((title != null) && (title.Trim() != ""))
            paremeters.Add(new Parameter("@P_Title", title));
            // Dates arrive as strings: Convert.ToDateTime turns null into DateTime.MinValue and
            // throws FormatException on text that is not a date, so a null bound is sent as the
            // minimum date.
            paremeters.Add(new Parameter("@P_StartDate", Convert.ToDateTime(startDate)));
            paremeters.Add(new Parameter("@P_EndDate", Convert.ToDateTime(endDate)));
            // Maps the two flags to one @P_IsRead code: both gives 2, read only gives 1, unread
            // only gives 0, neither gives 3. The four branches cover every combination, so exactly
            // one code is always sent; for example readReminders true and unReadReminders false
            // gives 1. On bools, & and && give the same result here.
            if (readReminders & unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 2));
            else if (readReminders && !unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 1));
            else if (!readReminders & unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 0));
            else if (!readReminders && !unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 3));
            // Paging values are passed through without range checks, so zero or negative values
            // reach the procedure as given.
            paremeters.Add(new Parameter("@P_PageNumber", pageNumber));
            paremeters.Add(new Parameter("@P_PageSize", pageSize));

            // Whatever result set operation 2 produces comes back as a DataTable.
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure,
                "App_ManageReminder", paremeters);
        }

        /// <summary>
        /// Get Send Reminders async
        /// </summary>
        /// <typeparam name="T">reminder Object</typeparam>
        /// <param name="fromUserId">reminderFrom</param>
        /// <param name="readReminders">readReminders</param>
        /// <param name="unReadReminders">unReadReminders</param>
        /// <param name="startDate">startDate</param>
        /// <param name="endDate">endDate</param>
        /// <param name="title">title</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageNumber">pageNumber</param>
        /// <returns>reminder object</returns>
        public async Task<IEnumerable<T>> GetSendRemindersAsync<T>(long fromUserId, bool readReminders, bool unReadReminders,
            DateTime startDate, DateTime endDate, string title, long pageSize, long pageNumber) where T : class
        {
            // Same parameters as GetSendReminders, but the dates are already DateTime, so no
            // string parsing or null-to-MinValue conversion happens here.
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@P_Parameter", 2));
            parameters.Add(new Parameter("@P_UserIdFrom", fromUserId));
            parameters.Add(new Parameter("@P_UserIdTo", 0));
            if ((title != null) && (title.Trim() != ""))
                parameters.Add(new Parameter("@P_Title", title));
            parameters.Add(new Parameter("@P_StartDate", startDate));
            parameters.Add(new Parameter("@P_EndDate", endDate));
            // Same read-state codes as the synchronous version; the two mappings have to be kept
            // in step.
            if (readReminders & unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 2));
            else if (readReminders && !unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 1));
            else if (!readReminders & unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 0));
            else if (!readReminders && !unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 3));
            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));

            // GetAllAsync maps each returned row to T and returns the sequence.
            return await dbContext.GetAllAsync<T>("App_ManageReminder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Get Received Reminder
        /// </summary>
        /// <param name="toUserId"></param>
        /// <param name="readReminders"></param>
        /// <param name="unReadReminders"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="allNotification"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public DataTable GetReceivedReminders(long toUserId, bool readReminders, bool unReadReminders,
            string startDate, string endDate, int allNotification, long pageSize, long pageNumber)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Operation 3 lists reminders received by toUserId, matched through
            // @P_ReminderCreateForUser, the same parameter the insert uses for the recipient.
            paremeters.Add(new Parameter("@P_Parameter", 3));
            paremeters.Add(new Parameter("@P_ReminderCreateForUser", toUserId));

            // Same four-way read-state code as for sent reminders: both 2, read only 1, unread
            // only 0, neither 3.
            if (readReminders & unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 2));
            else if (readReminders && !unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 1));
            else if (!readReminders & unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 0));
            else if (!readReminders && !unReadReminders)
                paremeters.Add(new Parameter("@P_IsRead", 3));

            // String dates are converted as in GetSendReminders: null becomes DateTime.MinValue
            // and unparseable text throws.
            paremeters.Add(new Parameter("@P_StartDate", Convert.ToDateTime(startDate)));
            paremeters.Add(new Parameter("@P_EndDate", Convert.ToDateTime(endDate)));
            // @P_CreatedBy is always sent as 0.
            paremeters.Add(new Parameter("@P_CreatedBy", 0));
            // @AllNotification has no P_ prefix unlike its neighbours; the name must match the
            // procedure's parameter exactly, and the caller's int is passed as given.
            paremeters.Add(new Parameter("@AllNotification", allNotification));
            paremeters.Add(new Parameter("@P_PageNumber", pageNumber));
            paremeters.Add(new Parameter("@P_PageSize", pageSize));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure,
                "App_ManageReminder", paremeters);
        }

        /// <summary>
        /// Get Received Reminders Async
        /// </summary>
        /// <typeparam name="T">reminder object</typeparam>
        /// <param name="toUserId"></param>
        /// <param name="readReminders"></param>
        /// <param name="unReadReminders"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="allNotification"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <returns>reminder object</returns>
        public async Task<IEnumerable<T>> GetReceivedRemindersAsync<T>(long toUserId, bool readReminders, bool unReadReminders,
            DateTime startDate, DateTime endDate, int allNotification, long pageSize, long pageNumber) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();

            // Same operation 3 parameters as GetReceivedReminders, with dates already typed as
            // DateTime.
            parameters.Add(new Parameter("@P_Parameter", 3));
            parameters.Add(new Parameter("@P_ReminderCreateForUser", toUserId));
            if (readReminders & unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 2));
            else if (readReminders && !unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 1));
            else if (!readReminders & unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 0));
            else if (!readReminders && !unReadReminders)
                parameters.Add(new Parameter("@P_IsRead", 3));

            parameters.Add(new Parameter("@P_StartDate", startDate));
            parameters.Add(new Parameter("@P_EndDate", endDate));
            parameters.Add(new Parameter("@P_CreatedBy", 0));
            parameters.Add(new Parameter("@AllNotification", allNotification));

            parameters.Add(new Parameter("@P_PageNumber", pageNumber));
            parameters.Add(new Parameter("@P_PageSize", pageSize));

            // Rows are mapped to T by GetAllAsync.
            return await dbContext.GetAllAsync<T>("App_ManageReminder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Get Reminder Detail
        /// </summary>
        /// <param name="reminderId"></param>
        /// <returns></returns>
        public DataTable GetReminderDetail(Guid reminderId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Operation 4 looks up a single reminder by its Guid and returns the result set as a
            // DataTable.
            paremeters.Add(new Parameter("@P_Parameter", 4));
            paremeters.Add(new Parameter("@P_ReminderId", reminderId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure,
                "App_ManageReminder", paremeters);
        }

        /// <summary>
        /// Get Reminder Detail Async
        /// </summary>
        /// <typeparam name="T">reminder object</typeparam>
        /// <param name="reminderId"></param>
        /// <returns></returns>
        public async Task<T> GetReminderDetailAsync<T>(Guid reminderId) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@P_Parameter", 4));
            parameters.Add(new Parameter("@P_ReminderId", reminderId));
            // GetAsync returns a single T rather than a sequence, unlike the list methods.
            return await dbContext.GetAsync<T>("App_ManageReminder", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Update Reminder Is Read
        /// </summary>
        /// <param name="reminderId"></param>
        /// <returns></returns>
        public int UpdateReminderIsRead(Guid reminderId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Operation 5 marks one reminder read; this form returns the procedure's return code
            // through @ReturnValue.
            paremeters.Add(new Parameter("@P_Parameter", 5));
            paremeters.Add(new Parameter("@P_ReminderId", reminderId));
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageReminder", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Update Reminder Is Read Async
        /// </summary>
        /// <param name="reminderId"></param>
        /// <returns></returns>
        public async Task<int> UpdateReminderIsReadAsync(Guid reminderId)
        {
            List<Parameter> parameters = new List<Parameter>();

            // No @ReturnValue here, so the result comes from UpdateAsync rather than from the
            // procedure's return code.
            parameters.Add(new Parameter("@P_Parameter", 5));
            parameters.Add(new Parameter("@P_ReminderId", reminderId));
            return await dbContext.UpdateAsync("App_ManageReminder", parameters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }

        /// <summary>
        /// Update Notification Is Read
        /// </summary>
        /// <param name="reminderFromUserId"></param>
        /// <param name="reminderId"></param>
        /// <returns></returns>
        public int UpdateNotificationIsRead(long reminderFromUserId, Guid reminderId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Calls the separate MarkNotificationAsRead procedure with unprefixed names: the user
            // id goes in as @UserId and the reminder's Guid as @NotificationId.
            paremeters.Add(new Parameter("@UserId", reminderFromUserId));
            paremeters.Add(new Parameter("@NotificationId", reminderId));

            // The int returned is the procedure's return code read from this parameter.
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("MarkNotificationAsRead", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Update Notification Is Read Async
        /// </summary>
        /// <param name="reminderFromUserId"></param>
        /// <param name="reminderId"></param>
        /// <returns></returns>
        public async Task<int> UpdateNotificationIsReadAsync(long reminderFromUserId, Guid reminderId)
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new Parameter("@UserId", reminderFromUserId));
            // Same two values as the synchronous form, but the result is what UpdateAsync reports,
            // since no return-value parameter is added.
            parameters.Add(new Parameter("@NotificationId", reminderId));

            return await dbContext.UpdateAsync("MarkNotificationAsRead", parameters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }


        /// <summary>
        /// Get Notification Log
        /// </summary>
        /// <returns></returns>
        public DataTable GetNotificationLog(int userId, int userIdTo, string startDate, string endDate)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // NotificationLogReport takes @Parameter, not @P_Parameter, with value 8; that name
            // and code belong to this procedure, not to App_ManageReminder's operation codes.
            paremeters.Add(new Parameter("@Parameter", 8));
            paremeters.Add(new Parameter("@UserId", userId));
            // A userIdTo of 0 means no recipient filter: the parameter is left out rather than
            // sent as 0.
            if (userIdTo != 0)
                paremeters.Add(new Parameter("@UserIdTo", userIdTo));
            // Null date strings become DateTime.MinValue and unparseable ones throw
            // FormatException before the call.
            paremeters.Add(new Parameter("@StartDate", Convert.ToDateTime(startDate)));
            paremeters.Add(new Parameter("@EndDate", Convert.ToDateTime(endDate)));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure,
                "NotificationLogReport", paremeters);
        }

        /// <summary>
        /// Get Notification Log Async
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<T>> GetNotificationLogAsync<T>(int userId, int userIdTo, DateTime startDate,
            DateTime endDate) where T : class
        {
            List<Parameter> parameters = new List<Parameter>();

            // Same report parameters as GetNotificationLog, including the @Parameter name and code
            // 8.
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@UserId", userId));
            // As in the synchronous form, 0 leaves @UserIdTo out of the list.
            if (userIdTo != 0)
                parameters.Add(new Parameter("@UserIdTo", userIdTo));
            // Dates are already DateTime, so they are sent without conversion.
            parameters.Add(new Parameter("@StartDate", startDate));
            parameters.Add(new Parameter("@EndDate", endDate));

            // Each report row is mapped to T by GetAllAsync.
            return await dbContext.GetAllAsync<T>("NotificationLogReport", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
        }

        /// <summary>
        /// Update Notification Log Is Read
        /// </summary>
        /// <param name="notificationId"></param>
        /// <returns></returns>
        public int UpdateNotificationLogIsRead(Guid notificationId)
        {
            List<Parameter> paremeters = new List<Parameter>();

            // Operation 6 on App_ManageReminder marks a notification log entry read, keyed by @ID
            // rather than @P_ReminderId.
            paremeters.Add(new Parameter("@P_Parameter", 6));
            paremeters.Add(new Parameter("@ID", notificationId));

            // The int returned is the procedure's return code read through this parameter.
            paremeters.Add(new Parameter { ParameterName = "@ReturnValue", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("App_ManageReminder", paremeters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Update Notification Log Is Read Async
        /// </summary>
        /// <param name="notificationId"></param>
        /// <returns></returns>
        public async Task<int> UpdateNotificationLogIsReadAsync(Guid notificationId)
        {
            List<Parameter> parameters = new List<Parameter>();

            // Same operation 6 parameters, but the result is what UpdateAsync reports, since no
            // @ReturnValue parameter is added.
            parameters.Add(new Parameter("@P_Parameter", 6));
            parameters.Add(new Parameter("@ID", notificationId));
            return await dbContext.UpdateAsync("App_ManageReminder", parameters, CommandType.StoredProcedure, "").ConfigureAwait(false);
        }
    }
}
