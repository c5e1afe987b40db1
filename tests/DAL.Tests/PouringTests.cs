/*
 * Checks how PouringDataProvider sends its calls to the database, read back from the journal of
 * recorded commands. The tests cover saving a pouring entry with its DataTables turned into XML
 * parameters, reading the BOQ of a casting, and keeping a reason text that holds an angle bracket
 * as well-formed XML. Each test reads only the last journal entry, so every test makes its
 * provider call just before its asserts.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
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
            // The flags and ids set here are the only context the call needs; the two null
            // arguments are optional tables left out.
            var obj = new PouringRequestContext { BatchId = 7, EntityId = 5, PlantId = 2, MOLDANDPRODUCTION = true };

            var result = await Factory.GetDataProvider<PouringDataProvider>().InsertPouringEntry(obj, new DataTable(), batch, new DataTable(),
                new DataTable(), moldType, null, new DataTable(), null, null);

            // Strips the '@' so the keys match whether or not the provider prefixes its names;
            // ToDictionary would throw if a name were sent twice.
            var inputs = LastCommand.Parameters.ToDictionary(p => p.Key.TrimStart('@'), p => p.Value);
            Assert.Equal("Manage_PouringEntry", LastCommand.CommandText);
            // Compares boxed values by type, so batchid must arrive as a long (7L); an int 7 would
            // fail the check.
            Assert.Equal(new object[] { 1, 7L, 5, 2 }, new[] { inputs["Parameter"], inputs["batchid"], inputs["EntityId"], inputs["PlantId"] });
            // Each table is wrapped in its own element: the batch rows under BatchTable, the mold
            // type rows under MoldType, each column as a child element.
            Assert.Contains("<BatchTable>", (string)inputs["BatchTable"]);
            Assert.Contains("<BatchNo>B-7</BatchNo>", (string)inputs["BatchTable"]);
            Assert.Contains("<MoldType>", (string)inputs["MoldTypexml"]);
            Assert.Contains("<PouredQty>12</PouredQty>", (string)inputs["MoldTypexml"]);
            // With no seeded answer, a return-value call gives back the journal entry's Sequence,
            // so this proves the number is passed through untouched.
            Assert.Equal(LastCommand.Sequence, result);
        }

        [Fact]
        public async Task BoqOfACastingWithNoBatchIsRead()
        {
            // The id list entry ",C1" reaches the procedure as "C1", so the leading comma is
            // trimmed before sending.
            var table = await Factory.GetDataProvider<PouringDataProvider>().GetBOQByCastingID(new List<object> { ",C1" }, new PouringRequestContext { EntityId = 5 });

            Assert.Equal("APP_BOQ", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=1", "CastingIdString=C1", "EntityId=5" }, Inputs(LastCommand));
            // An unseeded query answers with one row that echoes its inputs, so CastingIdString in
            // the result proves the value reached the procedure.
            Assert.Equal("C1", table.Rows[0]["CastingIdString"]);
        }

        [Fact]
        public async Task DelayReasonWithAnAngleBracketReachesTheProcedureAsWellFormedXml()
        {
            var reasons = new DataTable();
            reasons.Columns.Add("Reason");
            // The '<' must be escaped when the table is written as XML; otherwise XDocument.Parse
            // below throws.
            reasons.Rows.Add("Ladle < 1 t");
            var obj = new PouringRequestContext { BatchId = 7, EntityId = 5, PlantId = 2, MOLDANDPRODUCTION = true };

            await Factory.GetDataProvider<PouringDataProvider>().InsertPouringEntry(obj, new DataTable(), new DataTable(), new DataTable(),
                new DataTable(), new DataTable(), reasons, new DataTable(), null, null);

            var xml = (string)LastCommand.Parameters.Single(p => p.Key.TrimStart('@') == "PlanningReasonDelayXML").Value;
            // Parsing the sent text and reading back "Ladle < 1 t" shows that the escape
            // round-trips to the exact original value.
            Assert.Equal("Ladle < 1 t", XDocument.Parse(xml).Descendants("Reason").Single().Value);
        }
    }
}
