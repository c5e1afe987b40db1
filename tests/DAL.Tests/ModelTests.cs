/*
 * Checks how PlanningDataProvider maps a request context to inputs and how WhatsappAPIDataProvider
 * inserts, reads and checks keys: input names and order, rows read back, and an insert that gives
 * false when the row count is zero.
 */
using System;
using System.Data;
using System.Linq;
using Dal.Models.Request;
using SqlServerStandIn;
using Xunit;

namespace DAL.Tests
{
    public class ModelTests : Start
    {
        [Fact]
        public void MoldPlanningReportTakesTheRequestContext()
        {
            var context = new PlanningRequestContext
            {
                StartDate = new DateTime(2024, 4, 1), EndDate = new DateTime(2024, 4, 30), PrintOrderNo = true,
                EntityId = 1, PlantId = 2, ReportType = 1, ProcessEntryStartFromMolding = true
            };

            var table = Factory.GetDataProvider<PlanningDataProvider>().GetMoldCorePlanningReportDetails(context);

            Assert.Equal("MoldPlanningReport", LastCommand.CommandText);
            // StartDate and EndDate go in as Date and ToDate; ReportType is set but not sent, and
            // SinglePieceCastingTraceability, which is never set, is sent as False.
            Assert.Equal(new[] { "Date=" + context.StartDate, "ToDate=" + context.EndDate, "PrintOrderNo=True", "EntityId=1", "PlantId=2",
                "ProcessEntryStartFromMolding=True", "SinglePieceCastingTraceability=False" }, Inputs(LastCommand));
            Assert.Equal(2, table.Rows[0]["PlantId"]);
        }

        [Fact]
        public void WhatsappScheduleIsInsertedAsAnEntity()
        {
            var inserted = Factory.GetDataProvider<WhatsappAPIDataProvider>().CreateWhatsappSchedule("0 8 * * *", 4, 1).Result;
            // The INSERT is taken as the first journal entry, which holds only if the journal was
            // empty when the test began.
            var insert = StandInFactory.Instance.Journal.First();

            Assert.Equal("INSERT INTO WhatsappSchedules ([EntityId], [WhatsappConfigID], [ScheduleTemplate], [CreatedOn], [ModifiedOn]) VALUES (@EntityId, @WhatsappConfigID, @ScheduleTemplate, @CreatedOn, @ModifiedOn)", insert.CommandText);
            // Subset requires only that these three pairs be among the inputs, so the CreatedOn
            // and ModifiedOn values are left unchecked.
            Assert.Subset(Inputs(insert).ToHashSet(), new[] { "EntityId=1", "WhatsappConfigID=4", "ScheduleTemplate=0 8 * * *" }.ToHashSet());
            Assert.True(inserted);
        }

        [Fact]
        public void InsertThatAffectsNoRowIsRolledBack()
        {
            var rowCount = new DataTable();
            rowCount.Columns.Add("RowCount", typeof(int));
            rowCount.Rows.Add(0);
            // A seeded row count of 0 makes the insert give false, and no INSERT may remain in the
            // journal; the journal loses entries only through ClearJournal or a Rollback, which
            // drops every entry of its transaction.
            StandInFactory.Instance.Seed("SELECT @@ROWCOUNT", rowCount);

            var inserted = Factory.GetDataProvider<WhatsappAPIDataProvider>().CreateWhatsappSchedule("0 8 * * *", 4, 1).Result;

            Assert.False(inserted);
            Assert.DoesNotContain(StandInFactory.Instance.Journal, entry => entry.CommandText.StartsWith("INSERT"));
        }

        [Fact]
        public void YesterdaysProductionGivesBackTheProceduresRows()
        {
            var production = new DataTable();
            production.Columns.Add("CastingName", typeof(string));
            production.Rows.Add("Hub");
            StandInFactory.Instance.Seed("YesterdayProduction_WA", production);

            var table = Factory.GetDataProvider<WhatsappAPIDataProvider>().YesterdaysProduction(1).Result;

            // The procedure takes only EntityId, with no @Parameter number.
            Assert.Equal(new[] { "EntityId=1" }, Inputs(LastCommand));
            Assert.Equal("Hub", table.Rows[0]["CastingName"]);
        }

        [Fact]
        public void LicenceKeyCheckIsRefusedWhateverTheKey()
        {
            var licence = new DataTable();
            licence.Columns.Add("IsValid", typeof(bool));
            licence.Rows.Add(true);
            StandInFactory.Instance.Seed("ManageWhatsappLicenceConfig", licence);

            var table = Factory.GetDataProvider<WhatsappAPIDataProvider>().CheckLicenceKey("ANY-KEY", 1).Result;

            // The key and EntityId reach the procedure, yet the table given back is empty even
            // though a row is seeded for it.
            Assert.Equal(new[] { "Parameter=2", "EntityId=1", "LicenceKey=ANY-KEY" }, Inputs(LastCommand));
            Assert.Empty(table.Rows);
        }
    }
}
