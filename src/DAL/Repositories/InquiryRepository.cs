/*
 * Fetches inquiry data for registers and detail screens through the Inquiry, Inquiry_Register and
 * RegisterInquiryDetailsDownload stored procedures, returning DataTables or a single count.
 * Register lookups come in pairs. One call fetches a page of rows using page number, page size and
 * an initial-load value, and a matching count call sends the filters without paging and reads the
 * total from the procedure's return value, so a caller can show one page together with the total.
 * Customer and inquiry ids are optional filters added only when non-empty, and plant scope is
 * passed as a string.
 */
using DAL.Entities;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using DAL.Models;
using CommonUtilities;

namespace DAL
{
    internal class InquiryRepository : BaseRepository
    {
        public InquiryRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Get all Inquiry Nos
        /// </summary>
        /// <param name="entityId">Entity ID</param>
        /// <param name="plantId">Plant id string</param>
        /// <returns></returns>
        public DataTable GetAllInquiryNo(int entityId,string plantId)
        {
            // Uses the Inquiry procedure with @Parameter 4 and takes a plant id string rather than
            // a single plant id.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
            return dt;
        }

        public DataTable GetClosedInquiryRecords(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate,
            bool active, int seriesId, Guid customerId, Guid inquiryId, int entityId,string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 1));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@IfActive", active));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            // DotNetExtensions.IsNullOrEmpty decides whether the customer and inquiry filters are
            // sent; when either is left out, the result is not narrowed by it.
            if (!DotNetExtensions.IsNullOrEmpty(customerId))
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!DotNetExtensions.IsNullOrEmpty(inquiryId))
                parameters.Add(new Parameter("@_InquiryId", inquiryId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry_Register", parameters);
            return dt;
        }

        public int GetClosedInquiryTotalNumberOfRecords(DateTime startDate, DateTime endDate,
            bool active, int seriesId, Guid customerId, Guid inquiryId, int entityId,string plantId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@IfActive", active));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            if (!DotNetExtensions.IsNullOrEmpty(customerId))
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!DotNetExtensions.IsNullOrEmpty(inquiryId))
                parameters.Add(new Parameter("@_InquiryId", inquiryId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            // The return-value parameter must be in the list before the call, since
            // GetResultFromReturnParameter reads the count from it.
            var ReturnParameter = new Parameter();
            ReturnParameter.ParameterName = "@ReturnValue";
            ReturnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(ReturnParameter);
            var result = dbContext.GetResultFromReturnParameter("Inquiry_Register", parameters, CommandType.StoredProcedure);
            return result;
        }
        /// <summary>
        /// Get the inquiry details
        /// </summary>
        /// <param name="pageNumber">Page Number</param>
        /// <param name="pageSize">Page Size</param>
        /// <param name="initialLoad">Initial Load</param>
        /// <param name="startDate">Date From</param>
        /// <param name="endDate">Date To</param>
        /// <param name="active">Active</param>
        /// <param name="seriesId">Series Id</param>
        /// <param name="customerId">Customer Id</param>
        /// <param name="inquiryId">Inquiry Id</param>
        /// <param name="entityId">Entity Id</param>
        /// <param name="plantId">Plant Id</param>
        /// <param name="isAll">Is ALL</param>
        /// <returns></returns>
        public DataTable GetAllInquiries(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, bool active,
            int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId, int isAll)
        {
            // Uses @Parameter 3 with the extra @IsALL switch, and is paired with
            // GetAllInquiriesTotalNumberOfRecords, which uses @Parameter 4, for the total.
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@IfActive", active));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            if (!DotNetExtensions.IsNullOrEmpty(customerId))
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!DotNetExtensions.IsNullOrEmpty(inquiryId))
                parameters.Add(new Parameter("@_InquiryId", inquiryId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@IsALL", isAll));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry_Register", parameters);
            return dt;
        }
        /// <summary>
        /// Counts the rows behind GetAllInquiries without paging; like the closed-register count,
        /// the number comes from the procedure's return value.
        /// </summary>
        public int GetAllInquiriesTotalNumberOfRecords(DateTime startDate, DateTime endDate, bool active,
            int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId,int isAll)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 4));
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@IfActive", active));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            if (!DotNetExtensions.IsNullOrEmpty(customerId))
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!DotNetExtensions.IsNullOrEmpty(inquiryId))
                parameters.Add(new Parameter("@InquiryId", inquiryId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@IsALL", isAll));
            var ReturnParameter = new Parameter();
            ReturnParameter.ParameterName = "@ReturnValue";
            ReturnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(ReturnParameter);
            var result = dbContext.GetResultFromReturnParameter("Inquiry_Register", parameters, CommandType.StoredProcedure);
            return result;
        }

        public DataTable GetInquiryItemWiseQuatationDetails(Guid inquiryId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 23));
            parameters.Add(new Parameter("@_InquiryId", inquiryId));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
            return dt;
        }
        public DataTable GetInquiryDetailsDownload(DateTime startDate, DateTime endDate, bool active,
            int seriesId, Guid customerId, Guid inquiryId, int entityId, string plantId,int isAll)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@DateFrom", startDate));
            parameters.Add(new Parameter("@DateTo", endDate));
            parameters.Add(new Parameter("@IfActive", active));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            if (!DotNetExtensions.IsNullOrEmpty(customerId))
                parameters.Add(new Parameter("@CustomerId", customerId));
            if (!DotNetExtensions.IsNullOrEmpty(inquiryId))
                parameters.Add(new Parameter("@_InquiryId", inquiryId));
            parameters.Add(new Parameter("@EntityId", entityId));
            parameters.Add(new Parameter("@PlantIdString", plantId));
            parameters.Add(new Parameter("@IsALL", isAll));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "RegisterInquiryDetailsDownload", parameters);
            return dt;
        }
        public DataTable GetInquiryProcessDetails(Guid inquiryTransId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 9));
            parameters.Add(new Parameter("@_InquiryTransId", inquiryTransId));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
            return dt;
        }
        public DataTable GetItemDetails(Guid inquiryTransId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 8));
            parameters.Add(new Parameter("@InquiryTransId", inquiryTransId));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
            return dt;
        }

        public DataTable GetImage(Guid ImagePathId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 30));
            parameters.Add(new Parameter("@InquiryId", ImagePathId));
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
            return dt;
        }
    }
}
