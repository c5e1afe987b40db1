/*
 * Request shape for a casting on-hold register. It holds filters (casting, customer, batch, heat
 * code, date range, plant ids, supplier, job id, page type), paging values, and, for edits, a
 * rejection id, remarks and images to add or delete. Nothing here checks that DateFrom precedes
 * DateTo or that the paging values are positive.
 */
using System;
using System.Collections.Generic;

namespace DAL.Models.Request
{
    public class CastingOnHoldRegisterRequestContext
    {
        public Guid CastingId { get; set; }
        public string CastingName { get; set; }
        public Guid CustomerId { get; set; }
        public int Batchid { get; set; }
        public int IsRework { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int EntityId { get; set; }
        public string HeatCode { get; set; }
        public string PlantIdString { get; set; }
        public int PageType { get; set; }
        public int JOID { get; set; }
        public Guid SupplierId { get; set; }
        public bool IsPending { get; set; }
        public int RejectionID { get; set; }
        public Guid RMImagePathId { get; set; }
        public string Remarks { get; set; }

        public List<RejectionImagePathDto> ImageList { get; set; }
        public List<RejectionImageDeleteDto> DeleteImageList { get; set; }
    }
    /// <summary>
    /// Represents an image to attach, with its stored photo value and original name. SrNo is a
    /// string here, unlike the int serial numbers on the order DTOs.
    /// </summary>
    public class RejectionImagePathDto
    {
        public string Photo { get; set; }
        public string OriginalName { get; set; }

        public string SrNo { get; set; }
    }
    /// <summary>
    /// Names one image to delete through a single string.
    /// </summary>
    public class RejectionImageDeleteDto
    {
        public string DeleteImage { get; set; }
    }
}
