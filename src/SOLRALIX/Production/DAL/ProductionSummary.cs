using System.Data;

namespace BAL
{
    /// <summary>
    /// Production summary of the daily production report.
    /// </summary>
    public class ProductionSummary
    {
        /// <summary>
        /// Adds a total row: each numeric column holds the sum of its rows.
        /// </summary>
        public void ProductionSummary_GetTotal(DataTable summary)
        {
            DataRow total = summary.NewRow();
            foreach (DataColumn column in summary.Columns)
            {
                if (column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(decimal) || column.DataType == typeof(double))
                {
                    total[column] = summary.Compute("SUM([" + column.ColumnName + "])", string.Empty);
                }
            }
            summary.Rows.Add(total);
        }
    }
}
