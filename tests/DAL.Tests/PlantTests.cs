/*
 * Calls IsPlantwiseuser with a null user and entity 5, and checks that it runs SP_PlantMaster and
 * returns 3.
 */
using Xunit;

namespace DAL.Tests
{
    public class PlantTests : Start
    {
        [Fact]
        public void UserWithNoPlantOfAnEntityWithPlantsIsNotPlantWise()
        {
            var result = Factory.GetDataProvider<PlantDataProvider>().IsPlantwiseuser(null, 5);

            Assert.Equal("SP_PlantMaster", LastCommand.CommandText);
            Assert.Equal(3, result);
        }
    }
}
