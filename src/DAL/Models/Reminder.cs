/*
 * Represents one reminder: its note, the user it is for, the sender, read state, approval markers
 * and audit fields. Dates and times are strings, ProfilePic holds raw image bytes, and ReminderId
 * stays Guid.Empty until set.
 */
namespace DAL.Models
{
    using System;

    public class Reminder
    {
        public Guid ReminderId { get; set; }
        public string ReminderDate { get; set; }
        public string Note { get; set; }
        public long ReminderCreateForUser { get; set; }
        public byte[] ProfilePic { get; set; }
        public long CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public long ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
        public bool IsRead { get; set; }
        public string ReminderTime { get; set; }
        public string ReadOnTime { get; set; }
        public string UserName { get; set; }
        public bool SenderConfirmReq { get; set; }
        public bool IsSenderApproved { get; set; }
    }
}
