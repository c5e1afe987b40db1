/*
 * Holds the values for material transfer and issue register requests: dispatch, series, flag,
 * plant, item grouping, date-range, paging, employee and issue fields. All are plain properties
 * with no logic. The naming is mixed, with some underscores and prefixes, and the flags are split
 * between bools and ints. Callers must use each property's exact name and type, because nothing
 * maps one form to another.
 */
using System;

namespace DAL.Models.Request
{
    public class MaterialTransferIssueRegisterRequestContext
    {
        /// <summary>
        /// Dispatch_id, pi_PlantID and ps_PageName keep their underscore-and-prefix names. Code
        /// that refers to them must use these exact spellings.
        /// </summary>
        public int Dispatch_id { get; set; }
        public int SeriesType { get; set; }
        public int IsRejection { get; set; }
        public bool IsExport { get; set; }
        /// <summary>
        /// IsCasting, IsMatInwForJobWork, IsPurchaseItem, IsRejection and IsReceived are ints,
        /// while the other Is flags are bools.
        /// </summary>
        public int IsCasting { get; set; }
        public bool SRNDetail { get; set; }
        public bool IsInwardForPlant { get; set; }
        public bool IsReturnAgainstTransfer { get; set; }
        public int EntityId { get; set; }
        public string PlantIdString { get; set; }
        public int pi_PlantID { get; set; }
        public bool IsPOImport { get; set; }
        public string ps_PageName { get; set; }
        public int IsMatInwForJobWork { get; set; }
        public int IsPurchaseItem { get; set; }
        public Guid PurchaseItemGroupId { get; set; }
        public string PageType { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public Guid PurchaseItemId { get; set; }
        public Guid PurchaseItemSubGroupId { get; set; }
        public Guid PurchaseItemTypeId { get; set; }
        public int EmployeeId { get; set; }
        public string IssueNo { get; set; }
        public Guid DepartmentID { get; set; }
        public bool IssueForOtherPurpose { get; set; }
        /// <summary>
        /// SeriesID and SeriesType above are separate ints, and nothing ties one to the other.
        /// </summary>
        public int SeriesID { get; set; }
        public int IsReceived { get; set; }
        public string IssueTo { get; set; }
        public bool IsTransfer { get; set; }
        public bool IsInwardBatchWise { get; set; }
        public Guid IssueId { get; set; }
        public bool IsSeriesActive { get; set; }
    }
}
