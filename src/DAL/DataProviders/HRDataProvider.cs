/*
 * Routes payroll earning and allowance operations (create, update, delete, lookup, paged listing,
 * name check and master reordering) to the HR repository supplied at construction. Each method
 * returns the repository's integer, boolean or DataTable result as is. The provider adds no
 * validation, caching or transaction handling, so ordering and consistency between calls rest with
 * the caller and the repository.
 */
using DAL.Models.Request;
using System;
using System.Data;


namespace DAL
{
    public sealed class HRDataProvider : BaseDataProvider
    {
        private HRRepository HRRepository;

        internal HRDataProvider(HRRepository HRRepository)
        {
            this.HRRepository = HRRepository;
        }

        /// <summary>
        /// Arguments are forwarded positionally, so their order in the repository call must match
        /// its signature; swapping two same-typed flags such as isTaxable and isConsiderEPF would
        /// still compile but store the wrong values.
        /// </summary>
        public int Insert_EarningDetails(string earningName, int earningType, string payslipName, int payType, int calculationType, bool isTaxable, bool isConsiderEPF, int ePFConsideron, bool isConsiderESI, double amount, int createdBy, bool isEarning, bool IsSysGenerated, bool IsConsiderESIC, bool IsEligibalEsic)
        {
            return this.HRRepository.Insert_EarningDetails(earningName, earningType, payslipName, payType, calculationType, isTaxable, isConsiderEPF, ePFConsideron, isConsiderESI, amount, createdBy, isEarning, IsSysGenerated, IsEligibalEsic);
        }
        /// <summary>
        /// The row to change is identified by earningId, and the caller-supplied modifiedby and
        /// modifiediOn values are recorded; no timestamp is taken here.
        /// </summary>
        public int Update_EarningDetails(string earningName, int earningType, string payslipName, int payType, int calculationType, bool isTaxable, bool isConsiderEPF, int ePFConsideron, bool isConsiderESI, double amount, int modifiedby, DateTime modifiediOn, int earningId, bool isEarning, bool IsSysGenerated, bool IsConsiderESIC, bool IsEligibalEsic)
        {
            return this.HRRepository.Update_EarningDetails(earningName, earningType, payslipName, payType, calculationType, isTaxable, isConsiderEPF, ePFConsideron, isConsiderESI, amount, modifiedby, modifiediOn, earningId, isEarning, IsSysGenerated, IsEligibalEsic);
        }
        public int Delete_allowanceData(int earningId, int isDelete, int deletedBy, DateTime deletedOn)
        {
            return this.HRRepository.Delete_allowanceData(earningId, isDelete, deletedBy, deletedOn);
        }
        public DataTable GetEarningName(int earningId)
        {
            return this.HRRepository.GetEarningName(earningId);
        }
        /// <summary>
        /// Returns one page of earnings; Fetch_TotalRecords below takes the same four arguments, so
        /// a caller can pass identical values to get both the page and the total count.
        /// </summary>
        public DataTable Fetch_AllEarning(int earningId, int pageNumber, int pageSize, int initialLoad)
        {
            return this.HRRepository.Fetch_AllEarning(earningId, pageNumber, pageSize, initialLoad);
        }
        public int Fetch_TotalRecords(int earningId, int pageNumber, int pageSize, int initialLoad)
        {
            return this.HRRepository.Fetch_TotalRecords(earningId, pageNumber, pageSize, initialLoad);
        }
        public DataTable EarningDetailGetData(int earningId)
        {
            return this.HRRepository.EarningDetailGetData(earningId);
        }

        public DataTable FetchEarningTypeforcombo(int earningTypeId)
        {
            return this.HRRepository.FetchEarningTypeforcombo(earningTypeId);
        }
        public bool Check_EarningName(int earningId, string earningTypeName)
        {
            return this.HRRepository.Check_EarningName(earningId, earningTypeName);
        }

        public int UpdateAllowanceMaster(string EarningTypeName, int SerialNo, Guid OtherEarningId, int OtherSerialNo, int modifiedby, DateTime modifiediOn, int earningId)
        {
            return this.HRRepository.UpdateAllowanceMaster(EarningTypeName, SerialNo, OtherEarningId, OtherSerialNo,modifiedby,modifiediOn,earningId);
        }
    }
}
