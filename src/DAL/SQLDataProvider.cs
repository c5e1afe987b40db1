/*
 * Gives callers one entry point for schema lookups, column maps and generic data reads, with every
 * public method passing its arguments unchanged to the matching method on the single repository
 * given at construction. No logic, caching or validation happens here, so results, empty
 * collections and exceptions are whatever the repository produces. Most lookups come in sync and
 * async pairs that reach the same-named repository methods. The one shared state is that
 * repository reference, set once in the constructor and never reassigned.
 */
namespace DAL
{
    using DAL.Entities;
    using DAL.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    public class SQLDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Set only by the constructor. Every method dereferences it, so a null passed in fails on
        /// the first call rather than at construction.
        /// </summary>
        private SQLRepository sqlRepository;

        /// <summary>
        /// Internal, so only code inside this assembly can build the provider and choose which
        /// repository it wraps.
        /// </summary>
        internal SQLDataProvider(SQLRepository sqlViewRepository)
        {
            this.sqlRepository = sqlViewRepository;
        }

        /// <summary>
        /// The parameterless overload returns plain names, while the category overload below
        /// returns SQLView objects. Callers pick the overload by the shape of result they need.
        /// </summary>
        public List<string> GetViews()
        {            
            return sqlRepository.GetViews();
        }

        public List<SQLView> GetViews(SQLViewCategory sqlViewCategory)
        {
            return sqlRepository.GetViews(sqlViewCategory);
        }

        /// <summary>
        /// Awaiting inside an async method means an exception thrown while the repository call
        /// starts is stored in the returned task, not thrown at the call site.
        /// </summary>
        public async Task<List<SQLView>> GetViewsAsync(SQLViewCategory sqlViewCategory)
        {
            return await sqlRepository.GetViewsAsync(sqlViewCategory);
        }

        public Dictionary<string, SqlDbType> GetViewColumns(string viewName)
        {
            return sqlRepository.GetViewColumns(viewName);
        }

        public async Task<Dictionary<string, SqlDbType>> GetViewColumnsAsync(string viewName)
        {
            return await sqlRepository.GetViewColumnsAsync(viewName);
        }

        public List<string> GetColumnValues(string columnName, string viewName)
        {
            return sqlRepository.GetColumnValues(columnName, viewName);
        }

        public async Task<List<string>> GetColumnValuesAsync(string columnName, string viewName)
        {
            return await sqlRepository.GetColumnValuesAsync(columnName, viewName);
        }


        public IEnumerable<TableColumnMap> GetTableColumnMaps()
        {
            return sqlRepository.GetTableColumnMaps();
        }

        public async Task<IEnumerable<TableColumnMap>> GetTableColumnMapsAsync()
        {
            return await sqlRepository.GetTableColumnMapsAsync();
        }

        /// <summary>
        /// The predicate stays an expression tree and is handed on as is. Whether it is translated
        /// into a query or run in memory is up to the repository.
        /// </summary>
        public TableColumnMap GetTableColumnMap(Expression<Func<TableColumnMap, bool>> predicate)
        {
            return sqlRepository.GetTableColumnMap(predicate);
        }

        public async Task<TableColumnMap> GetTableColumnMapAsync(Expression<Func<TableColumnMap, bool>> predicate)
        {
            return await sqlRepository.GetTableColumnMapAsync(predicate);
        }


        public IEnumerable<ViewColumnMap> GetViewColumnMaps()
        {
            return sqlRepository.GetViewColumnMaps();
        }

        public async Task<IEnumerable<ViewColumnMap>> GetViewColumnMapsAsync()
        {
            return await sqlRepository.GetViewColumnMapsAsync();
        }

        /// <summary>
        /// Unlike the table-map pair, the view maps have a filtered async overload but no filtered
        /// sync one.
        /// </summary>
        public async Task<IEnumerable<ViewColumnMap>> GetViewColumnMapsAsync(Expression<Func<ViewColumnMap, bool>> predicate)
        {
            return await sqlRepository.GetViewColumnMapsAsync(predicate);
        }

        public ViewColumnMap GetViewColumnMap(Expression<Func<ViewColumnMap, bool>> predicate)
        {
            return sqlRepository.GetViewColumnMap(predicate);
        }

        public async Task<ViewColumnMap> GetViewColumnMapAsync(Expression<Func<ViewColumnMap, bool>> predicate)
        {
            return await sqlRepository.GetViewColumnMapAsync(predicate);
        }

        /// <summary>
        /// A null orderByPredicate, the default, is passed on as null. The element type T is fixed
        /// by the caller and is not checked against the view here.
        /// </summary>
        public List<T> GetViewData<T>(string viewName, Func<IQueryable<T>, IOrderedQueryable<T>> orderByPredicate = null)
        {
            return sqlRepository.GetViewData<T>(viewName, orderByPredicate);
        }

        public async Task<List<T>> GetViewDataAsync<T>(string viewName, Func<IQueryable<T>, IOrderedQueryable<T>> orderByPredicate = null)
        {
            return await sqlRepository.GetViewDataAsync<T>(viewName, orderByPredicate);
        }

        /// <summary>
        /// The caller chooses T and builds the SQLRequestContext. Both reach the repository
        /// untouched, so a mismatch between them shows up only there.
        /// </summary>
        public T GetData<T>(SQLRequestContext inputContext)
        {
            return sqlRepository.GetData<T>(inputContext);
        }

        public async Task<T> GetDataAsync<T>(SQLRequestContext inputContext)
        {
            return await sqlRepository.GetDataAsync<T>(inputContext);
        }

        public SqlDbType GetColumnDataType(string columnName, string tableName)
        {
            return sqlRepository.GetColumnDataType(columnName, tableName);
        }

        public async Task<SqlDbType> GetColumnDataTypeAsync(string columnName, string tableName)
        {
            return await sqlRepository.GetColumnDataTypeAsync(columnName, tableName);
        }

        /// <summary>
        /// Sync only, with no async partner, unlike GetViews. Callers in async code get a blocking
        /// call.
        /// </summary>
        public List<string> GetViewsBySP()
        {           
            return sqlRepository.GetViewsBySP();
        }

        public List<string> GetViewColumnsBySP(string viewName)
        {           
            return sqlRepository.GetViewColumnsBySP(viewName);
        }
    }
}
