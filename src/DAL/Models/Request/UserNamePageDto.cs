/*
 * Links a user name to a page name with a checked flag that starts as false.
 */
namespace DAL.Models.Request
{
    public class UserNamePageDto
    {
        public string UserName { get; set; }
        public string PageName { get; set; }
        public bool IsChecked { get; set; }

    }
}
