/*
 * Forwards foundry return register requests to a FoundryReturnsRegisterRepository passed to the
 * internal constructor and returns its results without change. The master details, metal and item
 * lookups and GetMetalMasterunblock are synchronous DataTable calls taking a
 * GetFoundryReturnRequestContext, while GetRRType takes nothing. The record count and
 * Delete_From_PurchaseItemMaster_Foundry_Return are async and awaited with ConfigureAwait(false).
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace DAL
{
    public class FoundryReturnsRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private FoundryReturnsRegisterRepository foundryReturnsRegisterRepository;

        #endregion Private Properties

        #region Constructor
        internal FoundryReturnsRegisterDataProvider(FoundryReturnsRegisterRepository foundryReturnsRegisterRepository)
        {
            this.foundryReturnsRegisterRepository = foundryReturnsRegisterRepository;
        }

        #endregion

        public DataTable GetFoundryReturnMasterDetails(GetFoundryReturnRequestContext obj)
        {
            return foundryReturnsRegisterRepository.GetFoundryReturnMasterDetails(obj);
        }

        public async Task<int> GetTotalRecordsFoundryReturn(GetFoundryReturnRequestContext obj)
        {
            return await foundryReturnsRegisterRepository.GetTotalRecordsFoundryReturn(obj).ConfigureAwait(false);
        }

        public DataTable GetPurchaseMetalDetailsByPurchaseItemID(GetFoundryReturnRequestContext obj)
        {
            return foundryReturnsRegisterRepository.GetPurchaseMetalDetailsByPurchaseItemID(obj);
        }
        public DataTable GetItemNameItemCodeFoundryReturn(GetFoundryReturnRequestContext obj)
        {
            return foundryReturnsRegisterRepository.GetItemNameItemCodeFoundryReturn(obj);
        }

        public DataTable GetMetalMasterunblock(GetFoundryReturnRequestContext obj)
        {
            return foundryReturnsRegisterRepository.GetMetalMasterunblock(obj);
        }

        /// <summary>
        /// Parameterless, so every call makes the same argument-free request to the repository.
        /// </summary>
        public DataTable GetRRType()
        {
            return foundryReturnsRegisterRepository.GetRRType();
        }

        /// <summary>
        /// Hands back the repository's int exactly. Nothing is caught, so any exception from the
        /// repository propagates to the awaiting caller.
        /// </summary>
        public async Task<int> Delete_From_PurchaseItemMaster_Foundry_Return(GetFoundryReturnRequestContext obj)
        {
            return await foundryReturnsRegisterRepository.Delete_From_PurchaseItemMaster_Foundry_Return(obj).ConfigureAwait(false);
        }
    }
}
