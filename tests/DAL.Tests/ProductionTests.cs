using System.Data;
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
            SqlServerStandIn.StandInFactory.Instance.Seed("SP_ElementMaster", elements);

            var result = Factory.GetDataProvider<ProductionDataProvider>().FetchElements();

            Assert.Equal("SP_ElementMaster", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=11" }, Inputs(LastCommand));
            Assert.Equal("C", result.Tables[0].Rows[0]["ElementName"]);
        }

        [Fact]
        public void HeatCodesComeFromProduction()
        {
            var table = Factory.GetDataProvider<ProductionDataProvider>().GetHeatCode();

            Assert.Equal("Production", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=69" }, Inputs(LastCommand));
            Assert.Equal(69, table.Rows[0]["Parameter"]);
        }
    }
}
