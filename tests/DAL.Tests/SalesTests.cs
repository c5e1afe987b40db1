/*
 * Checks that the invoice report sends its named inputs to InvoiceReport and gives back the
 * procedure's return value as a string.
 */
using Xunit;

namespace DAL.Tests
{
    public class SalesTests : Start
    {
        [Fact]
        public void InvoiceReportGivesBackTheReturnValueAsText()
        {
            var result = Factory.GetDataProvider<SalesDataProvider>().Fetch_InvoiceReport(5, 9, true, true, false);

            Assert.Equal("InvoiceReport", LastCommand.CommandText);
            Assert.Equal(new[] { "Dispatch_ID=9", "EntityID=5", "CastCodeEnabled=True", "HeatNoEnabled=False", "BatchNoEnabled=False" }, Inputs(LastCommand));
            // The method returns text, so the Sequence return value is compared in its ToString
            // form.
            Assert.Equal(LastCommand.Sequence.ToString(), result);
        }
    }
}
