/*
 * Holds configuration, filter and contact values as plain settable properties with no logic.
 */
using System;

namespace DAL.Models.Request
{
    public class WhatsappConfigurationRequestContext
    {
        public int EntityId { get; set; }

        public string HeaderName { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// WhatsappUserMapping, WhatsappConfigIsActive and WhatsappContactMapping are strings, and
        /// this class neither defines nor checks their format.
        /// </summary>
        public string WhatsappUserMapping { get; set; }

        public string WhatsappConfigIsActive { get; set; }

        public Guid CustomerId { get; set; }

        public string WhatsappContactMapping { get; set; }
        public string exportPath { get; set; }
        public string MobileNo { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// The customer type, category and group filters are non-nullable Guids whose unset value
        /// is Guid.Empty, and IsSupplierFilter defaults to false.
        /// </summary>
        public Guid CustomerTypeId { get; set; }
        public Guid CustomerCategoryId { get; set; }
        public Guid CustomerGroupId { get; set; }
        public bool IsSupplierFilter { get; set; }
        public int WhatsappConfigID { get; set; }

        public Guid ContactPersonId { get; set; }
    }
}
