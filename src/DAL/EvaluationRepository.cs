/*
 * Reads and deletes evaluation sheet records through stored procedures, each method building a
 * Parameter list and passing it to the dbContext inherited from BaseRepository. The paged query
 * and the total query send the same optional filters to Item_Evaluation_Register with different
 * @parameter values: the first returns rows as a DataTable, the second returns the procedure's
 * integer return value. Optional filters are added only when set, so an unset one is not sent at
 * all.
 */
using CommonUtilities;
using DAL.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class EvaluationRepository : BaseRepository
    {
        public EvaluationRepository(DbContext dbContext): base(dbContext)
        {
           
        }

        /// <summary>
        /// Paging values are always sent. A null, empty or whitespace name, or a Guid that the
        /// IsNullOrEmpty extension reports as empty, leaves that filter out of the call.
        /// </summary>
        public DataTable GetEvaluationSheet(int pageNumber, int pageSize, int initialLoad, string customerName, Guid evaluationSheetId, string itemName, Guid inquiryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 1));
            parameters.Add(new Parameter("@PageNumber", pageNumber));
            parameters.Add(new Parameter("@PageSize", pageSize));
            parameters.Add(new Parameter("@InitialLoad", initialLoad));
            if (!string.IsNullOrWhiteSpace(customerName)) parameters.Add(new Parameter("@CustomerName", customerName));
            if (!evaluationSheetId.IsNullOrEmpty()) parameters.Add(new Parameter("@EvalSheetId", evaluationSheetId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            if (!inquiryId.IsNullOrEmpty()) parameters.Add(new Parameter("@InquiryId", inquiryId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Item_Evaluation_Register", parameters);
        }

        /// <summary>
        /// Pass the same four filters as GetEvaluationSheet so the total covers the same rows. No
        /// paging values are sent, and the result comes from the return-value parameter, not from a
        /// result set.
        /// </summary>
        public int GetEvaluationSheetTotalRecords(string customerName, Guid evaluationSheetId, string itemName, Guid inquiryId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 2));
            if (!string.IsNullOrWhiteSpace(customerName)) parameters.Add(new Parameter("@CustomerName", customerName));
            if (!evaluationSheetId.IsNullOrEmpty()) parameters.Add(new Parameter("@EvalSheetId", evaluationSheetId));
            if (!string.IsNullOrWhiteSpace(itemName)) parameters.Add(new Parameter("@ItemName", itemName));
            if (!inquiryId.IsNullOrEmpty()) parameters.Add(new Parameter("@InquiryId", inquiryId));
            // This parameter has no input value; it carries the procedure's integer return code
            // back to GetResultFromReturnParameter.
            Parameter returnParameter = new Parameter()
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Item_Evaluation_Register", parameters, CommandType.StoredProcedure);
        }

        public int DeleteEvaluationData(Guid evaluationSheetId, int isDeleted, Guid inquiryTransId, int deletedBy)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@parameter", 15));
            parameters.Add(new Parameter("@IsDeleted", isDeleted));
            parameters.Add(new Parameter("@EvalSheetId", evaluationSheetId));
            parameters.Add(new Parameter("@DeletedBy", deletedBy));
            // The parameter name @InquiryTranseId is kept exactly as written. It is sent only when
            // inquiryTransId is not empty.
            if (!inquiryTransId.IsNullOrEmpty()) parameters.Add(new Parameter("@InquiryTranseId", inquiryTransId));
            Parameter returnParameter = new Parameter()
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue
            };
            parameters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Evalution_Sheet", parameters, CommandType.StoredProcedure);
        }
    }
}
