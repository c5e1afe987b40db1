/*
 * Groups the result tables of one casting master lookup, one DataTable for each part, such as
 * metal grades, process mapping, images and drawing numbers.
 */
namespace DAL.Models.Response.Masters
{
    using System.Data;

    public class CastingMasterResponseContext
    {
        public DataTable CastingDetails { get; set; }
        public DataTable CastingMetalGrades { get; set; }
        public DataTable ProcessMapping { get; set; }
        public DataTable Specification { get; set; }
        public DataTable PartDetail { get; set; }
        public DataTable ImageFiles { get; set; }
        public DataTable ProcessRecord { get; set; }
        public DataTable RouteCardDetailRecord { get; set; }
        public DataTable SubProcess { get; set; }
        public DataTable ParameterDetail { get; set; }
        public DataTable DrawingNo { get; set; }
        public DataTable CustomerPatternMapping { get; set; }

        /// <summary>
        /// Creates an empty table for every property, so a consumer can read Rows or Columns of any
        /// part without a null check, even when nothing filled it. The setters still accept null,
        /// which would bring that check back.
        /// </summary>
        public CastingMasterResponseContext()
        {
            CastingDetails = new DataTable();
            CastingMetalGrades = new DataTable();
            ProcessMapping = new DataTable();
            Specification = new DataTable();
            PartDetail = new DataTable();
            ImageFiles = new DataTable();
            ProcessRecord = new DataTable();
            RouteCardDetailRecord = new DataTable();
            SubProcess = new DataTable();
            ParameterDetail = new DataTable();
            DrawingNo = new DataTable();
            CustomerPatternMapping = new DataTable();
        }
    }
}
