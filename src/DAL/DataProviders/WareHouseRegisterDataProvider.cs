/*
 * Forwards warehouse register queries to a WareHouseRegisterRepository: invoice numbers, all
 * records with their count, location details and a download. Each async method passes one
 * WareHouseRegisterRequestContex and returns the result unchanged.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class WareHouseRegisterDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Holds the WareHouseRegisterRepository given to the constructor, whatever the field name
        /// suggests; every method below reads it.
        /// </summary>
        private WareHouseRegisterRepository _materialForwadingNoteRegisterRepository;
        /// <summary>
        /// Internal; stored without a null check, so a null repository surfaces on first use.
        /// </summary>
        internal WareHouseRegisterDataProvider(WareHouseRegisterRepository wareHouseRegisterRepository)
        {
            _materialForwadingNoteRegisterRepository = wareHouseRegisterRepository;
        }

        public async Task<DataTable> GetInvoiceNo(WareHouseRegisterRequestContex obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetInvoiceNo(obj);
        }

        /// <summary>
        /// Pairs with GetTotalRecords, which takes the same context type and returns the count.
        /// </summary>
        public async Task<DataTable> GetAllRecord(WareHouseRegisterRequestContex obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetAllRecord(obj);
        }

        public async Task<int> GetTotalRecords(WareHouseRegisterRequestContex obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetTotalRecords(obj);
        }

        public async Task<DataTable> GetLocationDetails(WareHouseRegisterRequestContex obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetLocationDetails(obj);
        }
        public async Task<DataTable> GetWareHouseDownload(WareHouseRegisterRequestContex obj)
        {
            return await _materialForwadingNoteRegisterRepository.GetWareHouseDownload(obj);
        }
    }
}
