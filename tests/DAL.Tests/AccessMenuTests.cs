/*
 * Checks how GetFormRight chooses a right: an Admin call runs no command, and a User call takes
 * its answer from the column of the SP_Access_Menu row that matches the right.
 */
using System.Data;
using SqlServerStandIn;
using Xunit;

namespace DAL.Tests
{
    public class AccessMenuTests : Start
    {
        [Fact]
        public void FormRightComesFromTheUsersAccessMenuRow()
        {
            var accessMenu = Factory.GetDataProvider<AccessMenuDataProvider>();

            // The journal on StandInFactory.Instance is shared by the whole process, so this
            // emptiness check holds only if no command has run before the Admin call.
            Assert.True(accessMenu.GetFormRight("DELETE", "Casting", "Admin", 7));
            Assert.Empty(StandInFactory.Instance.Journal);

            var config = new DataTable();
            config.Columns.Add("code", typeof(string));
            config.Columns.Add("permitir", typeof(bool));
            config.Rows.Add("LYT", true);
            StandInFactory.Instance.Seed("App_Config", config);
            var rights = new DataTable();
            rights.Columns.Add("AccessEdit", typeof(bool));
            rights.Columns.Add("AccessView", typeof(bool));
            rights.Rows.Add(true, false);
            StandInFactory.Instance.Seed("SP_Access_Menu", rights);

            // Lower-case edit gives true from AccessEdit, the only column seeded true, and ID is
            // sent with an empty value.
            Assert.True(accessMenu.GetFormRight("edit", "Casting", "User", 7));
            Assert.Equal(new[] { "Parameter=4", "FormName=Casting", "ID=", "UserId=7", "ICASTLYT_flag=True" }, Inputs(LastCommand));
            // VIEW reads AccessView, which is seeded false, and EXPORT has no column at all, so
            // both give false.
            Assert.False(accessMenu.GetFormRight("VIEW", "Casting", "User", 7));
            Assert.False(accessMenu.GetFormRight("EXPORT", "Casting", "User", 7));
        }
    }
}
