/*
 * Checks both kinds of call through the factory and the recorded connection. A table read returns
 * the echo row of its inputs until that command text is seeded, and after seeding it returns the
 * seeded rows. A return-value call gives back the Sequence number that the journal recorded for
 * it.
 */
using System;
using System.Data;
using Xunit;

namespace DAL.Tests
{
    public class StartTests : Start
    {
        [Fact]
        public void DataProviderCallReachesTheServerAndItsAnswerComesBack()
        {
            var table = Factory.GetDataProvider<MetalDataProvider>().GetMetalName(5);

            Assert.Equal("FetchMetalName", LastCommand.CommandText);
            Assert.Equal(new[] { "entityId=5" }, Inputs(LastCommand));
            // Before any seed, the answer is a single row echoing the inputs, so entityId 5 comes
            // back.
            Assert.Equal(5, table.Rows[0]["entityId"]);

            var metals = new DataTable();
            metals.Columns.Add("MetalName", typeof(string));
            metals.Rows.Add("CI FG 260");
            // Seeding inside the test changes only later calls; the first call above has already
            // read its echo row.
            SqlServerStandIn.StandInFactory.Instance.Seed("FetchMetalName", metals);

            // A fresh provider from the factory sees the seed, since seeds live on the shared
            // factory instance, not on the provider.
            table = Factory.GetDataProvider<MetalDataProvider>().GetMetalName(5);
            Assert.Equal("CI FG 260", table.Rows[0]["MetalName"]);
        }

        [Fact]
        public void ReturnValueCallGivesBackWhatTheServerReturned()
        {
            var result = Factory.GetDataProvider<ReceiptDataProvider>().DeleteReceipt(7, 1, Guid.Empty, Guid.Empty, 100, "Receipt");

            Assert.Equal("ManageAccountingMaster", LastCommand.CommandText);
            Assert.Equal(LastCommand.Sequence, result);
            // Contains is used because only the AccountingId input matters here, not the full list
            // or its order.
            Assert.Contains("AccountingId=7", Inputs(LastCommand));
        }
    }
}
