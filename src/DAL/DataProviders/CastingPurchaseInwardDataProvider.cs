/*
 * Wraps a CastingPurchaseInwadRepository in asynchronous methods for series lookup, paged search
 * and its record count, download, sales-return and challan checks, purchase invoice checks, combo
 * filling and heat details. Each method takes one request context and awaits the repository task
 * for it. The result comes back untouched. A faulted repository task rethrows inside the method
 * and faults the caller's task with the same exception. All methods read the one field set in the
 * constructor, and none relies on another having run first.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;
namespace DAL
{
    public class CastingPurchaseInwardDataProvider : BaseDataProvider
    {
        private CastingPurchaseInwadRepository _castingPurchaseInwadRepository;
        /// <summary>
        /// Internal constructor with no null check, so a missing repository shows up only when a
        /// method first dereferences the field.
        /// </summary>
        internal CastingPurchaseInwardDataProvider(CastingPurchaseInwadRepository castingPurchaseInwadRepository)
        {
            _castingPurchaseInwadRepository = castingPurchaseInwadRepository;
        }
        public async Task<DataTable> GetSeries(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.GetSeries(obj);
        }
        /// <summary>
        /// Returns the rows only. The count comes from GetTotalRecordsforCastingPurchase below,
        /// which takes the same request context type.
        /// </summary>
        public async Task<DataTable> SearchingAllDataforCastingPurchase(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.SearchingAllDataforCastingPurchase(obj);
        }
        public async Task<int> GetTotalRecordsforCastingPurchase(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.GetTotalRecordsforCastingPurchase(obj);
        }
        public async Task<DataTable> DownloadCastingPurchaseInward(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.DownloadCastingPurchaseInward(obj);
        }
        /// <summary>
        /// Resolves to the repository's int as is; no interpretation of the value happens at this
        /// layer.
        /// </summary>
        public async Task<int> CheckForSeriesSalesReturorNot(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.CheckForSeriesSalesReturorNot(obj);
        }
        public async Task<int> CheckForChallanNoDoneReturnToCustomer(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.CheckForChallanNoDoneReturnToCustomer(obj);
        }
        public async Task<DataTable> CheckPurchaseInvoiceForInward(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.CheckPurchaseInvoiceForInward(obj);
        }
        public async Task<DataTable> FillCombo(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.FillCombo(obj);
        }
        public async Task<DataTable> GetCastingInwardHeatDetails(CastingPurchaseInwadRequestContext obj)
        {
            return await _castingPurchaseInwadRepository.GetCastingInwardHeatDetails(obj);
        }
    }
}
