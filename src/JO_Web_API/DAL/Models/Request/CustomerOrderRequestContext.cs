/*
 * Carries a company code and a list of OrderTransferDetails, each pairing an order's Guid with an
 * int status.
 */
using System;
using System.Collections.Generic;


namespace DAL.Models.Request
{
    public class CustomerOrderRequestContext
    {
        public string CompanyCode { get; set; }
        public List<OrderTransferDetails> OrderTransferDetails { get; set; }
    }
    public class OrderTransferDetails
    {
        public Guid OrderUniqueId { get; set; }
        public int Status { get; set; }
    }

}
