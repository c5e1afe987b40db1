/*
 * Serves pattern register data from two repositories and a customer data provider. Nearly every
 * method forwards a PatternRegisterRequestContex to PatternRegisterRepository and returns its
 * DataTable or DataSet synchronously; GetTotalRecords alone is async. GetPatternMethodCard works
 * differently: it asks CustomerDataProvider whether the customer code should print, may change the
 * isActive flag based on that answer, then reads the method card from PatternRepository.
 */
namespace DAL
{
    using DAL.Models.Request;
    using System;
    using System.Data;
    using System.Threading.Tasks;

    public class PatternRegisterDataProvider : BaseDataProvider
    {
        private PatternRegisterRepository _patternRegisterRepository;
        /// <summary>
        /// Used only by GetPatternMethodCard, to decide whether isActive is forced to true.
        /// </summary>
        private CustomerDataProvider customerDataProvider;
        /// <summary>
        /// A second repository, separate from _patternRegisterRepository; only the method card
        /// query reads from it.
        /// </summary>
        private PatternRepository _PatternRepository;

        internal PatternRegisterDataProvider(PatternRegisterRepository patternRegisterRepository, CustomerDataProvider customerDataProvider, PatternRepository patternRepository)
        {
            _patternRegisterRepository = patternRegisterRepository;
            this.customerDataProvider = customerDataProvider;
            _PatternRepository = patternRepository;
        }

        /// <summary>
        /// Synchronous, so the calling thread waits until the repository returns the filtered rows.
        /// </summary>
        public DataTable GetFilterdDetailsAll(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetFilterdDetailsAll(obj);
        }

        /// <summary>
        /// Counts rows for the same request context type as GetFilterdDetailsAll. It is awaited
        /// with ConfigureAwait(false), so the continuation does not return to the caller's context.
        /// </summary>
        public async Task<int> GetTotalRecords(PatternRegisterRequestContex obj)
        {
            return await _patternRegisterRepository.GetTotalRecords(obj).ConfigureAwait(false);
        }

        public DataTable GetCustomerName(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetCustomerName(obj);
        }

        public DataTable GetCastingNameForPatternDieRegister(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetCastingNameForPatternDieRegister(obj);
        }

        public DataTable GetCastingCodeForPatternDieRegister(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetCastingCodeForPatternDieRegister(obj);
        }

        public DataTable GetPatternMatchPlateSize(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetPatternMatchPlateSize(obj);
        }

        public DataTable GetPatternStoreLocation(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetPatternStoreLocation(obj);
        }

        public DataTable GetStore(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetStore(obj);
        }

        public DataTable GetDrawingNo(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetDrawingNo(obj);
        }

        public DataTable GetCustomersFromCustomerPatternMapping(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetCustomersFromCustomerPatternMapping(obj);
        }

        public DataTable PatternMasterExcel(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.PatternMasterExcel(obj);
        }

        public DataTable GetDimention(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetDimention(obj);
        }

        /// <summary>
        /// GetMoldBoxDetail and GetFetchItemMoldDetail return DataSets, so a caller may receive
        /// several tables in one call.
        /// </summary>
        public DataSet GetMoldBoxDetail(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetMoldBoxDetail(obj);
        }

        public DataTable GetPatternSpecification(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetPatternSpecification(obj);
        }

        public DataTable GetPatternDetails(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetPatternDetails(obj);
        }

        public DataTable GetPatternCustomers(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetPatternCustomers(obj);
        }

        public DataTable GetCoreBoxDetails(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetCoreBoxDetails(obj);
        }

        public DataSet GetFetchItemMoldDetail(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetFetchItemMoldDetail(obj);
        }

        public DataTable GetFetchDimnDetail(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetFetchDimnDetail(obj);
        }

        /// <summary>
        /// PrintCustomerCode runs first and can only raise isActive: if it returns true, isActive
        /// becomes true whatever the caller passed; if it returns false, the caller's value is
        /// kept. For example, isActive false with PrintCustomerCode true sends true to the
        /// repository, while isActive true stays true either way. userId and isPrintCustomerCode go
        /// only to that check, never to the repository.
        /// </summary>
        public DataSet GetPatternMethodCard(Guid patternId, int entityId, bool isActive, int userId,bool isPrintCustomerCode)
        {
            bool a = customerDataProvider.PrintCustomerCode(userId, isPrintCustomerCode);
            if (a)
                isActive = true;
            return _PatternRepository.GetPatternMethodCard(patternId, entityId, isActive);
        }

        public DataTable GetMethodSpecification(PatternRegisterRequestContex obj)
        {
            return _patternRegisterRepository.GetMethodSpecification(obj);
        }
    }
}
