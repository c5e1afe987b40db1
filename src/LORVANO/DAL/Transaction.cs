namespace DAL
{
    /// <summary>
    /// Values of @Parameter that CastingFinalRejectionRepository passes to its procedures.
    /// A member whose number nothing in src/ tells is 0, a number no caller passes.
    /// </summary>
    public class Transaction
    {
        public const int GetCastingFinalRejection = 0; // ManageRejection: nothing in src/ tells
        public const int ISRceivedInhouse = 0; // ManageRejection: nothing in src/ tells
        public const int IsOnHoldRceivedInhouse = 46; // ManageRejection: as RejectionEntryRepository.CheckOnHoldRejctionFromInhouse
        public const int FetchHeatNo = 25; // Production: as Source/DAL/ProductionRepository.GetHeatNo
        public const int FetchAllCompenent = 4; // ComponentDetails: as CastingMasterRepository.FetchComponentDetailsAsync
        public const int FetchPlants = 7; // SP_PlantMaster: as PlantRepository.GetUserWisePlants
    }
}
