/*
 * Builds parameter lists for the notification, reminder and login-history reports and returns each
 * result as a DataTable from dbContext.GetTabularResult. NotificationLogReport and
 * SP_UserLoginHistory are driven by an @Parameter selector, while the reminder and notification
 * reports take filter values. Some optional filters are left out of the list rather than sent
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Entities;
using DAL.Models;

namespace DAL
{
    class LogRepository : BaseRepository
    {
        public LogRepository(DbContext dbContext) : base(dbContext)
        {
        }
      
        public DataTable GetTitle(Int16 isRemainder)
        {
            var para = new List<Parameter>();
            // Only the value 1 selects 4; any other value, such as 0 or 2, sends 2.
            if (isRemainder == 1)
                para.Add(new Parameter("@Parameter", 4));
            else
                para.Add(new Parameter("@Parameter", 2));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "NotificationLogReport", para);
           
        }

        public DataTable GetRemainder(int userFromId, int userToId, string title, DateTime startDate, DateTime endDate, bool isRead, bool isNoRead)
        {
            var para = new List<Parameter>();
            // A zero user id or a blank title is left out entirely, so the procedure gets no value
            // for it. The date range and both read flags are always sent.
            if (userFromId != 0)
                para.Add(new Parameter("@UserIdFrom", userFromId));

            if (userToId != 0)
                para.Add(new Parameter("@UserIdTo", userToId));

            if (!string.IsNullOrWhiteSpace(title))
                para.Add(new Parameter("@Title", title));


            para.Add(new Parameter("@StartDate", startDate));
            para.Add(new Parameter("@EndDate", endDate));

            // isRead and isNoRead are separate flags, both sent as given, even when both are true
            // or both are false.
            para.Add(new Parameter("@IsRead", isRead));
            para.Add(new Parameter("@IsNotRead", isNoRead));
           
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportReminderLog", para);
        }

        public DataTable GetNotoficationDetails(int userId, string title, DateTime startDate, DateTime endDate, bool isRead, bool isNoRead,int entityId,string plantIdString)
        {
            var para = new List<Parameter>();
        
                // Unlike GetRemainder, the user id is always sent, including zero.
                para.Add(new Parameter("@UserId", userId));

            if (!string.IsNullOrWhiteSpace(title))
                para.Add(new Parameter("@Title", title));


            para.Add(new Parameter("@StartDate", startDate));
            para.Add(new Parameter("@EndDate", endDate));

            para.Add(new Parameter("@IsRead", isRead));
            para.Add(new Parameter("@IsNotRead", isNoRead));
            para.Add(new Parameter("@EntityId", entityId));
            // The plant id string is passed through as one text value, without splitting or
            // checks.
            para.Add(new Parameter("@PlantIdString", plantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ReportNotificationLog", para);
        }


        /// <summary>
        /// Use to Get fill search parameter for SC or Admin with User History details
        /// </summary>
        public DataTable GetUserForUserLogHistory()
        {
            var para = new List<Parameter>();
            // Selector 12 is the only input; no user or date filter is sent.
            para.Add(new Parameter("@Parameter", 12));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_UserLoginHistory", para);
        }

        public DataTable GetUserForSenderConfirmationLog(int userId)
        {
            var para = new List<Parameter>();
            // Uses the same procedure as GetTitle, with selector 9 and the given user id.
            para.Add(new Parameter("@Parameter", 9));
            para.Add(new Parameter("@UserId", userId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "NotificationLogReport", para);

        }
    }
}
