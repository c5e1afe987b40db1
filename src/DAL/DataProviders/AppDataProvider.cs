/*
 * Passes casting work-in-progress, WIP detail and stock-out lookups through to the app repository
 * held since construction, returning its DataTables unchanged; the provider keeps no other state.
 */
using DAL.Entities;
using DAL.Models;
using DAL.Repositories;
using System;
using System.Data;

namespace DAL
{
    public sealed class AppDataProvider : BaseDataProvider
    {
        private AppRepository appRepository;

        internal AppDataProvider(AppRepository appRepository)
        {
            this.appRepository = appRepository;
        }

        /// <summary>
        /// All six filter values go to the repository in the order they arrive; any filtering or
        /// handling of empty matches happens there, not here.
        /// </summary>
        public DataTable CastingWIP(string castingName, Guid castingId, Guid customerId, int entityId, int metalId, string plantId)
        {
            return appRepository.CastingWIP(castingName, castingId, customerId, entityId, metalId, plantId);
        }

        public DataTable CastingWIPDetail(Guid castingId, int metalId)
        {
            return appRepository.CastingWIPDetail(castingId, metalId);
        }
        public DataTable StockOutItems(long entityId, string plantId)
        {
            return appRepository.StockOutItems(entityId, plantId);
        }

    }
}
