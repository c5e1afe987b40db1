/*
 * Each test calls one data provider method with nothing seeded and checks the last journal entry:
 * its procedure name, its @Parameter number first among the inputs, and a value that the answer
 * echoes back from those inputs.
 */
using System;
using System.Threading.Tasks;
using DAL.Models.Request;
using Xunit;

namespace DAL.Tests
{
    public class ConstantTests : Start
    {
        [Fact]
        public async Task MethodGivesTheCycleNamesNumberOfSpHeatTreatmentCycle()
        {
            // With no seed for Sp_HeatTreatmentCycle, the row read back carries the MetalId of 5
            // that went in.
            var table = await Factory.GetDataProvider<TestCertificateDataProvider>().Fetch_CycleName_IDAsync(new TestCertificateRequestContext { MetalId = 5 });

            Assert.Equal("Sp_HeatTreatmentCycle", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=8", "MetalId=5" }, Inputs(LastCommand));
            Assert.Equal(5, table.Rows[0]["MetalId"]);
        }

        [Fact]
        public async Task SPParametersGivesTheItemNumberOfMaterialSampleInspection()
        {
            var itemId = Guid.NewGuid();
            // UserType is set to Admin, but the exact input list shows that only Parameter and
            // PurchaseItemId reach the command.
            var table = await Factory.GetDataProvider<MaterialForwadingNoteRegisterDataProvider>().GetItemCodeItemNameMaterialIssue(new MaterialForwadingNoteRegisterRequestContext { PurchaseItemId = itemId, UserType = "Admin" });

            Assert.Equal("MaterialSampleInspection", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=1", "PurchaseItemId=" + itemId }, Inputs(LastCommand));
            Assert.Equal(itemId, table.Rows[0]["PurchaseItemId"]);
        }

        [Fact]
        public void StoredProceduresNamesTheInHouseProcessStockTransferProcedure()
        {
            var table = Factory.GetDataProvider<ProcessDataProvider>().GetAllCompletedInspectionProcess(1);

            Assert.Equal("InHouseProcess_stockTransfer", LastCommand.CommandText);
            // The int argument 1 of GetAllCompletedInspectionProcess is sent as IsMachineShop.
            Assert.Equal(new[] { "Parameter=38", "IsMachineShop=1" }, Inputs(LastCommand));
            Assert.Equal(1, table.Rows[0]["IsMachineShop"]);
        }

        [Fact]
        public async Task StoreProcedureNamesAndSPTypeGiveTheMoldInwardGrid()
        {
            var table = await Factory.GetDataProvider<InterplantMoldInwardRegisterDataProvider>().GetMoldInwardGrid(new InterplantMoldInwardRequestContext { PageNumber = 1, PageSize = 20, EntityID = 2, PlantIdString = "1,2" });

            Assert.Equal("Mold_Inward_Register", LastCommand.CommandText);
            // Only the first input and EntityId are checked; the property EntityID arrives under
            // the name EntityId.
            Assert.Equal("Parameter=1", Inputs(LastCommand)[0]);
            Assert.Contains("EntityId=2", Inputs(LastCommand));
            Assert.Equal("1,2", table.Rows[0]["PlantIdString"]);
        }

        [Fact]
        public async Task SPTypeGivesTheTotalCountOfCustomerGrnRegister()
        {
            var total = await Factory.GetDataProvider<CustomerGRNRegisterDataProvider>().GetTotalRecords(new CustomerGRNRegister { EntityId = 2 });

            Assert.Equal("Customer_Grn_Register", LastCommand.CommandText);
            Assert.Equal("Parameter=2", Inputs(LastCommand)[0]);
            Assert.Contains("EntityId=2", Inputs(LastCommand));
            // The count read back equals the journal sequence of this command, so it is 1 when the
            // journal was empty before the call, since ClearJournal sets the sequence back to 0.
            Assert.Equal(LastCommand.Sequence, total);
        }

        [Fact]
        public void TransactionGivesTheUserPlantsNumberOfSpPlantMaster()
        {
            var table = Factory.GetDataProvider<CastingFinalRejectionDataProvider>().FetchPlantData(3, 1, "1,2");

            Assert.Equal("SP_PlantMaster", LastCommand.CommandText);
            // 7 is Transaction.FetchPlants, and the three arguments follow it in the order UserId,
            // EntityID, PlantIdString.
            Assert.Equal(new[] { "Parameter=7", "UserId=3", "EntityID=1", "PlantIdString=1,2" }, Inputs(LastCommand));
            Assert.Equal("1,2", table.Rows[0]["PlantIdString"]);
        }
    }
}
