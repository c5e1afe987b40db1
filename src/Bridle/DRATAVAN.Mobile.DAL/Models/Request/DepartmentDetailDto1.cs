/*
 * Carries one department Guid, with the same shape as DepartmentDT.
 */
using System;

namespace DAL.Models.Request
{
    public class DepartmentDetailDto1
    {
        public Guid DepartmentId { get; set; }
    }
}
