using System.Data;

namespace BAL.Dashboard
{
    /// <summary>
    /// Main dashboard helpers.
    /// </summary>
    public class MainDashboard
    {
        /// <summary>
        /// Top 10 rejections by reason for the dashboard.
        /// </summary>
        public class Top10RejectionByReason
        {
            /// <summary>
            /// Keeps the first ten rows of the pareto chart (the procedure returns them highest first).
            /// </summary>
            public DataTable RejectionByReason(DataTable rejections)
            {
                DataTable top10 = rejections.Clone();
                for (int i = 0; i < rejections.Rows.Count && i < 10; i++)
                {
                    top10.ImportRow(rejections.Rows[i]);
                }
                return top10;
            }
        }
    }
}
