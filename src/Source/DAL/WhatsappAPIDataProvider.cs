/*
 * Serves WhatsApp-related data (production, dispatch, purchase orders, schedules, contacts,
 * templates, licence keys and message logs) by handing each call to one repository instance
 * supplied at construction. Each public method awaits a repository method with its own arguments
 * in the same order and returns the DataTable, DataSet, int, bool or string result untouched. The
 * only state is that single repository reference. Nothing here validates, caches or catches, so
 * results and exceptions from the repository reach callers as they are.
 */
using DAL.Models.Request;
using System;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class WhatsappAPIDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Every method below delegates through this one reference. It is assigned only in the
        /// constructor, so all calls on a provider instance reach the same repository.
        /// </summary>
        WhatsappAPIRepository _whatsappAPIRepository;
        /// <summary>
        /// Being internal, only code in this assembly can build a provider and decide which
        /// repository backs it.
        /// </summary>
        internal WhatsappAPIDataProvider(WhatsappAPIRepository whatsappAPIRepository)
        {
            _whatsappAPIRepository = whatsappAPIRepository;
        }
        /// <summary>
        /// Any exception raised by the repository call propagates through the awaited task to the
        /// caller. No method in this class catches or translates it.
        /// </summary>
        public async Task<DataTable> YesterdaysProduction(int entityId)
        {
            return await _whatsappAPIRepository.YesterdaysProduction(entityId);
        }
        public async Task<DataTable> GetPoDetails(int entityId)
        {
            return await _whatsappAPIRepository.GetPoDetails(entityId);
        }
        /// <summary>
        /// Unlike its neighbours, the public name differs from the repository method it calls.
        /// Today's dispatch data comes from GetDispatchDetailReport, with only the entity id passed
        /// through.
        /// </summary>
        public async Task<DataTable> TodaysDispatch(int entityId)
        {
            return await _whatsappAPIRepository.GetDispatchDetailReport(entityId);
        }
        public async Task<DataTable> WeeklyRejection(int entityId)
        {
            return await _whatsappAPIRepository.WeeklyRejection(entityId);
        }
        public async Task<DataTable> SalesPerfomance(int entityId)
        {
            return await _whatsappAPIRepository.SalesPerfomance(entityId);
        }
        public async Task<DataTable> PendingOrder(int entityId)
        {
            return await _whatsappAPIRepository.PendingOrder(entityId);
        }
        /// <summary>
        /// PendingInwardSupplier and PendingInwardSupp, further below, forward to two separate
        /// repository methods. Changing one path does not affect the other.
        /// </summary>
        public async Task<DataTable> PendingInwardSupplier(int entityId)
        {
            return await _whatsappAPIRepository.PendingInwardSupplier(entityId);
        }
    public async Task<DataTable> GetContactDetailsUserForMessage(int UserId)
        {
            return await _whatsappAPIRepository.GetContactDetailsUserForMessage(UserId);
        }
        /// <summary>
        /// ID defaults to 0 and is forwarded as given, so a caller that omits it sends 0 to the
        /// repository. What 0 selects is decided there.
        /// </summary>
        public async Task<DataTable> GetWhatsappSchedules(int entityId, int ID = 0)
        {
            return await _whatsappAPIRepository.GetWhatsappSchedules(entityId,ID);
        }
        /// <summary>
        /// UserId defaults to 0 and, like CustSuppId, is passed straight through. A call with only
        /// the config id and a Guid therefore sends UserId 0.
        /// </summary>
        public async Task<DataTable> GetUserList(int whatsappConfigID, Guid CustSuppId, int UserId = 0)
        {
            return await _whatsappAPIRepository.GetUserList(whatsappConfigID, CustSuppId, UserId);
        }
        /// <summary>
        /// Every value, including the raw response text and status code, goes to the repository
        /// unchanged. The int it returns is handed back as is.
        /// </summary>
        public async Task<int> InsertWhatsappMessage_Log(string pageName, string mobileNo, string userName, string response, int statusCode, int entityId, string templateId)
        {
            return await _whatsappAPIRepository.InsertWhatsappMessage_Log(pageName, mobileNo, userName, response, statusCode, entityId, templateId);
        }

        /// <summary>
        /// The bool comes straight from the repository. This method adds no check of its own on the
        /// template or ids.
        /// </summary>
        public async Task<bool> CreateWhatsappSchedule(string scheduleTemplate, int whatsappConfigID, int entityId)
        {
            return await _whatsappAPIRepository.CreateWhatsappSchedule(scheduleTemplate, whatsappConfigID, entityId);
        }
        /// <summary>
        /// Four arguments are forwarded in the same order. Both whatsappConfigID and
        /// whtasappScheduleId are ints, so swapping them would still compile.
        /// </summary>
        public async Task<bool> UpdateWhatsappSchedule(string scheduleTemplate, int whatsappConfigID, int whtasappScheduleId, int entityId)
        {
            return await _whatsappAPIRepository.UpdateWhatsappSchedule(scheduleTemplate, whatsappConfigID, whtasappScheduleId, entityId);
        }
        public async Task<DataTable> PendingInwardSupp(int entityId)
        {
            return await _whatsappAPIRepository.PendingInwardSupp(entityId);
        }
        public async Task<DataSet> BindGridUser_Supp_Cust(int whatsappConfigID, int entityId)
        {
            return await _whatsappAPIRepository.BindGridUser_Supp_Cust(whatsappConfigID, entityId);
        }
        public async Task<DataSet> GetSupplierFilterData(int entityId)
        {
            return await _whatsappAPIRepository.GetSupplierFilterData(entityId);
        }
        public async Task<DataSet> GetCustomerFilterData(int entityId)
        {
            return await _whatsappAPIRepository.GetCustomerFilterData(entityId);
        }
        /// <summary>
        /// The request object is passed through without being read or copied here.
        /// </summary>
        public async Task<DataTable> GetFilterData(WhatsappConfigurationRequestContext obj)
        {
            return await _whatsappAPIRepository.GetFilterData(obj);
        }
        /// <summary>
        /// The three bool filters are forwarded in supplier, customer, employee order. Because they
        /// share a type, a reordering in either signature would compile silently, so keep both
        /// aligned.
        /// </summary>
        public async Task<DataTable> SearchData(bool isSupplierFilter, bool isCustomerFilter, bool isEmployeeFilter, string search, int whatsappConfigID, int entityId)
        {
            return await _whatsappAPIRepository.SearchData(isSupplierFilter, isCustomerFilter,isEmployeeFilter, search, whatsappConfigID, entityId);
        }
        public async Task<DataTable> GetIndividualUser(int whatsappConfigID, int entityId)
        {
            return await _whatsappAPIRepository.GetIndividualUser(whatsappConfigID, entityId);
        }
        public async Task<DataTable> GetWhatasppTemplate(string templateName, int entityId, string templateId)
        {
            return await _whatsappAPIRepository.GetWhatasppTemplate(templateName, entityId, templateId);
        }
        public async Task<DataTable> CheckUserMapping(int whatsappConfigID, int entityId)
        {
            return await _whatsappAPIRepository.CheckUserMapping(whatsappConfigID,  entityId);
        }
        public async Task<DataTable> GetAPIData(int entityId)
        {
            return await _whatsappAPIRepository.GetAPIData(entityId);
        }
        public async Task<DataTable> GetNotificationUserList(int entityId,int userId)
        {
            return await _whatsappAPIRepository.GetNotificationUserList(entityId, userId);
        }
        
        /// <summary>
        /// The type code is forwarded without range checks.
        /// </summary>
        public async Task<DataTable> GetPOInvoiceApprovalUserList(int entityId,int type)
        {
            return await _whatsappAPIRepository.GetPOInvoiceApprovalUserList(entityId, type);
        }
        /// <summary>
        /// The four DataTables share a type, as do the two cc strings. Argument order must match
        /// the repository signature exactly, since a mix-up would not be caught at compile time.
        /// </summary>
        public async Task<int> InsertWhatsappUserMapping(DataTable dtUser, DataTable dtSupplier, DataTable dtCustomer,DataTable dtIndividual, int whatsappConfigID,string ccMobileNo,string ccUSerName,int entityId)
        {
            return await _whatsappAPIRepository.InsertWhatsappUserMapping(dtUser, dtSupplier, dtCustomer, dtIndividual, whatsappConfigID, ccMobileNo,ccUSerName, entityId);
        }
        /// <summary>
        /// This is one of the few calls that take no entity id. The path string is returned exactly
        /// as the repository produces it.
        /// </summary>
        public async Task<string> GetServerPath()
        {
            return await _whatsappAPIRepository.GetServerPath();
        }
        public async Task<int> InsertUpdateWhatsappManual(int whatsappConfigID, int entityId, bool isEnable, int parameter)
        {
            return await _whatsappAPIRepository.InsertUpdateWhatsappManual(whatsappConfigID, entityId, isEnable, parameter);
        }
        public async Task<DataTable> CheckEnableDisable(int whatsappConfigID, int entityId)
        {
            return await _whatsappAPIRepository.CheckEnableDisable(whatsappConfigID, entityId);
        }
        public async Task<DataTable> CheckIsManualSend(string templateName, int entityId, string templateId)
        {
            return await _whatsappAPIRepository.CheckIsManualSend(templateName, entityId, templateId);
        }
        public async Task<DataTable> GetWhatsappLogDetails(int entityId)
        {
            return await _whatsappAPIRepository.GetWhatsappLogDetails(entityId);
        }
        public async Task<DataTable> CheckLicenceKey(string licenceKey, int entityId)
        {
            return await _whatsappAPIRepository.CheckLicenceKey(licenceKey,entityId);
        }
        /// <summary>
        /// The licence key and the zero-value KPI flag are stored through the repository together.
        /// Its int result is returned unchanged.
        /// </summary>
        public async Task<int> InsertUpdateWhatsappLicenceKey(int entityId, string licenceKey, bool KPISendwith0ValOn)
        {
            return await _whatsappAPIRepository.InsertUpdateWhatsappLicenceKey(entityId, licenceKey,KPISendwith0ValOn);
        }
        public async Task<DataTable> GetCount(int entityId)
        {
            return await _whatsappAPIRepository.GetCount(entityId);
        }
        public async Task<DataTable> GetCountSendMessage(int entityId)
        {
            return await _whatsappAPIRepository.GetCountSendMessage(entityId);
        }
        /// <summary>
        /// The breakdown is identified by a Guid, not an int, alongside the entity id.
        /// </summary>
        public async Task<DataTable> GetBreakdownDetailsById(int entityId,Guid breakdownId)
        {
            return await _whatsappAPIRepository.GetBreakdownDetailsById(entityId, breakdownId);
        }
        public async Task<DataTable> PendingJobWorkStatus(int entityId,Guid supplierId)
        {
            return await _whatsappAPIRepository.PendingJobWorkStatus(entityId, supplierId);
        }
        /// <summary>
        /// No entity or user id is passed, so any scoping of these notifications happens inside the
        /// repository.
        /// </summary>
        public async Task<DataTable> GetNotificationForWhatsappMessage()
        {
            return await _whatsappAPIRepository.GetNotificationForWhatsappMessage();
        }
    }
}
