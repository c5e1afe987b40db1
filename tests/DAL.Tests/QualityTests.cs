/*
 * Checks that fetching the heat record of a mechanical entry sends batch, page name and mechanical
 * id to HeatProperties.
 */
using System.Threading.Tasks;
using DAL.Models.Request;
using Xunit;

namespace DAL.Tests
{
    public class QualityTests : Start
    {
        [Fact]
        public async Task HeatRecordOfAMechanicalEntryIsFetchedByBatchAndMechanicalId()
        {
            var table = await Factory.GetDataProvider<HeatPropertiesDataProvider>().FetchHeatRecord(new HeatPropertiesRequestContext { BATCHID = 7, PAGENAME = "Mechanical", MECHID = 3 });

            Assert.Equal("HeatProperties", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=17", "BatchID=7", "PageName=Mechanical", "MechID=3" }, Inputs(LastCommand));
            // The unseeded echo row carries MechID 3, which proves the id reached the procedure.
            Assert.Equal(3, table.Rows[0]["MechID"]);
        }
    }
}
