/*
 * Reads ISO numbering records for the data layer in two ways: typed lookups that hand a page code
 * or an expression to the shared DbContext, and stored-procedure calls that return raw DataTables.
 * Each procedure call builds a fresh parameter list, puts an @Parameter value first, adds its
 * filters, and passes the list to DbContext with the procedure name. ISODocDepartmentMapping
 * serves both the image lookup and the file delete, told apart only by the @Parameter value. No
 * state is kept beyond the context held by the base class.
 */
using DAL.Entities;
using DAL.Models;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class ISONumberingRepository : BaseRepository
    {
        public ISONumberingRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Matches on the page code exactly; what comes back when no row or several rows match is
        /// decided by DbContext.Get.
        /// </summary>
        public ISONumbering GetISODetail(string pageCode)
        {
            return dbContext.Get<ISONumbering>(x => x.PageCode == pageCode);
        }

        public DataTable GetImage(Guid departmentId)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            parameters.Add(new Parameter("@DepartmentId", departmentId));
            // The department id is the only filter, and the table is returned as the procedure
            // produced it.
            var dt = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ISODocDepartmentMapping", parameters);
            return dt;
        }

        public int DeleteUploadFile(string documentName)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@DocumentName", documentName));
            var result = dbContext.Delete("ISODocDepartmentMapping", parameters, CommandType.StoredProcedure, "");
            return result;
        }

        public ISONumbering GetISODetail(Expression<Func<ISONumbering, bool>> predicate)
        {
            return dbContext.Get<ISONumbering>(predicate);
        }

        /// <summary>
        /// The predicate is handed to DbContext as an expression, so how it is evaluated depends on
        /// DbContext.GetAll; the overloads without a predicate return every ISONumbering record.
        /// </summary>
        public IEnumerable<ISONumbering> GetISODetails(Expression<Func<ISONumbering, bool>> predicate)
        {
            return dbContext.GetAll(predicate);
        }

        public async Task<IEnumerable<ISONumbering>> GetISODetailsAsync(Expression<Func<ISONumbering, bool>> predicate)
        {
            return await dbContext.GetAllAsync(predicate);
        }

        public IEnumerable<ISONumbering> GetISODetails()
        {
            return dbContext.GetAll<ISONumbering>();
        }

        public async Task<IEnumerable<ISONumbering>> GetISODetailsAsync()
        {
            return await dbContext.GetAllAsync<ISONumbering>();
        }

        /// <summary>
        /// Fetch all configaration seetting for ISO Numbering
        /// </summary>
        /// <param name="entityId">Plant Id</param>
        /// <returns>DataTable</returns>
        public DataTable FetchAllConfigarationSettings(int entityId = 0)
        {                        
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 2));
            // entityId defaults to 0, and that 0 is sent as @EntityID rather than left out.
            parameters.Add(new Parameter("@EntityID", entityId));
            var dataTable = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "ConfigurationSetting", parameters);
            return dataTable;
        }
        public DataTable GetISOByEntityId(string pageCode, int entityId = 0)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 3));
            parameters.Add(new Parameter("@PageCode", pageCode));
            parameters.Add(new Parameter("@EntityID", entityId));
            // Page code and entity id go to SP_ISONumbering together; with the default entityId
            // the call still carries @EntityID 0.
            var dataTable = dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_ISONumbering", parameters);
            return dataTable;
        }
    }
}
