/*
 * Checks that GetPatternCustomers sends Parameter 4 to Pattern_Master and gives back the rows
 * seeded for that procedure.
 */
using System;
using System.Data;
using DAL.Models.Request;
using SqlServerStandIn;
using Xunit;

namespace DAL.Tests
{
    public class PatternTests : Start
    {
        [Fact]
        public void CustomersOfAPatternComeFromThePatternMaster()
        {
            var customers = new DataTable();
            customers.Columns.Add("CustomerName", typeof(string));
            customers.Rows.Add("Kirloskar");
            StandInFactory.Instance.Seed("Pattern_Master", customers);
            var pattern = Guid.NewGuid();

            var table = Factory.GetDataProvider<PatternRegisterDataProvider>().GetPatternCustomers(new PatternRegisterRequestContex { PatternId = pattern, IfActive = true });

            Assert.Equal("Pattern_Master", LastCommand.CommandText);
            // The bool IfActive of true appears as 1 in the inputs, while PatternId keeps its Guid
            // text; the order is Parameter, PatternId, IfActive.
            Assert.Equal(new[] { "Parameter=4", "PatternId=" + pattern, "IfActive=1" }, Inputs(LastCommand));
            Assert.Equal("Kirloskar", table.Rows[0]["CustomerName"]);
        }
    }
}
