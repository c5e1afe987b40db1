using System;

namespace DAL.Entities
{
    public class InvoiceSeriesDepartmentMapping
    {
        /// <summary>
        /// A new instance holds Guid.Empty until a department is set.
        /// </summary>
        public Guid DepartmentId { get; set; }
    }
}
