/*
 * Checks that Check_EarningName gives true only when the temp column returned by
 * SP_AllowanceDetails reads 1.
 */
using System.Data;
using SqlServerStandIn;
using Xunit;

namespace DAL.Tests
{
    public class HRTests : Start
    {
        [Fact]
        public void EarningNameIsValidOnlyWhenTheAllowanceDetailsSayOne()
        {
            var hr = Factory.GetDataProvider<HRDataProvider>();

            StandInFactory.Instance.Seed("SP_AllowanceDetails", Temp("1"));
            Assert.True(hr.Check_EarningName(3, "Bonus"));
            Assert.Equal(new[] { "Parameter=9", "EarningId=3", "EarningTypeName=Bonus" }, Inputs(LastCommand));

            // Seed replaces the earlier answer for the same text, so this call reads 0 and gives
            // false.
            StandInFactory.Instance.Seed("SP_AllowanceDetails", Temp("0"));
            Assert.False(hr.Check_EarningName(3, "Bonus"));
        }

        /// <summary>
        /// Builds a one-row table whose single string column, named temp, holds value.
        /// </summary>
        private static DataTable Temp(string value)
        {
            var table = new DataTable();
            table.Columns.Add("temp", typeof(string));
            table.Rows.Add(value);
            return table;
        }
    }
}
