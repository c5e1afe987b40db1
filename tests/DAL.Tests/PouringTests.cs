using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DAL.DataProviders.ProductionModule;
using DAL.Models.Request;
using Xunit;

namespace DAL.Tests
{
    public class PouringTests : Start
    {
        [Fact]
        public async Task PouringEntryIsSavedWithItsBatchAndMoldTypesAsXml()
        {
            var batch = new DataTable();
            batch.Columns.Add("BatchNo");
            batch.Rows.Add("B-7");
            var moldType = new DataTable();
            moldType.Columns.Add("PouredQty");
            moldType.Rows.Add("12");
            var obj = new PouringRequestContext { BatchId = 7, EntityId = 5, PlantId = 2, MOLDANDPRODUCTION = true };

            var result = await Factory.GetDataProvider<PouringDataProvider>().InsertPouringEntry(obj, new DataTable(), batch, new DataTable(),
                new DataTable(), moldType, null, new DataTable(), null, null);

            var inputs = LastCommand.Parameters.ToDictionary(p => p.Key.TrimStart('@'), p => p.Value);
            Assert.Equal("Manage_PouringEntry", LastCommand.CommandText);
            Assert.Equal(new object[] { 1, 7L, 5, 2 }, new[] { inputs["Parameter"], inputs["batchid"], inputs["EntityId"], inputs["PlantId"] });
            Assert.Contains("<BatchTable>", (string)inputs["BatchTable"]);
            Assert.Contains("<BatchNo>B-7</BatchNo>", (string)inputs["BatchTable"]);
            Assert.Contains("<MoldType>", (string)inputs["MoldTypexml"]);
            Assert.Contains("<PouredQty>12</PouredQty>", (string)inputs["MoldTypexml"]);
            Assert.Equal(LastCommand.Sequence, result);
        }
    }
}
