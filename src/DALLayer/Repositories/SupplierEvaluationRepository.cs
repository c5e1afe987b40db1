/*
 * Runs supplier-evaluation report queries as stored procedures through the dbContext inherited
 * from BaseRepository. Each method builds a fresh Parameter list and adds optional filters only
 * when they are set. It then returns the procedure's raw DataTable or DataSet without reshaping
 * it.
 */
using CommonUtilities;
using Dapper;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Supplier Wise Evaluation repository
    /// </summary>
    class SupplierEvaluationRepository : BaseRepository
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        public SupplierEvaluationRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Get EvalMArks
        /// </summary>
        /// <returns></returns>
        public DataTable GetEvalMarks()
        {
            // Fetch_MarkParameter takes no arguments, so an empty list is passed. This is the one
            // synchronous call in the class.
            List<Parameter> parameters = new List<Parameter>();

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Fetch_MarkParameter", parameters);
        }

        /// <summary>
        /// Get Supplier Evaluation
        /// </summary>
        /// <param name="isDetail"></param>
        /// <param name="invoiceDateFrom"></param>
        /// <param name="invoiceDateTo"></param>
        /// <param name="supplierId"></param>
        /// <param name="itemGroupId"></param>
        /// <param name="itemSubGroupId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public async Task<DataSet> GetSupplierEval(bool isDetail, DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid supplierId, Guid itemGroupId, Guid itemSubGroupId, Guid itemTypeId, int entityId)
        {
            // The detail flag and the date range are always sent. Each of the four Guid filters is
            // added only when IsNullOrEmpty reports false, and entityId only when it is non-zero.
            // An unset filter is therefore left out of the call rather than sent as a value.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@WithItemDetails", isDetail));
            paremeters.Add(new Parameter("@StartDate", invoiceDateFrom));
            paremeters.Add(new Parameter("@endDate", invoiceDateTo));
            if (!supplierId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@SupplierID", supplierId));
            if (!itemGroupId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ItemGroupID", itemGroupId));
            if (!itemSubGroupId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ItemSubGroupID", itemSubGroupId));
            if (!itemTypeId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@ItemTypeID", itemTypeId));
            if (entityId != 0)
                paremeters.Add(new Parameter("@EntityID", entityId));

            // A DataSet is requested so that every result set the procedure returns is kept, not
            // only the first.
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Fetch_Supplier", paremeters);
        }

        /// <summary>
        /// Get Supplier Job Out Performance
        /// </summary>
        /// <param name="isDetail"></param>
        /// <param name="invoiceDateFrom"></param>
        /// <param name="invoiceDateTo"></param>
        /// <param name="supplierId"></param>
        /// <param name="castingId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public async Task<DataSet> GetSupplierJobOutPerformance(bool isDetail, DateTime invoiceDateFrom, DateTime invoiceDateTo, Guid supplierId, Guid castingId, int entityId)
        {
            // Follows the same pattern as GetSupplierEval but filters by casting instead of item
            // group, subgroup and type. Here the end date is sent as @EndDate.
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@WithItemDetails", isDetail));
            paremeters.Add(new Parameter("@StartDate", invoiceDateFrom));
            paremeters.Add(new Parameter("@EndDate", invoiceDateTo));
            if (!supplierId.IsNullOrEmpty())
                paremeters.Add(new Parameter("@SupplierID", supplierId));
            // castingId must pass both the IsNullOrEmpty test and the Guid.Empty comparison, so a
            // Guid.Empty casting is never sent.
            if (!castingId.IsNullOrEmpty() && castingId != Guid.Empty)
                paremeters.Add(new Parameter("@CastingID", castingId));
            if (entityId != 0)
                paremeters.Add(new Parameter("@EntityID", entityId));

            // Results come back as a DataSet from Fetch_JobOut_Performance_Report, again keeping
            // every result set.
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "Fetch_JobOut_Performance_Report", paremeters);
        }
    }
}
