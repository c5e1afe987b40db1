/*
 * Queries quotations for the register, its download and its reports, and runs two checks and a
 * delete on one quotation through RFQ procedures. The register listing (code 1), its total count
 * (code 2) and its download (code 3) all call Quotation_Register with the same filters: date
 * range, active flag, series, the customer-name flag, entity and plant string. They also send
 * CustomerId and QuotationId, but only when the IsNullOrEmpty extension returns false for them.
 * Only the listing adds paging, and only the count reads an int from a return-value parameter. The
 * item-level detail calls use the Quotation procedure with codes 17, 10, 11 and 25 and pass their
 * Guid without any check.
 */
using CommonUtilities;
using DAL.Models;
using DAL.Models.Request;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class QuotationRepository:BaseRepository
    {
        public QuotationRepository(DbContext dbContext) : base(dbContext)
        {

        }
        /// <summary>
        /// Quotation numbers for an entity, using code 23 on Quotation. When customerId is
        /// Guid.Empty, only the code and the entity id are sent.
        /// </summary>
        public DataTable GetQuotationNo(Guid customerId, int entityId)
        {
            List<Parameter> parameters = new List<Parameter>() {
                new Parameter("@Parameter", 23)
            };
            if (customerId != Guid.Empty)
                parameters.Add(new Parameter("@CustomerId", customerId));
            parameters.Add(new Parameter("@EntityId", entityId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation", parameters);
        }

        /// <summary>
        /// Paged register page. The pageNumber, pageSize and initialLoad values are sent exactly as
        /// given, followed by the shared filters.
        /// </summary>
        public DataTable GetQuotationRecord(int pageNumber,int pageSize,int initialLoad, DateTime startDate, DateTime endDate, int active, int seriesId, bool ifActiveCustomerNameCode, Guid customerId, Guid quotationId, int entityId, string plantId)
        {
            var parameters = new List<Parameter>(){
                new Parameter("@parameter", 1),
                new Parameter("@PageNumber", pageNumber),
                new Parameter("@PageSize", pageSize),
                new Parameter("@InitialLoad", initialLoad),
                new Parameter("@DateFrom", startDate),
                new Parameter("@DateTo", endDate),
                new Parameter("@IfActive", active),
                new Parameter("@IfActiveCustomerNameCode", ifActiveCustomerNameCode),
                new Parameter("@SeriesId",seriesId)
            };
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!quotationId.IsNullOrEmpty())
                parameters.Add(new Parameter("@QuotationId", quotationId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation_Register", parameters);
        }
        public int GetQuotationTotalNumberRecord(DateTime startDate, DateTime endDate, int active, int seriesId, bool ifActiveCustomerNameCode, Guid customerId, Guid quotationId, int entityId, string plantId)
        {
            var parameters = new List<Parameter>(){
                new Parameter("@parameter", 2),
                new Parameter("@DateFrom", startDate),
                new Parameter("@DateTo", endDate),
                new Parameter("@IfActive", active),
                new Parameter("@IfActiveCustomerNameCode", ifActiveCustomerNameCode),
                new Parameter("@SeriesId",seriesId)
            };
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!quotationId.IsNullOrEmpty())
                parameters.Add(new Parameter("@QuotationId", quotationId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            Parameter returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Quotation_Register", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// All items of one quotation, using code 17 on Quotation.
        /// </summary>
        public DataTable GetQuotationItemWise(Guid quotationId)
        {
            var parameters = new List<Parameter>(){
                new Parameter("@parameter" ,17),
                new Parameter("@QuotationId", quotationId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation", parameters);
        }

        /// <summary>
        /// Unpaged rows for the same filters as the listing, sent to Quotation_Register with code
        /// 3.
        /// </summary>
        public DataTable GetQuotationRecordDownload(DateTime startDate, DateTime endDate, int active, int seriesId, bool ifActiveCustomerNameCode, Guid customerId, Guid quotationId, int entityId, string plantId)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@parameter", 3),
                new Parameter("@DateFrom", startDate),
                new Parameter("@DateTo", endDate),
                new Parameter("@IfActive", active),
                new Parameter("@IfActiveCustomerNameCode", ifActiveCustomerNameCode),
                new Parameter("@SeriesId",seriesId)
            };
            if (!customerId.IsNullOrEmpty())
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!quotationId.IsNullOrEmpty())
                parameters.Add(new Parameter("@QuotationId", quotationId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation_Register", parameters);
        }
        /// <summary>
        /// Process lines of one quotation item, using code 10 on Quotation.
        /// </summary>
        public DataTable GetQuotationProcessItemDetails(Guid quotationItemTransId)
        {
            var parameters = new List<Parameter>() {
                new Parameter("@parameter", 10),
                new Parameter("@QuotationItemTransId", quotationItemTransId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation", parameters);
        }
        /// <summary>
        /// Parameter lines of one quotation item, using code 11 on Quotation.
        /// </summary>
        public DataTable GetQuotationItemParameterDetails(Guid quotationItemTransId) 
        {
            var parameters = new List<Parameter>() {
                new Parameter("@parameter", 11),
                new Parameter("@QuotationItemTransId", quotationItemTransId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation", parameters);
        }

        public DataSet GetQuotationReports(bool active,Guid quotationId,int entityId,int pageType)
        {
            var parameters = new List<Parameter>();
            if (active)
                parameters.Add(new Parameter("@IfActive", active));
            if (quotationId != Guid.Empty)
            {
                parameters.Add(new Parameter("@QuotationId", quotationId));
            }
            parameters.Add(new Parameter("@EntityID", entityId));
            parameters.Add(new Parameter("@PageType", pageType));
            return dbContext.GetTabularResult<DataSet>(CommandType.StoredProcedure, "QuotationReports", parameters);
        }
        /// <summary>
        /// Process notes of one quotation item, using code 25 on Quotation.
        /// </summary>
        public DataTable GetAllQuotationProcessNotesDetails(Guid quotationItemTranId)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@parameter", 25),
                new Parameter("@QuotationItemTransId", quotationItemTranId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Quotation", parameters);
        }
        public async Task<int> IsAnyQuotationCompare(QuotationRegister obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 14),
                    new Parameter("@QuotationId", obj.QuotationId),
                };
                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await this.dbContext.GetResultFromReturnParameterAsync("RFQBulkUpdate", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same structure as IsAnyQuotationCompare, but against SP_RFQ with code 30.
        /// </summary>
        public async Task<int> IsAnyPOPreparedAgainstQuotation(QuotationRegister obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 30),
                    new Parameter("@QuotationId", obj.QuotationId),
                };
                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await this.dbContext.GetResultFromReturnParameterAsync("SP_RFQ", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task<int> DeleteQuotationRegister(QuotationRegister obj)
        {
            try
            {
                var parameters = new List<Parameter>
                {
                    new Parameter("@Parameter", 23),
                    new Parameter("@QuotationId", obj.QuotationId),
                    new Parameter("@EntityID", obj.EntityId),
                    new Parameter("@DeletedBy", obj.DeletedBy),
                };
                var returnParameter = new Parameter();
                returnParameter.ParameterName = "@RETURN_VALUE";
                returnParameter.Direction = ParameterDirection.ReturnValue;
                parameters.Add(returnParameter);
                return await this.dbContext.GetResultFromReturnParameterAsync("SP_RFQ", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
