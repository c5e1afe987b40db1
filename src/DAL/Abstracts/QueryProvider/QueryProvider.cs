/*
 * Builds SQL Server query text by string formatting. Table names and where clauses are inserted
 * verbatim, so a where clause must carry its own WHERE keyword.
 */
namespace DAL
{
    internal sealed class QueryProvider
    {
        public string SelectTop1Query(string tableName, string whereClause)
        {
            // Trim removes the space left by an empty clause: ("Orders", "") gives "SELECT TOP 1 *
            // FROM Orders".
            return string.Format("SELECT TOP 1 * FROM {0} {1}", tableName, whereClause).Trim();
        }

        public string SelectAllQuery(string tableName, string whereClause)
        {
            return string.Format("SELECT * FROM {0} {1}", tableName, whereClause).Trim();
        }

        public string SelectRowCountQuery()
        {
            // @@ROWCOUNT reports the rows touched by the statement just before it, so it only
            // means something in the same batch.
            return string.Format("SELECT @@ROWCOUNT");
        }

        public string SelectScopeIdentityQuery()
        {
            // SCOPE_IDENTITY() returns the last identity value inserted in the current scope, or
            // NULL if there was none.
            return string.Format("SELECT SCOPE_IDENTITY()");
        }

        public string DeleteQuery(string tableName, string whereClause)
        {
            return string.Format("DELETE FROM {0} {1}", tableName, whereClause).Trim();
        }

        public string CountQuery(string tableKey, string tableName, string whereClause = "")
        {
            // COUNT over tableKey skips rows where that column is NULL.
            return string.Format("SELECT COUNT({0}) FROM {1} {2}", tableKey, tableName, whereClause).Trim();
        }
    }
}
