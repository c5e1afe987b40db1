/*
 * Runs two inquiry lookups against the Inquiry stored procedure, both through the dbContext
 * inherited from BaseRepository. Code 34 returns the notes table for one inquiry transaction. Code
 * 36 returns an int read through a return-value parameter for one inquiry.
 */
using DAL.Models;
using DAL.Models.Request;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class InquiryRegisterRepository:BaseRepository
    {
        public InquiryRegisterRepository(DbContext dbContext):base(dbContext)
        {

        }

        public DataTable GetInquiryNotesForEdit(InquiryRegisterRequestContex obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 34),
                new Parameter("@InquiryTransId", obj.InquiryTransId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Inquiry", parameters);
        }

        public async Task<int> CheckInquiryRegretorQuote(InquiryRegisterRequestContex obj)
        {
            var parameters = new List<Parameter>()
            {
                new Parameter("@Parameter", 36),
            };
            if (obj.InquiryId != Guid.Empty)
                parameters.Add(new Parameter("@InquiryId", obj.InquiryId));

            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters.Add(returnParameter);

            return this.dbContext.GetResultFromReturnParameter("Inquiry", parameters, CommandType.StoredProcedure);
        }
    }
}
