/*
 * Groups the request values for castings: name, id, customer, process, metal, supplier, machine,
 * component and a date range, with several int and bool flags.
 */
using System;

namespace DAL.Models
{
    public class CastingRequestContext
    {
        public int Parameter { get; set; }
        public string CastingName { get; set; }
        public Guid CastingId { get; set; }
        public int EntityId { get; set; }
        public string PlantId { get; set; }
        public Guid CustomerId { get; set; }
        public bool isTestBarNotRequired { get; set; }
        public Guid PurchaseItemid { get; set; }

        public int BatchType { get; set; }
        public int MetalId { get; set; }
        public Guid SupplierID { get; set; }

        public bool IsCastingInwardCasting { get; set; }
        public bool IsOnlyRouteCasting { get; set; }
        public Guid ProcessId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// AssemblyNotFetch, IsForging and isallLoad are ints, so unset ones read 0.
        /// </summary>
        public int AssemblyNotFetch { get; set; }
        public bool IsOnlyMachinShopTranfer { get; set; }
        /// <summary>
        /// PId and ViewPartNo are set to 0 explicitly, which matches int's default. IsAssembly
        /// likewise starts false.
        /// </summary>
        public int PId { get; set; } = 0;
        public string ProcessName { get; set; }

        public Guid ComponentId { get; set; }
        public string MetalType { get; set; }
        public int IsForging { get; set; }
        public int isallLoad { get; set; }
        public int ViewPartNo { get; set; } = 0;

        public Guid MachineId { get; set; }
        public bool IsAssembly { get; set; } = false;
    }

   
}
