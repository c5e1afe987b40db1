/*
 * Wraps a single department Guid so it can travel as its own object.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Models.Request
{
    public class DepartmentDT
    {
        public Guid DepartmentId { get; set; }      
    }
}
