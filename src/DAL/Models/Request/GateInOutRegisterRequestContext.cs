/*
 * Carries paging, party, gate, entity and date-range values as mutable properties with no logic.
 * Defaults apply to anything left unset.
 */
using System;

namespace DAL.Models.Request
{
    public class GateInOutRegisterRequestContext
    {
        public string InOrOutType { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int InitialLoad { get; set; }
        public string PartyName { get; set; }
        public string GateNo { get; set; }
        public int EntityId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        /// <summary>
        /// All and IsPending are ints, so nothing limits them to 0 or 1.
        /// </summary>
        public int All { get; set; }
        public int IsPending { get; set; }
        public Guid GateInMasterID { get; set; }
    }
}
