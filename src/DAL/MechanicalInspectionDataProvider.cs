/*
 * Routes mechanical-inspection requests to the single MechanicalInspectionRepository held since
 * construction, passing the caller's MechanicalInspectionRequestContext into every call. Most
 * members are async and await the repository's task. The delete and the two stock checks are
 * synchronous: they return the repository's int directly and block the calling thread until it is
 * done. No result is altered on the way back.
 */
namespace DAL
{
    using DAL.Models.Request;
    using DAL.Repositories;
    using System.Data;


    public sealed class MechanicalInspectionProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned once in the constructor; no member guards against it being null.
        /// </summary>
        private MechanicalInspectionRepository MechanicalInspectionRepository;

        internal MechanicalInspectionProvider(MechanicalInspectionRepository mechanicalInspectionRepository)
        {
            this.MechanicalInspectionRepository = mechanicalInspectionRepository;
        }

        public async System.Threading.Tasks.Task<int> InsertMechanicalEntryInspection(MechanicalInspectionRequestContext obj)
        {
            // Awaits the repository's insert and returns its int unchanged; this layer gives the
            // value no meaning.
            return await this.MechanicalInspectionRepository.InsertMechanicalEntryInspection(obj);
        }
        public async System.Threading.Tasks.Task<DataTable> GetDataForRegister(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.GetDataForRegister(obj);
        }
        public async System.Threading.Tasks.Task<int> GetTotalRecords(MechanicalInspectionRequestContext obj)
        {
            // Accepts the same context type as GetDataForRegister; the count itself is worked out
            // entirely by the repository.
            return await this.MechanicalInspectionRepository.GetTotalRecords(obj);
        }
        public async System.Threading.Tasks.Task<DataTable> GetHeatCode(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.GetHeatCode(obj);
        }
        public async System.Threading.Tasks.Task<DataTable> GetHeatNo(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.GetHeatNo(obj);
        }
        /// <summary>
        /// Synchronous, unlike the async insert and update: any repository exception is thrown
        /// directly on the caller's thread instead of through a task.
        /// </summary>
        public int DeleteMechanicalInspection(MechanicalInspectionRequestContext obj)
        {
            return this.MechanicalInspectionRepository.DeleteMechanicalInspection(obj);
        }
        public int CheckMechanicalInspectionStock(MechanicalInspectionRequestContext obj)
        {
            // A synchronous stock check whose int comes straight from the repository; the caller
            // decides what counts as enough stock.
            return this.MechanicalInspectionRepository.CheckMechanicalInspectionStock(obj);
        }
        public async System.Threading.Tasks.Task<DataTable> GetCastingDetail(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.GetCastingDetail(obj);
        }
        public async System.Threading.Tasks.Task<DataSet> GetMechanicalDetail(MechanicalInspectionRequestContext obj)
        {
            // Returns a DataSet rather than a DataTable, so the result is read through its Tables
            // collection.
            return await this.MechanicalInspectionRepository.GetMechanicalDetail(obj);
        }
        public int CheckMechanicalInspectionCastingWiseStock(MechanicalInspectionRequestContext obj)
        {
            // The casting-wise stock check is also synchronous and otherwise mirrors
            // CheckMechanicalInspectionStock.
            return this.MechanicalInspectionRepository.CheckMechanicalInspectionCastingWiseStock(obj);
        }
        public async System.Threading.Tasks.Task<int> UpdateMechanicalEntryInspection(MechanicalInspectionRequestContext obj)
        {
            // The update counterpart of the insert: both take the full context and return the
            // repository's int without checks here.
            return await this.MechanicalInspectionRepository.UpdateMechanicalEntryInspection(obj);
        }
        public async System.Threading.Tasks.Task<DataTable> GetHTCycleDetails(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.GetHTCycleDetails(obj);
        }
        public async System.Threading.Tasks.Task<DataTable> GetHTCycle(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.GetHTCycle(obj);
        }
        public async System.Threading.Tasks.Task<int> CheckHTCycle(MechanicalInspectionRequestContext obj)
        {
            // Unlike the stock checks above, these checks are async and are awaited before their
            // int is returned.
            return await this.MechanicalInspectionRepository.CheckHTCycle(obj);
        }
        public async System.Threading.Tasks.Task<int> CheckCastingInspection(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.CheckCastingInspection(obj);
        }
        public async System.Threading.Tasks.Task<int> CheckPouringExists(MechanicalInspectionRequestContext obj)
        {
            return await this.MechanicalInspectionRepository.CheckPouringExists(obj);
        }
    }
}
