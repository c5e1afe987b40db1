/*
 * Gives callers casting on-hold register lookups and one update by forwarding a request context to
 * a repository received at construction. Each public method awaits the matching repository method
 * with the same argument and returns its DataTable or int unchanged. Results, empty tables and
 * exceptions therefore all come from the repository, and this class adds no filtering or checks of
 * its own.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using DAL.Models.Request;

namespace DAL
{
    public class CastingOnHoldRegisterDataProvider : BaseDataProvider
    {
        private CastingOnHoldRegisterRepository _castingOnHoldRegisterRepository;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can build the provider. It
        /// stores the repository without a null check, so a null repository fails on the first
        /// method call rather than here.
        /// </summary>
        internal CastingOnHoldRegisterDataProvider(CastingOnHoldRegisterRepository castingOnHoldRegisterRepository)
        {
            _castingOnHoldRegisterRepository = castingOnHoldRegisterRepository;
        }

        public async Task<DataTable> GetRejectionData(CastingOnHoldRegisterRequestContext obj)
        {
            return await _castingOnHoldRegisterRepository.GetRejectionData(obj);
        }

        public async Task<int> GetTotalRecords(CastingOnHoldRegisterRequestContext obj)
        {
            return await _castingOnHoldRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetCastingName(CastingOnHoldRegisterRequestContext obj)
        {
            return await _castingOnHoldRegisterRepository.GetCastingName(obj);
        }

        public async Task<DataTable> GetCastingCode(CastingOnHoldRegisterRequestContext obj)
        {
            return await _castingOnHoldRegisterRepository.GetCastingCode(obj);
        }

        public async Task<DataTable> GetHeatCode(CastingOnHoldRegisterRequestContext obj)
        {
            return await _castingOnHoldRegisterRepository.GetHeatCode(obj);
        }

        /// <summary>
        /// The only write-style call in this class; its int comes straight from the repository, and
        /// the provider gives that number no meaning of its own.
        /// </summary>
        public async Task<int> UpdateCastingRejFileUpload(CastingOnHoldRegisterRequestContext obj)
        {
            return await _castingOnHoldRegisterRepository.UpdateCastingRejFileUpload(obj);
        }

    }
}
