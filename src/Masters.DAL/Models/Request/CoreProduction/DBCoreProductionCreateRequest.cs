/*
 * Holds the values for creating one core production entry as plain settable properties with no
 * logic. DBCoreProductionUpdateRequest inherits all of them and adds only CoreProductionMasterId,
 * so a property added here reaches both.
 */
using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace DAL.Models.Request.CoreProduction
{
    public class DBCoreProductionCreateRequest
    {
        public string EntryNo { get; set; }

        public int CoreMakerId { get; set; }

        public Guid CoreBoxId { get; set; }

        public string CoreName { get; set; }

        public string CoreBoxName { get; set; }

        public Guid CastingId { get; set; }

        public Guid MachineId { get; set; }

        public int ShotsNumber { get; set; }

        public int SandTypeId { get; set; }

        public decimal SandWastage { get; set; }

        public int SandReasonId { get; set; }

        public int CoreProductionType { get; set; }

        public string SandTypeName { get; set; }
        public bool IsAutoCoreProduction { get; set; }

        /// <summary>
        /// ApproxConsumedSandWeight is a double, while SandWastage and NewSandWeight are decimal,
        /// so arithmetic across them needs an explicit cast in C#.
        /// </summary>
        public double ApproxConsumedSandWeight { get; set; }
        public decimal NewSandWeight { get; set; }

        public string Remarks { get; set; }

        public DateTime CoreDate { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int CoreShiftId { get; set; }
        public int EntityId { get; set; }

        /// <summary>
        /// CorePlantId is a long, whereas PlantMasterId is an int.
        /// </summary>
        public long CorePlantId { get; set; }

        public int UserId { get; set; }

        public int PlantMasterId { get; set; }

        public bool IsInwardBatchWise { get; set; }
        public bool IsConsumptionMethod { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// These four string properties are only stored and passed on; nothing here builds or
        /// checks their content.
        /// </summary>
        public string XmlCoreDetails { get; set; }

        public string XmlReturnSandWastageDetails { get; set; }

        public string XmlReasonDelay { get; set; }

        public string XmlMoldingHelper { get; set; }

        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// ModifiedDateTime is a string kept beside the DateTime ModifiedOn, and the class does not
        /// tie the two together.
        /// </summary>
        public string ModifiedDateTime { get; set; }
    }
}
