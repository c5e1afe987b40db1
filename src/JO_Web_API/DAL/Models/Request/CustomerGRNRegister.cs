/*
 * Filter and paging values for a customer GRN register: a date range, entity, 64-bit location and
 * dispatch ids, customer, GRN number and GRN id.
 */
using System;

namespace DAL.Models.Request
{
    public class CustomerGRNRegister
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int EntityId { get; set; }
        public Int64 LocationId { get; set; }
        public Int64 DispatchID { get; set; }
        public Guid CustomerID { get; set; }
        public string CustomerGRNNo { get; set; }
        public Guid CustomerGRNId { get; set; }
    }
}
