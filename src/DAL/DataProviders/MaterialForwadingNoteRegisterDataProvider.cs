/*
 * Forwards material issue lookups to a MaterialForwadingNoteRegisterRepository. These are item
 * codes and names, all issue data and its total count. Each async method passes one request
 * context and returns the result unchanged.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MaterialForwadingNoteRegisterDataProvider : BaseDataProvider
    {
        private MaterialForwadingNoteRegisterRepository _materialForwadingNoteRegisterRepository;
        /// <summary>
        /// Internal; no null check, so a null repository fails on first use.
        /// </summary>
        internal MaterialForwadingNoteRegisterDataProvider(MaterialForwadingNoteRegisterRepository materialForwadingNoteRegisterRepository)
        {
            _materialForwadingNoteRegisterRepository = materialForwadingNoteRegisterRepository;
        }

        public async Task<DataTable> GetItemCodeItemNameMaterialIssue(MaterialForwadingNoteRegisterRequestContext obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetItemCodeItemNameMaterialIssue(obj);
        }

        /// <summary>
        /// Pairs with GetTotalRecords, which takes the same context type and returns the count.
        /// </summary>
        public async Task<DataTable> GetAllDataMaterialIssue(MaterialForwadingNoteRegisterRequestContext obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetAllDataMaterialIssue(obj);
        }

        public async Task<int> GetTotalRecords(MaterialForwadingNoteRegisterRequestContext obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetTotalRecords(obj);
        }
    }
}
