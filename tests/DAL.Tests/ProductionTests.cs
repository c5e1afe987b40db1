/*
 * Checks three ProductionDataProvider reads: elements from a seeded SP_ElementMaster, heat codes
 * through the Production procedure, and the schedule balance call. The last one checks only that
 * two neighbouring numeric arguments land in their own parameters and do not swap.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DAL.Tests
{
    public class ProductionTests : Start
    {
        [Fact]
        public void ElementsComeFromElementMaster()
        {
            var elements = new DataTable();
            elements.Columns.Add("ElementName", typeof(string));
            elements.Rows.Add("C");
            // Seeding ties this table to the command text, so the provider gets these rows in
            // place of the default echo row.
            SqlServerStandIn.StandInFactory.Instance.Seed("SP_ElementMaster", elements);

            var result = Factory.GetDataProvider<ProductionDataProvider>().FetchElements();

            Assert.Equal("SP_ElementMaster", LastCommand.CommandText);
            // Parameter 11 is the only input, so FetchElements sends no entity or plant filter.
            Assert.Equal(new[] { "Parameter=11" }, Inputs(LastCommand));
            Assert.Equal("C", result.Tables[0].Rows[0]["ElementName"]);
        }

        [Fact]
        public void HeatCodesComeFromProduction()
        {
            var table = Factory.GetDataProvider<ProductionDataProvider>().GetHeatCode();

            Assert.Equal("Production", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=69" }, Inputs(LastCommand));
            // No seed here, so the first row echoes the inputs; Parameter 69 in the result is the
            // value that was sent.
            Assert.Equal(69, table.Rows[0]["Parameter"]);
        }

        [Fact]
        public void ScheduleBalanceFiltersBySandTypeAndPriorityApart()
        {
            // Among the many arguments, 1 and 2 (the thirteenth and fourteenth) are the ones under
            // test; the rest are defaults.
            Factory.GetDataProvider<ProductionDataProvider>().GetPendingProduction_ScheduleBal(false, false, Guid.Empty, Guid.Empty, 0, null, null, null, Guid.Empty,
                Guid.Empty, Guid.Empty, Guid.Empty, 1, 2, -1, false, true, false, 5, "1", null, DateTime.Today);

            Assert.Equal("ScheduleBalance", LastCommand.CommandText);
            // Filters the inputs down to the Priority and SandType names, so the check holds
            // whatever other parameters are sent or in what order.
            Assert.Equal(new[] { "Priority=1", "SandTypeId=2" }, Inputs(LastCommand).Where(i => i.StartsWith("Priority") || i.StartsWith("SandType")));
        }
    }
}
