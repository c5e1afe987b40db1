/*
 * Bundles every input a user operation may need: refresh token and token, identity and company,
 * password fields for login and password change, session and force-logout values, plant selection
 * as both a DataTable and a string, and paging and date-range values. Callers fill only what their
 * operation reads, and the rest stay at defaults such as Guid.Empty, DateTime.MinValue, zero or
 * null.
 */
namespace DAL.Models
{
    using System;
    using System.Data;
    /// <summary>
    /// Contract Class to use for operation related to Users
    /// </summary>
    public class UserRequestContext
    {
        public Guid RefreshToken { get; set; }
        public string Token { get; set; }
        public int UserId { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string IpAddress { get; set; }
        public string UserName { get; set; }
        public int CompanyId { get; set; }
        public int IsForceLogout { get; set; }
        public string Password { get; set; }
        public string CompanyCode { get; set; }
        public int UserTypeID { get; set; }
        public string UserType { get; set; }
        /// <summary>
        /// OldPassword, NewPassword and RetypePassword are independent strings, and nothing here
        /// checks that the new and retyped values match.
        /// </summary>
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public string RetypePassword { get; set; }
        public int EntityId { get; set; }
        public int EmpID { get; set; }
        public int DashboardId { get; set; }
        public bool IsInsertOrEdit { get; set; }
        public Guid EquipmentId { get; set; }
        public DataTable dtPlant { get; set; }
        public string PlantIdString { get; set; }
        public string MachineName { get; set; }
        public int LoginHistoryId { get; set; }
        public string ForceLogOutPw { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
    }

}
