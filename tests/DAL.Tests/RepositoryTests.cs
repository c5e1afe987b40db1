/*
 * Checks a range of repository-style data providers, each against one procedure or one SQL query.
 * Most tests read the last journal entry for the command text and the ordered "name=value" inputs.
 * The result then shows either the unseeded echo row, a seeded table or the recorded Sequence as
 * return value. One test seeds a plain SQL query and checks how the view names found are split
 * into name and display name.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
using SqlServerStandIn;
using Xunit;

namespace DAL.Tests
{
    public class RepositoryTests : Start
    {
        [Fact]
        public void SeriesTypesComeFromFetchSeriesType()
        {
            // PlantId is a comma-joined string, so "1,2" goes out whole as PlantIdString and is
            // not split into rows.
            var table = Factory.GetDataProvider<SeriesDataProvider>().GetSeriesType(new SeriesTypes { PlantId = "1,2", SeriesType = 3, PageName = "Invoice", IsBlock = true });

            Assert.Equal("FetchSeriesType", LastCommand.CommandText);
            // Booleans are sent in their .NET text form, so IsBlock arrives as "True".
            Assert.Equal(new[] { "PlantIdString=1,2", "SeriesType=3", "ps_PageName=Invoice", "IsBlock=True" }, Inputs(LastCommand));
            Assert.Equal(3, table.Rows[0]["SeriesType"]);
        }

        [Fact]
        public void SignatureDetailsOfAPageComeFromTheSignatureConfiguration()
        {
            var table = Factory.GetDataProvider<SignatureDataProvider>().GetSignatureDetails(4, 5);

            Assert.Equal("SPSignatureConfiguration", LastCommand.CommandText);
            // The call passes page 4 then entity 5, but EntityID is sent before PageId, so the
            // order of the inputs differs from the order of the arguments.
            Assert.Equal(new[] { "Parameter=1", "EntityID=5", "PageId=4" }, Inputs(LastCommand));
            Assert.Equal(4, table.Rows[0]["PageId"]);
        }

        [Fact]
        public void ServiceItemCodeComesFromTheServiceItemMaster()
        {
            var table = Factory.GetDataProvider<ServiceItemDataProvider>().GetServiceItemCode("Fettling", 5);

            Assert.Equal("ServiceItemMasterSP", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=11", "Item=Fettling", "EntityID=5" }, Inputs(LastCommand));
            Assert.Equal("Fettling", table.Rows[0]["Item"]);
        }

        [Fact]
        public async Task CastingSchedulingConfigIsSavedAndItsReturnValueComesBack()
        {
            var casting = Guid.NewGuid();
            // The schedule XML is passed as a ready-made string and is sent as it stands.
            var result = await Factory.GetDataProvider<SchedulePlanningDataProvider>().InsertCastingSchedulingConfig(casting, 2, 40, 5, 7, "<Rows />", 0, true, Guid.Empty, Guid.Empty);

            Assert.Equal("ManageSchedulingPlanning", LastCommand.CommandText);
            // All ten arguments go out in argument order; the Guid.Empty values still appear as
            // parameters and are not dropped.
            Assert.Equal(new[] { "CastingId=" + casting, "MetalId=2", "BatchQty=40", "EntityId=5", "LoggedInUserId=7", "CastingSchedulingXml=<Rows />",
                "CastingSchedulingMstId=0", "IsFromMonthPlanView=True", "MoldLineId=" + Guid.Empty, "PatternId=" + Guid.Empty }, Inputs(LastCommand));
            Assert.Equal(LastCommand.Sequence, result);
        }

        [Fact]
        public void SandTypesComeFromTheSandTypeMaster()
        {
            var table = Factory.GetDataProvider<SandTypeDataProvider>().GetSandType(5, 2);

            Assert.Equal("SandType_Master", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=12", "EntityId=5", "SandTypeId=2" }, Inputs(LastCommand));
            // The echo row returns SandTypeId 2, so the second argument is the sand type and the
            // first is the entity.
            Assert.Equal(2, table.Rows[0]["SandTypeId"]);
        }

        [Fact]
        public void ViewsOfACategoryAreReadFromTheDatabase()
        {
            var names = new DataTable();
            names.Columns.Add("name", typeof(string));
            names.Rows.Add("Contacts:Customer-Supplier");
            // Seeds are keyed by the exact command text, so this SQL must match the query GetViews
            // sends letter for letter.
            StandInFactory.Instance.Seed("SELECT name FROM sys.views WHERE name LIKE @Category ORDER BY name", names);

            var views = Factory.GetDataProvider<SQLDataProvider>().GetViews(SQLViewCategory.Contacts);

            // The category enum becomes a LIKE pattern: its name, a colon, then '%', so only views
            // with that prefix match.
            Assert.Equal(new[] { "Category=Contacts:%" }, Inputs(LastCommand));
            Assert.Equal("Contacts:Customer-Supplier", views.Single().Name);
            // DisplayName is the view name with the "Contacts:" prefix cut off, and Name keeps the
            // full text.
            Assert.Equal("Customer-Supplier", views.Single().DisplayName);
        }

        [Fact]
        public async Task BoxCreationIsSavedAndItsReturnValueComesBack()
        {
            // A default context is enough here; the test looks at which procedure runs and at the
            // return value.
            var result = await Factory.GetDataProvider<BoxCreationDataProvider>().InsertBoxCreationAsync(new BoxCreationContext());

            Assert.Equal("InsertOrUpdateBarcodeGeneration", LastCommand.CommandText);
            // With a default context no input parameters are sent at all.
            Assert.Empty(Inputs(LastCommand));
            Assert.Equal(LastCommand.Sequence, result);
        }

        [Fact]
        public async Task BlockAssemblyChildDataComesBackAsADataSet()
        {
            var data = await Factory.GetDataProvider<BlockAssemblyCreationDataProvider>().GetblockassemblychildDataAsync(new BlockAssemblyCreationContext());

            Assert.Equal("BlockAssemblyCreation_GetblockassemblychildData", LastCommand.CommandText);
            Assert.Empty(Inputs(LastCommand));
            // The unseeded echo row also holds a CommandText column, so the DataSet's first table
            // shows which procedure answered.
            Assert.Equal("BlockAssemblyCreation_GetblockassemblychildData", data.Tables[0].Rows[0]["CommandText"]);
        }

        [Fact]
        public void TransferToMachineShopDataOfADispatchComesBack()
        {
            var table = Factory.GetDataProvider<DeliveryChallanDataProvider>().GetTransferToMachineShopData(9);

            Assert.Equal("TransferToMachineShopDept", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=2", "DispatchID=9" }, Inputs(LastCommand));
            // DispatchID 9 in the echo row proves that the argument reached the procedure.
            Assert.Equal(9, table.Rows[0]["DispatchID"]);
        }

        [Fact]
        public async Task RejectionReworkProcessComesFromTheStockTransfer()
        {
            var process = Guid.NewGuid();
            var table = await Factory.GetDataProvider<InhouseProcessPerformDataProvider>().GetRejectionReworkProcess(new InhouseProcessPerformRequestContext { ProcessId = process, EntityId = 5, PlantId = 1 });

            Assert.Equal("InHouseProcess_stockTransfer", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=49", "ProcessID=" + process, "EntityID=5", "PlantId=1" }, Inputs(LastCommand));
            // The echo row keeps the Guid type, so comparing it with the Guid itself succeeds.
            Assert.Equal(process, table.Rows[0]["ProcessID"]);
        }
    }
}
