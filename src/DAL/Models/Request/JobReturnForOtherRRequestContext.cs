/*
 * Carries an entity number and customer and inward Guids, which default to 0 and Guid.Empty.
 */
using System;

namespace DAL.Models.Request
{
    public class JobReturnForOtherRRequestContext
    {
        public int EntityID { get; set; }
        public Guid customerId { get; set; }
        public Guid inwardId { get; set; }
    }
}
