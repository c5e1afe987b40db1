/*
 * Gives the casting register its data by delegating every call to a CastingRegisterRepository
 * stored from the internal constructor. Queries come in three parallel families, the _ALL, plain
 * and Sand variants, each with a list method, an async count and an access-details method, and all
 * of them forward the same CastingRegisterRequestContext unchanged. Further members fetch metal
 * details, images, report parts, core details, remarks and codes, while Delete_From_CastingMaster
 * and UnBlock_From_CastingMaster return an int asynchronously. The class keeps no state beyond the
 * repository reference and adds no checks, so results and exceptions reach callers exactly as the
 * repository produces them.
 */
using DAL.Models.Request;
using DAL.Models.Response;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DAL
{
    public class CastingRegisterDataProvider : BaseDataProvider
    {
        #region Private Properties
        private CastingRegisterRepository castingRegisterRepository;

        #endregion Private Properties

        #region Constructor
        internal CastingRegisterDataProvider(CastingRegisterRepository castingRegisterRepository)
        {
            this.castingRegisterRepository = castingRegisterRepository;
        }

        #endregion

        /// <summary>
        /// The _ALL, plain and Sand methods each call a distinct repository method, and a change in
        /// one family does not carry over to the other two. A change meant for all variants must
        /// therefore be made in each family.
        /// </summary>
        public DataTable SearchingCastingRegister_ALL(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.SearchingCastingRegister_ALL(obj);
        }
        
        public async Task<int> GetTotalCastingRecords_ALL(CastingRegisterRequestContext obj)
        {
            return await castingRegisterRepository.GetTotalCastingRecords_ALL(obj).ConfigureAwait(false);
        }
        public DataTable GetSearchingCastingRegister(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetSearchingCastingRegister(obj);
        }
        public async Task<int> GetTotalCastingRecords(CastingRegisterRequestContext obj)
        {
            return await castingRegisterRepository.GetTotalCastingRecords(obj).ConfigureAwait(false);
        }
        public DataTable SearchingCastingRegisterSand(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.SearchingCastingRegisterSand(obj);
        }
        public async Task<int> GetTotalCastingRecordsSand(CastingRegisterRequestContext obj)
        {
            return await castingRegisterRepository.GetTotalCastingRecordsSand(obj).ConfigureAwait(false);
        }
        public DataTable GetCastingAccessDetailsFromCastingMaster_All(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetCastingAccessDetailsFromCastingMaster_All(obj);
        }
        public DataTable GetCastingAccessDetailsFromCastingMaster(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetCastingAccessDetailsFromCastingMaster(obj);
        }
        public DataTable GetCastingAccessDetailsFromCastingMasterSand(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetCastingAccessDetailsFromCastingMasterSand(obj);
        }
        public DataTable SelectCastingMetalDetailsByCastingID(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.SelectCastingMetalDetailsByCastingID(obj);
        }
        public DataTable GetCastingDetailExcel(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetCastingDetailExcel(obj);
        }
        public DataTable GetImage(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetImage(obj);
        }

        /// <summary>
        /// Unlike its async neighbours, this awaits without ConfigureAwait(false), so the return
        /// step resumes on the caller's captured synchronization context when one exists.
        /// </summary>
        public async Task<DataTable> GetPartsDetailsForReports(CastingRegisterRequestContext obj)
        {
           return await castingRegisterRepository.GetPartsDetailsForReports(obj);
        }

        public DataTable GetCastingDetailWithCore(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.GetCastingDetailWithCore(obj);
        }

        /// <summary>
        /// Takes a bare Guid instead of the request context, so callers pass the casting id
        /// directly.
        /// </summary>
        public DataTable GetCastingRemark(Guid castingId)
        {
            return castingRegisterRepository.GetCastingRemark(castingId);
        }

        public DataTable Fetch_CastingCode_From_PatternID(CastingRegisterRequestContext obj)
        {
            return castingRegisterRepository.Fetch_CastingCode_From_PatternID(obj);
        }

        /// <summary>
        /// Returns the repository's int as is. This layer neither confirms nor reverts anything, so
        /// callers decide how to treat the value.
        /// </summary>
        public async Task<int> Delete_From_CastingMaster(CastingRegisterRequestContext obj)
        {
            return await castingRegisterRepository.Delete_From_CastingMaster(obj).ConfigureAwait(false);
        }


        public async Task<int> UnBlock_From_CastingMaster(CastingRegisterRequestContext obj)
        {
            return await castingRegisterRepository.UnBlock_From_CastingMaster(obj).ConfigureAwait(false);
        }
    }
}
