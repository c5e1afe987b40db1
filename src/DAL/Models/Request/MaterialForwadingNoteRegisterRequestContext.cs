/*
 * Holds item, user, paging and date-range values as settable properties. Unset dates default to
 * DateTime.MinValue.
 */
using System;

namespace DAL.Models.Request
{
    public class MaterialForwadingNoteRegisterRequestContext
    {
        public Guid PurchaseItemId { get; set; }

        public int UserId { get; set; }

        public string UserType { get; set; }

        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int InitialLoad { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

    }
}
